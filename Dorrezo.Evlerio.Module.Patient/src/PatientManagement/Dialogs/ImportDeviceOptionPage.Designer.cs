namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class ImportDeviceOptionPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDeviceOptionPage));
            this.groupBoxImportDevice = new System.Windows.Forms.GroupBox();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();            
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxImportDevice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxImportDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            //
            // groupBoxImportDevice
            //
            this.groupBoxImportDevice.Controls.Add(this.ugData);
            this.groupBoxImportDevice.Controls.Add(this.label2);
            this.groupBoxImportDevice.Controls.Add(this.comboBoxImportDevice);
            this.groupBoxImportDevice.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxImportDevice, "groupBoxImportDevice");
            this.groupBoxImportDevice.Name = "groupBoxImportDevice";
            this.groupBoxImportDevice.TabStop = false;            
            //
            // ugData
            //
            resources.ApplyResources(this.ugData, "ugData");            
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Name = "ugData";           
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // comboBoxImportDevice
            //
            resources.ApplyResources(this.comboBoxImportDevice, "comboBoxImportDevice");
            this.comboBoxImportDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImportDevice.FormattingEnabled = true;
            this.comboBoxImportDevice.Name = "comboBoxImportDevice";
            this.comboBoxImportDevice.SelectedValueChanged += new System.EventHandler(this.comboBoxImportDevice_SelectedValueChanged);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // ImportDeviceOptionPage
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxImportDevice);
            this.Name = "ImportDeviceOptionPage";
            this.groupBoxImportDevice.ResumeLayout(false);
            this.groupBoxImportDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.GroupBox groupBoxImportDevice;
        private System.Windows.Forms.Label label1;        
        private System.Windows.Forms.ComboBox comboBoxImportDevice;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
       

    }
}
