namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class GDTDeviceOptionPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GDTDeviceOptionPage));
            this.groupBoxGDTDevice = new System.Windows.Forms.GroupBox();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxGDTDevice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxGDTDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxGDTDevice
            // 
            this.groupBoxGDTDevice.Controls.Add(this.ugData);
            this.groupBoxGDTDevice.Controls.Add(this.label2);
            this.groupBoxGDTDevice.Controls.Add(this.comboBoxGDTDevice);
            this.groupBoxGDTDevice.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBoxGDTDevice, "groupBoxGDTDevice");
            this.groupBoxGDTDevice.Name = "groupBoxGDTDevice";
            this.groupBoxGDTDevice.TabStop = false;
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
            // comboBoxGDTDevice
            // 
            resources.ApplyResources(this.comboBoxGDTDevice, "comboBoxGDTDevice");
            this.comboBoxGDTDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGDTDevice.FormattingEnabled = true;
            this.comboBoxGDTDevice.Name = "comboBoxGDTDevice";
            this.comboBoxGDTDevice.SelectedValueChanged += new System.EventHandler(this.comboBoxGDTDevice_SelectedValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // GDTDeviceOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxGDTDevice);
            this.Name = "GDTDeviceOptionPage";
            this.groupBoxGDTDevice.ResumeLayout(false);
            this.groupBoxGDTDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxGDTDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxGDTDevice;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;


    }
}
