namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    partial class PracticeFeeOverLookControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True für geändert, sonst False.</param>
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
            this._DataGridViewScheineGesamt = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this._DataGridViewScheineGesamt)).BeginInit();
            this.SuspendLayout();
            // 
            // _DataGridViewScheineGesamt
            // 
            this._DataGridViewScheineGesamt.AllowUserToAddRows = false;
            this._DataGridViewScheineGesamt.AllowUserToDeleteRows = false;
            this._DataGridViewScheineGesamt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._DataGridViewScheineGesamt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._DataGridViewScheineGesamt.EnableHeadersVisualStyles = false;
            this._DataGridViewScheineGesamt.Location = new System.Drawing.Point(16, 10);
            this._DataGridViewScheineGesamt.MultiSelect = false;
            this._DataGridViewScheineGesamt.Name = "_DataGridViewScheineGesamt";
            this._DataGridViewScheineGesamt.ReadOnly = true;
            this._DataGridViewScheineGesamt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._DataGridViewScheineGesamt.RowHeadersVisible = false;
            this._DataGridViewScheineGesamt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this._DataGridViewScheineGesamt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._DataGridViewScheineGesamt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DataGridViewScheineGesamt.Size = new System.Drawing.Size(568, 186);
            this._DataGridViewScheineGesamt.TabIndex = 1;
            // 
            // PracticeFeeOverLookControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._DataGridViewScheineGesamt);
            this.Name = "PracticeFeeOverLookControl";
            this.Size = new System.Drawing.Size(588, 350);
            ((System.ComponentModel.ISupportInitialize)(this._DataGridViewScheineGesamt)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView _DataGridViewScheineGesamt;
    }
}
