namespace Dorrezo.Evlerio.Module.Import {
    partial class PatientImportFilterDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Out-Of-Date-Codierung durch den Windows Form-Designer generiert

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientImportFilterDialog));
            this.labelFile = new System.Windows.Forms.Label();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonFileDialog = new System.Windows.Forms.Button();
            this.labelImport = new System.Windows.Forms.Label();
            this.comboBoxImport = new System.Windows.Forms.ComboBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.buttonImport);
            this.ContentPanel.Controls.Add(this.comboBoxImport);
            this.ContentPanel.Controls.Add(this.labelImport);
            this.ContentPanel.Controls.Add(this.buttonFileDialog);
            this.ContentPanel.Controls.Add(this.textBoxFile);
            this.ContentPanel.Controls.Add(this.labelFile);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // labelFile
            // 
            resources.ApplyResources(this.labelFile, "labelFile");
            this.labelFile.ForeColor = System.Drawing.Color.Red;
            this.labelFile.Name = "labelFile";
            // 
            // textBoxFile
            // 
            resources.ApplyResources(this.textBoxFile, "textBoxFile");
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.ReadOnly = true;
            this.textBoxFile.TabStop = false;
            this.textBoxFile.TextChanged += new System.EventHandler(this.TextBoxFile_TextChanged);
            // 
            // buttonFileDialog
            // 
            this.buttonFileDialog.BackgroundImage = global::Dorrezo.Evlerio.Module.Import.SR.folderopen1;
            resources.ApplyResources(this.buttonFileDialog, "buttonFileDialog");
            this.buttonFileDialog.FlatAppearance.BorderSize = 0;
            this.buttonFileDialog.Name = "buttonFileDialog";
            this.buttonFileDialog.UseVisualStyleBackColor = true;
            this.buttonFileDialog.Click += new System.EventHandler(this.ButtonFileDialog_Click);
            // 
            // labelImport
            // 
            resources.ApplyResources(this.labelImport, "labelImport");
            this.labelImport.ForeColor = System.Drawing.Color.Red;
            this.labelImport.Name = "labelImport";
            // 
            // comboBoxImport
            // 
            this.comboBoxImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImport.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImport, "comboBoxImport");
            this.comboBoxImport.Name = "comboBoxImport";
            this.comboBoxImport.SelectedValueChanged += new System.EventHandler(this.ComboBoxImport_SelectedValueChanged);
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.ButtonImport_Click);
            // 
            // PatientImportFilterDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatientImportFilterDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.Button buttonFileDialog;
        private System.Windows.Forms.Label labelImport;
        private System.Windows.Forms.ComboBox comboBoxImport;
        private System.Windows.Forms.Button buttonImport;
    }
}
