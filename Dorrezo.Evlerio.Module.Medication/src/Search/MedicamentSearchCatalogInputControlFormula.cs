/*
 * Provides the simple search input for formula texts. The start button and the drop-down button
 * both end in StartSearch, which records the search type and asks the presenter of the hosting
 * formula child window to run the formula search. Initialisation is pushed onto the UI thread. Two
 * helpers let other threads set a control's text or a list's selected value by re-invoking
 * themselves on the owning thread. A shared medication context is taken at construction, a
 * prescription formula service facade is built lazily, and Dispose drops both references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    [ToolboxItem(false)]
    public class MedicamentSearchCatalogInputControlFormula : SearchSimpleInputControl
    {
        private CommonMedicationContext _Context;
        private System.ComponentModel.IContainer components;

        public MedicamentSearchCatalogInputControlFormula()
        {
            _Context = CommonMedicationContext.GetOrCreate();
            InitializeComponent();
        }

        /// <summary>
        /// Every simple search started from this control is a formula search; no other search type
        /// is passed.
        /// </summary>
        protected override void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
        {
            StartSearch(SearchType.Formulae);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal SearchType LastSelectedSearchType { get; set; }


        /// <summary>
        /// Routes the drop-down button through the same handler, so both buttons behave
        /// identically.
        /// </summary>
        private void DropDownButtonSearch_Click(object sender, EventArgs e)
        {
            ButtonStartSimpleSearch_Click(sender, e);
        }
        /// <summary>
        /// Stores the type before looking for the window, so LastSelectedSearchType is updated even
        /// when the search is then skipped.
        /// </summary>
        private void StartSearch(SearchType searchType)
        {
            LastSelectedSearchType = searchType;

            MedicamentSearchChildWindowFormula medicamentSearchChildWindow = this.SearchInputControl.SearchChildWindow as MedicamentSearchChildWindowFormula;
            // Without a formula child window or its presenter the click does nothing, and no error
            // is raised.
            if (medicamentSearchChildWindow == null || medicamentSearchChildWindow.Presenter == null) return;

            medicamentSearchChildWindow.Presenter.ExecuteFormulaSearch();
        }

        private PrescriptionFormularServiceFacade _PrescriptionFormularService;
        /// <summary>
        /// Built on first read from the layout manager and three services fetched from the
        /// ServiceManager, then cached until Dispose clears it.
        /// </summary>
        private PrescriptionFormularServiceFacade PrescriptionFormularService
        {
            get
            {
                if (_PrescriptionFormularService == null)
                {
                    _PrescriptionFormularService =
                        new PrescriptionFormularServiceFacade(Dorrezo.Evlerio.Client.AppRuntime.LayoutManager,
                            Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.Medication.IPrescriptionFormularService>(),
                            Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>(),
                            Dorrezo.Common.Services.ServiceManager.GetService<IFormInfoService>());
                }
                return _PrescriptionFormularService;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _Context = null;
            _PrescriptionFormularService = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region initialize

        protected override void InitializeAsync(object state)
        {
            // Invoke blocks the calling thread until InitializeSearchArea has finished on the UI
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)InitializeSearchArea);
            }
            else
            {
                InitializeSearchArea();
            }
        }
        protected void InitializeSearchArea()
        {
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        private delegate void SetControlTextDelegate(Control control, string text);
        protected void SetControlText(Control control, string text)
        {
            if (control == null) return;
            // When called off the UI thread, the method invokes itself on the control's thread
            // with the same arguments. That second call finds InvokeRequired false and sets the
            // text directly.
            if (control.InvokeRequired)
            {
                control.Invoke(new SetControlTextDelegate(SetControlText), control, text);
                return;
            }
            control.Text = text;
        }


        private delegate void SetListControlSelectedValueDelegate(ListControl lc, object value);
        protected void SetListControlSelectedValue(ListControl lc, object value)
        {
            // A null list control is ignored; otherwise it is marshalled the same way as
            // SetControlText before SelectedValue is assigned.
            if (lc == null) return;
            if (lc.InvokeRequired)
            {
                lc.Invoke(new SetListControlSelectedValueDelegate(SetListControlSelectedValue), lc, value);
                return;
            }
            lc.SelectedValue = value;
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchCatalogInputControlFormula));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("SearchMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHausliste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPatientPackages");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolHausliste");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonToolPatientPackages");
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
            this.buttonStartSimpleSearch.Image = SR.Medikation_16;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool4});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            buttonTool1,
            buttonTool3});
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MedicamentSearchCatalogInputControlFormula";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
