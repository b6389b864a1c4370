namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    partial class PracticeFeeStatusView
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Arbeitsspeicherressourcen bereinigen.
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
        /// Dieser Methodeninhalt darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this._PracticeFeeStatusPropertiesControl = new Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus.PracticeFeeStatusPropertiesControl();
            this._PracticeFeeStatusResultControl = new Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus.PracticeFeeStatusResultControl();
            this.SuspendLayout();
            // 
            // _PracticeFeeStatusPropertiesControl
            // 
            this._PracticeFeeStatusPropertiesControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._PracticeFeeStatusPropertiesControl.BackColor = System.Drawing.Color.White;
            this._PracticeFeeStatusPropertiesControl.DateIsEnabled = false;
            this._PracticeFeeStatusPropertiesControl.DateIsSelected = false;
            this._PracticeFeeStatusPropertiesControl.Location = new System.Drawing.Point(5, 3);
            this._PracticeFeeStatusPropertiesControl.Name = "_PracticeFeeStatusPropertiesControl";
            this._PracticeFeeStatusPropertiesControl.QuarterIsEnabled = true;
            this._PracticeFeeStatusPropertiesControl.QuarterIsSelected = true;
            this._PracticeFeeStatusPropertiesControl.SelectedAccountingType = null;
            this._PracticeFeeStatusPropertiesControl.SelectedPracticeFeeStatus = null;
            this._PracticeFeeStatusPropertiesControl.Size = new System.Drawing.Size(905, 133);
            this._PracticeFeeStatusPropertiesControl.TabIndex = 1;
            // 
            // _PracticeFeeStatusResultControl
            // 
            this._PracticeFeeStatusResultControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._PracticeFeeStatusResultControl.BackColor = System.Drawing.Color.White;
            this._PracticeFeeStatusResultControl.Location = new System.Drawing.Point(1, 142);
            this._PracticeFeeStatusResultControl.Name = "_PracticeFeeStatusResultControl";
            this._PracticeFeeStatusResultControl.PagingRowCountPerPage = 0;
            this._PracticeFeeStatusResultControl.PagingTotalRowCount = 0;
            this._PracticeFeeStatusResultControl.Size = new System.Drawing.Size(905, 446);
            this._PracticeFeeStatusResultControl.TabIndex = 0;
            // 
            // PracticeFeeStatusView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._PracticeFeeStatusPropertiesControl);
            this.Controls.Add(this._PracticeFeeStatusResultControl);
            this.Name = "PracticeFeeStatusView";
            this.Size = new System.Drawing.Size(913, 591);
            this.ResumeLayout(false);

        }

        #endregion

        private PracticeFeeStatusResultControl _PracticeFeeStatusResultControl;
        private PracticeFeeStatusPropertiesControl _PracticeFeeStatusPropertiesControl;
    }
}
