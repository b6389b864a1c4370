namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	public partial class UltraschallZwischenuntersuchungGesamtUC
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _gbZwischenuntersuchung;
        private UltraschallZwischenuntersuchungRowUC ultraschallZwischenuntersuchungRowUC1;
        private UltraschallZwischenuntersuchungHeadUC ultraschallZwischenuntersuchungHeadUC1;
        public TableControlUC UltraschallZwischenuntersuchungTableControlUC;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this._gbZwischenuntersuchung = new System.Windows.Forms.GroupBox();
            this.ultraschallZwischenuntersuchungRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZwischenuntersuchungRowUC();
            this.ultraschallZwischenuntersuchungHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZwischenuntersuchungHeadUC();
            this.UltraschallZwischenuntersuchungTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this._gbZwischenuntersuchung.SuspendLayout();
            this.SuspendLayout();

            this._gbZwischenuntersuchung.Controls.Add(this.ultraschallZwischenuntersuchungRowUC1);
            this._gbZwischenuntersuchung.Controls.Add(this.ultraschallZwischenuntersuchungHeadUC1);
            this._gbZwischenuntersuchung.Controls.Add(this.UltraschallZwischenuntersuchungTableControlUC);

            this._gbZwischenuntersuchung.Location = new System.Drawing.Point(0, 3);
            this._gbZwischenuntersuchung.Name = "_gbZwischenuntersuchung";
            this._gbZwischenuntersuchung.Size = new System.Drawing.Size(755, 612);
            this._gbZwischenuntersuchung.TabIndex = 0;
            this._gbZwischenuntersuchung.TabStop = false;
            this._gbZwischenuntersuchung.Text = "Ultraschall-Zwischenuntersuchungen";
            
            this.ultraschallZwischenuntersuchungRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.ultraschallZwischenuntersuchungRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.ultraschallZwischenuntersuchungRowUC1.Data = null;
            this.ultraschallZwischenuntersuchungRowUC1.Location = new System.Drawing.Point(0, (20 + 25));
            this.ultraschallZwischenuntersuchungRowUC1.Name = "ultraschallZwischenuntersuchungRowUC1";
            this.ultraschallZwischenuntersuchungRowUC1.Size = new System.Drawing.Size(730, 561);
            this.ultraschallZwischenuntersuchungRowUC1.TabIndex = 2;
            this.ultraschallZwischenuntersuchungRowUC1.Visible = false;

            // ultraschallZwischenuntersuchungHeadUC1
            this.ultraschallZwischenuntersuchungHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.ultraschallZwischenuntersuchungHeadUC1.Location = new System.Drawing.Point(0, 20 + 6);
            this.ultraschallZwischenuntersuchungHeadUC1.Name = "ultraschallZwischenuntersuchungHeadUC1";
            this.ultraschallZwischenuntersuchungHeadUC1.Size = new System.Drawing.Size(730, 20);
            this.ultraschallZwischenuntersuchungHeadUC1.TabIndex = 3;
            this.ultraschallZwischenuntersuchungHeadUC1.Visible = false;
            
            this.UltraschallZwischenuntersuchungTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.UltraschallZwischenuntersuchungTableControlUC.Data = null;
            this.UltraschallZwischenuntersuchungTableControlUC.HeaderControl = null;
            this.UltraschallZwischenuntersuchungTableControlUC.Location = new System.Drawing.Point(0, 20);
            this.UltraschallZwischenuntersuchungTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.UltraschallZwischenuntersuchungTableControlUC.Name = "UltraschallZwischenuntersuchungTableControlUC";
            this.UltraschallZwischenuntersuchungTableControlUC.RowControl = null;
            this.UltraschallZwischenuntersuchungTableControlUC.Size = new System.Drawing.Size(755, 592);
            this.UltraschallZwischenuntersuchungTableControlUC.TabIndex = 0;
            this.UltraschallZwischenuntersuchungTableControlUC.ToggleDetail = false;
            
			//
			// UltraschallZwischenuntersuchungGesamtUC
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._gbZwischenuntersuchung);
			this.Name = "UltraschallZwischenuntersuchungGesamtUC";
			this.Size = new System.Drawing.Size(755, 618);
            this._gbZwischenuntersuchung.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		
		#endregion
	}
}
