namespace Dorrezo.Evlerio.Module.Medication.Search {
    public partial class MedicamentSearchCatalogInputControlPatientHistory {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
            PrescriptionFormularService.PrescriptionFormularsSaved -= OnPrescriptionFormularServicePrescriptionFormularsSaved;
            PrescriptionFormularService.PrescriptionFormularsDeleted -= OnPrescriptionFormularServicePrescriptionFormularsDeleted;
            PmService.PatientUpdated -= PmService_PatientUpdated;
            MedService.ContinousMedicationAdded -= MedService_ContinousMedicationChanged;
			MedService.ContinousMedicationUpdated -= MedService_ContinousMedicationChanged;
			MedService.ContinousMedicationDeleted -= MedService_ContinousMedicationChanged;
			_MedService = null;
			_Patient = null;
			_PmService = null;
			_MpService = null;
			_Context = null;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolbar");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchCatalogInputControlPatientHistory));
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolCatalog = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenuToolCatalog");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRepeatPrescription = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolRepeatPrescription");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHidePrescription = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolHidePrescription");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolRepeatPrescription");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolTakeOverAllPharmaOccs");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("buttonToolHidePrescription");
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeCatalog, "popupMenuToolCatalog");
			this.ultraTreeCatalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeCatalog_MouseDown);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
			// 
			// ultraToolbarsManager.Tools
			// 
			this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolCatalog,
            buttonTool2,
            buttonTool3,
            buttonTool4});
			this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
			// 
			// ultraToolbar1
			// 
			ultraToolbar.DockedColumn = 0;
			ultraToolbar.DockedRow = 0;
			resources.ApplyResources(ultraToolbar, "ultraToolbar1");
			// 
			// popupMenuTool1
			// 
			popupMenuToolCatalog.SharedPropsInternal.Tag = null;
			resources.ApplyResources(popupMenuToolCatalog.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
			popupMenuToolCatalog.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolRepeatPrescription,
            buttonToolHidePrescription});
			popupMenuToolCatalog.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool2
			// 
			buttonTool2.SharedPropsInternal.Tag = null;
			resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
			buttonTool2.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool3
			// 
			buttonTool3.SharedPropsInternal.Tag = null;
			resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
			buttonTool3.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool4
			// 
			buttonTool4.SharedPropsInternal.Tag = null;
			resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
			buttonTool4.ForceApplyResources = "SharedPropsInternal";
			// 
			// MedicamentSearchCatalogInputControlPatientHistory
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MedicamentSearchCatalogInputControlPatientHistory";
			((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
	}
}
