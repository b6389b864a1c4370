namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
    partial class DmpMedicationUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._chkContraIndication = new System.Windows.Forms.CheckBox();
            this._optNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._chkAdditionalValue = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _chkContraIndication
            // 
            this._chkContraIndication.AutoSize = true;
            this._chkContraIndication.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._chkContraIndication.Location = new System.Drawing.Point(106, 4);
            this._chkContraIndication.Name = "_chkContraIndication";
            this._chkContraIndication.Size = new System.Drawing.Size(102, 17);
            this._chkContraIndication.TabIndex = 2;
            this._chkContraIndication.Text = "Kontraindikation";
            this._chkContraIndication.UseVisualStyleBackColor = true;
            this._chkContraIndication.CheckedChanged += new System.EventHandler(this._chkContraIndication_CheckedChanged);
            // 
            // _optNo
            // 
            this._optNo.AutoSize = true;
            this._optNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._optNo.Location = new System.Drawing.Point(46, 3);
            this._optNo.Name = "_optNo";
            this._optNo.Size = new System.Drawing.Size(47, 17);
            this._optNo.TabIndex = 1;
            this._optNo.TabStop = true;
            this._optNo.Text = "Nein";
            this._optNo.UseVisualStyleBackColor = true;
            this._optNo.CheckedChanged += new System.EventHandler(this._optNo_CheckedChanged);
            // 
            // _optYes
            // 
            this._optYes.AutoSize = true;
            this._optYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._optYes.Location = new System.Drawing.Point(3, 3);
            this._optYes.Name = "_optYes";
            this._optYes.Size = new System.Drawing.Size(36, 17);
            this._optYes.TabIndex = 0;
            this._optYes.TabStop = true;
            this._optYes.Text = "Ja";
            this._optYes.UseVisualStyleBackColor = true;
            this._optYes.CheckedChanged += new System.EventHandler(this._optYes_CheckedChanged);
            // 
            // _chkAdditionalValue
            // 
            this._chkAdditionalValue.AutoSize = true;
            this._chkAdditionalValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._chkAdditionalValue.Location = new System.Drawing.Point(214, 3);
            this._chkAdditionalValue.Name = "_chkAdditionalValue";
            this._chkAdditionalValue.Size = new System.Drawing.Size(109, 17);
            this._chkAdditionalValue.TabIndex = 3;
            this._chkAdditionalValue.Text = "Zusätzlicher Wert";
            this._chkAdditionalValue.UseVisualStyleBackColor = true;
            this._chkAdditionalValue.CheckedChanged += new System.EventHandler(this._chkAdditionalValue_CheckedChanged);
            // 
            // DmpMedicationUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chkAdditionalValue);
            this.Controls.Add(this._chkContraIndication);
            this.Controls.Add(this._optNo);
            this.Controls.Add(this._optYes);
            this.Name = "DmpMedicationUC";
            this.Size = new System.Drawing.Size(333, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Declarations
        private System.Windows.Forms.CheckBox _chkContraIndication;
        private DeselectableRadioButton _optNo;
        private DeselectableRadioButton _optYes;
        private System.Windows.Forms.CheckBox _chkAdditionalValue;
        #endregion
    }
}
