namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
	partial class ProtocolView
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent ()
		{
            this.ProtocolDataGrid = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.ProtocolDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ProtocolDataGrid
            // 
            this.ProtocolDataGrid.AllowUserToAddRows = false;
            this.ProtocolDataGrid.AllowUserToDeleteRows = false;
            this.ProtocolDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProtocolDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProtocolDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ProtocolDataGrid.Location = new System.Drawing.Point(0, 0);
            this.ProtocolDataGrid.Name = "ProtocolDataGrid";
            this.ProtocolDataGrid.ReadOnly = true;
            this.ProtocolDataGrid.RowHeadersVisible = false;
            this.ProtocolDataGrid.Size = new System.Drawing.Size(620, 136);
            this.ProtocolDataGrid.TabIndex = 5;
            // 
            // ProtocolView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProtocolDataGrid);
            this.Name = "ProtocolView";
            this.Size = new System.Drawing.Size(620, 136);
            ((System.ComponentModel.ISupportInitialize)(this.ProtocolDataGrid)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.DataGridView ProtocolDataGrid;
    }
}
