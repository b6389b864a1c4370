namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Assistants
{
    partial class DefineProfilePrinterControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineProfilePrinterControl));
            this._gbPrinterProfile = new System.Windows.Forms.GroupBox();
            this.cbDelete = new System.Windows.Forms.CheckBox();
            this.cmbOrientation = new System.Windows.Forms.ComboBox();
            this.cmbPageSize = new System.Windows.Forms.ComboBox();
            this.cmbPrinterType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._LblProfileName = new System.Windows.Forms.Label();
            this._LblPaperBin = new System.Windows.Forms.Label();
            this._LblPrinterName = new System.Windows.Forms.Label();
            this.cmbPaperBins = new System.Windows.Forms.ComboBox();
            this.txtProfileName = new System.Windows.Forms.TextBox();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this._gbPrinterProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbPrinterProfile
            // 
            this._gbPrinterProfile.Controls.Add(this.cbDelete);
            this._gbPrinterProfile.Controls.Add(this.cmbOrientation);
            this._gbPrinterProfile.Controls.Add(this.cmbPageSize);
            this._gbPrinterProfile.Controls.Add(this.cmbPrinterType);
            this._gbPrinterProfile.Controls.Add(this.label7);
            this._gbPrinterProfile.Controls.Add(this.label6);
            this._gbPrinterProfile.Controls.Add(this.label5);
            this._gbPrinterProfile.Controls.Add(this._LblProfileName);
            this._gbPrinterProfile.Controls.Add(this._LblPaperBin);
            this._gbPrinterProfile.Controls.Add(this._LblPrinterName);
            this._gbPrinterProfile.Controls.Add(this.cmbPaperBins);
            this._gbPrinterProfile.Controls.Add(this.txtProfileName);
            this._gbPrinterProfile.Controls.Add(this.cmbPrinter);
            resources.ApplyResources(this._gbPrinterProfile, "_gbPrinterProfile");
            this._gbPrinterProfile.Name = "_gbPrinterProfile";
            this._gbPrinterProfile.TabStop = false;
            // 
            // cbDelete
            // 
            resources.ApplyResources(this.cbDelete, "cbDelete");
            this.cbDelete.Name = "cbDelete";
            this.cbDelete.UseVisualStyleBackColor = true;
            this.cbDelete.CheckedChanged += new System.EventHandler(this.LocalControl_Changed);
            // 
            // cmbOrientation
            // 
            this.cmbOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrientation.FormattingEnabled = true;
            resources.ApplyResources(this.cmbOrientation, "cmbOrientation");
            this.cmbOrientation.Name = "cmbOrientation";
            this.cmbOrientation.SelectedIndexChanged += new System.EventHandler(this.LocalControl_Changed);
            // 
            // cmbPageSize
            // 
            this.cmbPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageSize.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPageSize, "cmbPageSize");
            this.cmbPageSize.Name = "cmbPageSize";
            this.cmbPageSize.SelectedIndexChanged += new System.EventHandler(this.LocalControl_Changed);
            // 
            // cmbPrinterType
            // 
            this.cmbPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinterType.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPrinterType, "cmbPrinterType");
            this.cmbPrinterType.Name = "cmbPrinterType";
            this.cmbPrinterType.SelectedIndexChanged += new System.EventHandler(this.LocalControl_Changed);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _LblProfileName
            // 
            resources.ApplyResources(this._LblProfileName, "_LblProfileName");
            this._LblProfileName.Name = "_LblProfileName";
            // 
            // _LblPaperBin
            // 
            resources.ApplyResources(this._LblPaperBin, "_LblPaperBin");
            this._LblPaperBin.Name = "_LblPaperBin";
            // 
            // _LblPrinterName
            // 
            resources.ApplyResources(this._LblPrinterName, "_LblPrinterName");
            this._LblPrinterName.Name = "_LblPrinterName";
            // 
            // cmbPaperBins
            // 
            this.cmbPaperBins.DisplayMember = "Value";
            this.cmbPaperBins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbPaperBins, "cmbPaperBins");
            this.cmbPaperBins.Name = "cmbPaperBins";
            this.cmbPaperBins.ValueMember = "Key";
            this.cmbPaperBins.SelectedIndexChanged += new System.EventHandler(this.LocalControl_Changed);
            // 
            // txtProfileName
            // 
            this.txtProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtProfileName, "txtProfileName");
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.TextChanged += new System.EventHandler(this.LocalControl_Changed);
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.cmbPrinter, "cmbPrinter");
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            // 
            // DefineProfilePrinterControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbPrinterProfile);
            this.Name = "DefineProfilePrinterControl";
            this._gbPrinterProfile.ResumeLayout(false);
            this._gbPrinterProfile.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _gbPrinterProfile;
        private System.Windows.Forms.ComboBox cmbOrientation;
        private System.Windows.Forms.ComboBox cmbPageSize;
        private System.Windows.Forms.ComboBox cmbPrinterType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label _LblProfileName;
        private System.Windows.Forms.Label _LblPaperBin;
        private System.Windows.Forms.Label _LblPrinterName;
        private System.Windows.Forms.ComboBox cmbPaperBins;
        private System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.ComboBox cmbPrinter;
        private System.Windows.Forms.CheckBox cbDelete;
    }
}
