namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	partial class SerologieHbsGesamtUC
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpHbs = new System.Windows.Forms.GroupBox();
            this.serologieHbsRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieHbsRowUC();
            this.serologieHbsHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieHbsHeadUC();
            this.SerologieHbsTableControlUC = new TableControlUC();
            this.grpHbs.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpHbs
            // 
            this.grpHbs.Controls.Add(this.serologieHbsRowUC1);
            this.grpHbs.Controls.Add(this.serologieHbsHeadUC1);
            this.grpHbs.Controls.Add(this.SerologieHbsTableControlUC);
            this.grpHbs.Location = new System.Drawing.Point(0, 0);
            this.grpHbs.Name = "grpHbs";
            this.grpHbs.Size = new System.Drawing.Size(755, 333);
            this.grpHbs.TabIndex = 0;
            this.grpHbs.TabStop = false;
            this.grpHbs.Text = "Nachweis von HBs-Antigen aus dem Serum";
            // 
            // serologieHbsRowUC1
            // 
            this.serologieHbsRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieHbsRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
            this.serologieHbsRowUC1.Data = null;
            this.serologieHbsRowUC1.Location = new System.Drawing.Point(0, 44);
            this.serologieHbsRowUC1.Name = "serologieHbsRowUC1";
            this.serologieHbsRowUC1.Size = new System.Drawing.Size(729, 283);
            this.serologieHbsRowUC1.TabIndex = 3;
            this.serologieHbsRowUC1.Visible = false;
            // 
            // serologieHbsHeadUC1
            // 
            this.serologieHbsHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieHbsHeadUC1.Location = new System.Drawing.Point(0, 26);
            this.serologieHbsHeadUC1.Name = "serologieHbsHeadUC1";
            this.serologieHbsHeadUC1.Size = new System.Drawing.Size(723, 20);
            this.serologieHbsHeadUC1.TabIndex = 4;
            this.serologieHbsHeadUC1.Visible = false;
            // 
            // SerologieHbsTableControlUC
            // 
            this.SerologieHbsTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieHbsTableControlUC.Data = null;
            this.SerologieHbsTableControlUC.HeaderControl = null;
            this.SerologieHbsTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieHbsTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieHbsTableControlUC.Name = "SerologieHbsTableControlUC";
            this.SerologieHbsTableControlUC.RowControl = null;
            this.SerologieHbsTableControlUC.Size = new System.Drawing.Size(755, 314);
            this.SerologieHbsTableControlUC.TabIndex = 2;
            this.SerologieHbsTableControlUC.ToggleDetail = false;
            // 
            // SerologieHbsGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpHbs);
            this.Name = "SerologieHbsGesamtUC";
            this.Size = new System.Drawing.Size(755, 336);
            this.grpHbs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.GroupBox grpHbs;
		private SerologieHbsRowUC serologieHbsRowUC1;
		private SerologieHbsHeadUC serologieHbsHeadUC1;
		public TableControlUC SerologieHbsTableControlUC;
	}
}
