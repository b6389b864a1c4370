using System;
using System.Globalization;
using System.IO;
using System.Security;
using System.Threading;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Dmp.DmpDocumentations;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Dmp
{
    /// <summary>
    /// Class represents the usage of the Dmp services for the client.
    /// </summary>
    public class DmpClientService : IDmpClientService
    {
        #region Fields

        private bool _DmpCareproviderParticipationEnabled;
        private bool _HksCareproviderParticipationEnabled;

        private IUIService _UIservice;
        private IUserManagementService _UMService;
        private IPatientRecordService _PhrService;
        private IDmpService _DmpService;
        private IPdfHandlingService _PdfService;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public DmpClientService()
        {
            //no implementation needed
        }

        #endregion

        #region session management methods

        /// <summary>
        /// Opens the documentation.
        /// </summary>
        /// <param name="documentationId">The documentation id.</param>
        public void OpenDocumentation(long documentationId)
        {
            // A documentation opened from here is always read-only. Editing needs another view
            // mode.
            DmpDocumentationDocument.CreateDocumentationView(DmpDocumentationViewMode.ReadOnly, documentationId);
        }

        /// <summary>
        /// Deletes the documentation.
        /// </summary>
        /// <param name="documentationId">The documentation id.</param>
        /// <returns>true if the documentation is deleted otherwise false.</returns>
        public bool DeleteDocumentation(long documentationId)
        {
            return DmpDocumentationDocument.DeleteDocumentation(documentationId);
        }

        /// <summary>
        /// Determines whether [is DMP documentation exported] [the specified documentation id].
        /// </summary>
        /// <param name="documentationId">The documentation id.</param>
        /// <returns>True if DMP documentation is exported otherwise false.</returns>
        public bool IsDmpDocumentationExported(long documentationId)
        {
            // Export details must be requested explicitly, or Exports may not be filled in.
            DmpDocumentation documentation = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>().GetDmpDocumentation(documentationId, new DmpQueryContext() { IncludeExportDetails = true });

            // An unknown ID counts as not exported.
            if (documentation == null)
            {
                // documentation was not found
                return false;
            }

            // A documentation with at least one export counts as exported. The number of exports
            // does not matter.
            if (documentation.Exports.Count > 0)
            {
                // there is at least one export 
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Helper method: Returns the name of the View depending on the given ID.
        /// </summary>
        /// <param name="documentationId">The documentation id.</param>
        /// <returns>view key</returns>
        public static string GetViewKey(long? documentationId = null)
        {
            string viewKey;
            if (documentationId != null)
            {
                // DefaultSubViewKey is a format string with one placeholder. A saved documentation
                // gets its ID there, and a new one gets "Main". For example, ID 42 fills the
                // placeholder with "42".
                viewKey = string.Format(CultureInfo.CurrentCulture, DmpDocumentationView.DefaultSubViewKey, documentationId.Value.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                viewKey = string.Format(CultureInfo.CurrentCulture, DmpDocumentationView.DefaultSubViewKey, "Main");
            }

            return viewKey;
        }

        /// <summary>
        /// Sets the DMP care provider participation enabled state.
        /// </summary>
        /// <param name="enabledState">if set to <c>true</c> [enabled state].</param>
        public void SetDmpCareproviderParticipationEnabledState(bool enabledState)
        {
            // This value is overwritten by the next ribbon synchronization, which recalculates
            // participation from the service.
            this._DmpCareproviderParticipationEnabled = enabledState;
        }

        /// <summary>
        /// Sets the HKS care provider participation enabled state.
        /// </summary>
        /// <param name="enabledState">if set to <c>true</c> [enabled state].</param>
        public void SetHksCareproviderParticipationEnabledState(bool enabledState)
        {
            this._HksCareproviderParticipationEnabled = enabledState;
        }

        #endregion

        #region IDmpClientService methods

        /// <summary>
        /// Synchronizes the dmp documentation button.
        /// </summary>
        public void SynchronizeDmpDocumentationButton()
        {
            try
            {
                Beo.PatientManagement.Patient caredPatient = this.PhrService.CurrentPatient;
                Security.CostCenterBase caredCostCenter = this.UmService.GetSelectedCostCenter();
                if (caredCostCenter == null)
                {
                    return;
                }

                bool disabled = false;

                if (caredPatient != null)
                {
                    // Privately insured patients cannot get a new DMP or HKS documentation.
                    // Without a current patient the buttons stay governed only by participation
                    // and the open view.
                    disabled = (caredPatient.GetInsuranceType() == Beo.PatientManagement.InsuranceTypes.PrivateInsurance);
                }

                // There may be no active child window, for example when no layout window is open.
                IChildWindow activeChildWindow = AppRuntime.LayoutManager.ActiveChildWindow;

                string viewKey = GetViewKey(null);
                // The "Main" view key is used to detect an already open new documentation. While
                // it exists in the active child window, the documentation buttons stay disabled.
                bool viewExists = activeChildWindow != null && activeChildWindow.Views.ContainsKey(viewKey);

                //if a resource (careprovider) is selected then the user for the button enabled will be the careprovider of the resource (ticket 30422)
                long? usedCareProvider = (this._UMService.SelectedCareProvider == null) ? (long?)null : this._UMService.SelectedCareProvider.ID;
                // The selected care provider narrows the participation check when one is set. A
                // null ID lets the service decide on the cost center alone.
                this._DmpCareproviderParticipationEnabled = DmpService.DmpCareProviderParticipationExists(caredCostCenter.ID, usedCareProvider, DateTime.Now, "DMP");

                // Documentation button
                this.UiService["dmp.documentation"].Enabled = this._DmpCareproviderParticipationEnabled && !disabled && !viewExists;
                // The list of existing documentations depends only on participation. Patient
                // insurance and open views do not affect it.
                this.UiService["dmp.patient.documentations"].Enabled = this._DmpCareproviderParticipationEnabled;

                // hks
                this._HksCareproviderParticipationEnabled = DmpService.DmpCareProviderParticipationExists(caredCostCenter.ID, usedCareProvider, DateTime.Now, "HKS");

                // Documentation button
                this.UiService["hks.documentation"].Enabled = _HksCareproviderParticipationEnabled && !disabled && !viewExists;
                //patient documentation
                this.UiService["hks.patient.documentations"].Enabled = _HksCareproviderParticipationEnabled;

                //Synchronize print buttons
                this.SynchronizeDmpPrintButtons();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Synchronizes the DMP ribbon, if the care provider selection changes, because the situation of DMP may be changed.
        /// </summary>
        public void SynchronizeDmpRibbon()
        {
            // Get current selected Care provider
            Security.CostCenterBase costCenter = this.UmService.GetSelectedCostCenter();

            // Prerequisite
            if (costCenter != null)
            {

                //dmp
                this._DmpCareproviderParticipationEnabled = DmpService.DmpCareProviderParticipationExists(costCenter.ID, null, DateTime.Now, "DMP");

                // Ribbon buttons for already existing documentations
                this.UiService["dmp.patient.documentations"].Enabled = _DmpCareproviderParticipationEnabled;

                // Ribbon button for the active resource
                this.UiService["dmp.documentation"].Enabled = _DmpCareproviderParticipationEnabled;

                // automatic export button
                this.UiService["dmp.export"].Enabled = _DmpCareproviderParticipationEnabled;

                //hks
                this._HksCareproviderParticipationEnabled = DmpService.DmpCareProviderParticipationExists(costCenter.ID, null, DateTime.Now, "HKS");

                // Ribbon buttons for already existing documentations
                this.UiService["hks.patient.documentations"].Enabled = _HksCareproviderParticipationEnabled;

                // Ribbon button for the active resource
                this.UiService["hks.documentation"].Enabled = _HksCareproviderParticipationEnabled;

                // automatic export button
                this.UiService["hks.export"].Enabled = _HksCareproviderParticipationEnabled;

                //visible or disable contractmanagement-button
                if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.AKV))
                {
                    UIGroup contractmanagementRibbonGroup = this.UiService.GetGroup("ribbon.hausarztplus.contractmanagement", "ribbon.administration");
                    // The group shows for IV billing, for statutory billing when the user has DMP
                    // management rights, or for statutory billing with an S3C contract valid
                    // today. && binds tighter than ||.
                    contractmanagementRibbonGroup.Visible =
                        costCenter.AbrechnungsArtIV || costCenter.AbrechnungsArtGesetzlich && World.Instance.CurrentUser.Rights.DMPManagement ||
                        costCenter.AbrechnungsArtGesetzlich && World.Instance.S3CContracts.ExistsContract(costCenter, DateTime.Today);

                    // Show new IV contract management
                    (this.UiService.GetUIBase("Hausarztplus.ContractManagement.IntegratedCare") as UIButton).Visible = costCenter.AbrechnungsArtIV;

                    // Enable DMP contract management
                    (this.UiService.GetUIBase("dmp.contractmanagement") as UIButton).Enabled = costCenter.AbrechnungsArtGesetzlich;
                }
                else
                {
                    (this.UiService.GetUIBase("dmp.contractmanagement") as UIButton).Visible = costCenter.AbrechnungsArtGesetzlich;
                }

                // Show new S3C contract management
                (this.UiService.GetUIBase("S3C.ContractManagement.IntegratedCare") as UIButton).Visible =
                    costCenter.AbrechnungsArtGesetzlich && World.Instance.S3CContracts.ExistsContract(costCenter, DateTime.Today);

                // Show new contract management
                (this.UiService.GetUIBase("dmp.contractmanagement") as UIButton).Enabled = World.Instance.CurrentUser.Rights.DMPManagement;

                // Show new special tab
                (this.UiService.GetGroup("ribbon.billing.dmp", "ribbon.billing") as UIGroup).Visible = true;
                (this.UiService.GetUIBase("dmp.search.casenumber") as UIButton).Enabled = true;
                (this.UiService.GetUIBase("dmp.search.casenumber") as UIButton).Visible = true;

                //Synchronize print buttons
                this.SynchronizeDmpPrintButtons();
            }
            else
            {
                // disable special tab
                (this.UiService.GetGroup("ribbon.billing.dmp", "ribbon.billing") as UIGroup).Visible = false;
            }
        }

        /// <summary>
        /// Synchronizes all dmp print buttons
        /// </summary>
        private void SynchronizeDmpPrintButtons()
        {
            IChildWindow activeChildWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if (activeChildWindow != null)
            {
                // Print buttons keep their previous state when no DMP documentation view is
                // active. This method only changes them for such a view.
                if (activeChildWindow.ActiveSubView is DmpDocumentationView)
                {
                    DmpDocumentationView docView = (DmpDocumentationView)activeChildWindow.ActiveSubView;
                    switch (docView.DmpDocument.ViewMode)
                    {
                        case DmpDocumentationViewMode.None:
                            // A view without a mode cannot be printed.
                            this.EnablePrintButtons(false);
                            break;
                        case DmpDocumentationViewMode.Create:
                        case DmpDocumentationViewMode.Update:
                            // In Create and Update modes, printing is allowed only once the
                            // document has changes.
                            this.EnablePrintButtons(docView.DmpDocument.IsChanged);
                            break;
                        case DmpDocumentationViewMode.ReadOnly:
                            // Saved documentations opened read-only can always be printed.
                            this.EnablePrintButtons(true);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Safety method that activates or deactivates all print buttons of the DMP Plugin
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void EnablePrintButtons(bool enable)
        {
            // This is resolved from the ServiceManager on each call, not through the cached
            // UiService property.
            IUIService uiService = ServiceManager.GetService<IUIService>();
            uiService["CPV.Print"].Enabled = enable;
            uiService["CPV.Preview"].Enabled = enable;
            // Preview is hidden as well as disabled, while the other buttons are only disabled.
            uiService["CPV.Preview"].Visible = enable;
            uiService["dmp.centralprint"].Enabled = enable;
        }

        /// <summary>
        /// Synchronizes this instance.
        /// </summary>
        /// <param name="e">The e.</param>
        public void SynchronizeRibbonOnCareProviderSelectionChanged(CareProviderSelectionChangedEventArgs e)
        {
            //ticket 30422 - only for DMP resourcen needed
            Security.CostCenterBase costCenter = this.UmService.GetSelectedCostCenter();
            // The buttons are changed only for users with DMP management rights and a selected
            // cost center. Otherwise their state is left as it was.
            if (World.Instance.CurrentUser.Rights.DMPManagement && costCenter != null)
            {
                //check disabled ıbilling because private insurance not allowed to create dmp documentation
                Beo.PatientManagement.Patient caredPatient = this.PhrService.CurrentPatient;
                // With no current patient this stays false, so both documentation buttons below
                // end up disabled. Otherwise it is true only for patients whose insurance type is
                // not private.
                bool disabled = false;
                if (caredPatient != null)
                {
                    // Here true means the patient may get a new documentation. This is the reverse
                    // of the flag in SynchronizeDmpDocumentationButton, where true blocks the
                    // button.
                    disabled = caredPatient.GetInsuranceType() != Beo.PatientManagement.InsuranceTypes.PrivateInsurance;
                }

                //dmp
                long? selectedCareProvider = (e.SelectedCareProvider == null) ? (long?)null : e.SelectedCareProvider.ID;
                this._DmpCareproviderParticipationEnabled = DmpService.DmpCareProviderParticipationExists(costCenter.ID, selectedCareProvider, DateTime.Now, "DMP");

                // Ribbon button for the active resource
                this.UiService["dmp.documentation"].Enabled = _DmpCareproviderParticipationEnabled && disabled;

                //hks
                this._HksCareproviderParticipationEnabled = DmpService.DmpCareProviderParticipationExists(costCenter.ID, selectedCareProvider, DateTime.Now, "HKS");

                // Ribbon button for the active resource
                this.UiService["hks.documentation"].Enabled = _HksCareproviderParticipationEnabled && disabled;
            }
        }

        /// <summary>
        /// Determines whether [is dmp care provider participation enabled].
        /// </summary>
        /// <returns>
        /// True if dmp care provider participation is enabled otherwise false.
        /// </returns>
        public bool IsDmpCareproviderParticipationEnabled()
        {
            return this._DmpCareproviderParticipationEnabled;
        }

        /// <summary>
        /// Determines whether [is hks care provider participation enabled].
        /// </summary>
        /// <returns>
        /// True if hks care provider participation is enabled otherwise false.
        /// </returns>
        public bool IsHksCareproviderParticipationEnabled()
        {
            return this._HksCareproviderParticipationEnabled;
        }

        #endregion

        #region IService Members

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description
        {
            get { return "DMP services for the client."; }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get { return "DmpClientService"; }
        }

        /// <summary>
        /// Gets the service ID.
        /// </summary>
        public Guid ServiceID
        {
            // This is a fixed identifier. It must stay the same across builds so the service can
            // be registered and found by ID.
            get { return new Guid("44CA7F6F-CAD5-4187-87D5-6C729BA6B9CC"); }
        }

        /// <summary>
        /// Shuts down this instance.
        /// </summary>
        public void Shutdown()
        {
        }

        #endregion

        #region IPrintClientService Members

        /// <summary>
        /// Prints the plugin documents with the specified print configurations.
        /// </summary>
        /// <param name="printDocuments">The plugin documents which should be printed.</param>
        /// <param name="context">The context.</param>
        /// <param name="printDocumentDelegate">The print document delegate.</param>
        public void PrintDocument(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            // A null array is rejected before the delegate could be called. A null element is
            // rejected inside PrintDocumentInternal instead.
            Guard.ArgumentNotNull(printDocuments, "printDocuments");

            // Any exception ends the loop, so later documents are skipped. Those documents keep
            // SuccessfulPrinted unset, which lets the delegate tell which ones were printed.
            try
            {
                foreach (Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor document in printDocuments)
                {
                    this.PrintDocumentInternal(document, false, context);
                }
            }
            catch (Exception)
            {
                // the delegate is informed in any case
            }
            finally
            {
                // The delegate always gets the full array, whether or not printing failed.
                if (printDocumentDelegate != null)
                {
                    printDocumentDelegate(printDocuments);
                }
            }
        }

        /// <summary>
        /// Prints the document.
        /// </summary>
        /// <param name="printDocument">The print document.</param>
        /// <param name="showPreview">if set to <c>true</c> [show preview].</param>
        /// <param name="context">The context.</param>
        /// <param name="printDocumentDelegate">The print document delegate.</param>
        public void PrintDocument(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            // Exceptions, including a null printDocument, are swallowed here. The caller learns
            // the outcome only through SuccessfulPrinted on the descriptor.
            try
            {
                this.PrintDocumentInternal(printDocument, showPreview, context);
            }
            catch (Exception)
            {
                // the delegate is informed in any case
            }
            finally
            {
                if (printDocumentDelegate != null)
                {
                    // A single document is wrapped in an array so both overloads report through
                    // the same delegate signature.
                    printDocumentDelegate(new Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor[] { printDocument });
                }
            }
        }

        /// <summary>
        /// Prints the document internally.
        /// </summary>
        /// <param name="printDocument">The print document.</param>
        /// <param name="showPreview">if set to <c>true</c> [show preview].</param>
        /// <param name="context">The context.</param>
        private void PrintDocumentInternal(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor printDocument, 
            bool showPreview, SynchronizationContext context)
        {
            Guard.ArgumentNotNull(printDocument, "printDocument");

            // The extra data is not relevant for DMP-selektivvertraege and kuendigungsbestätigungen, because they all share the same content and differ only in the printsettings
            DmpPrintDataResult result = this.DmpService.GetDmpPrintData(new long[] { printDocument.DocumentID }, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);

            // An error text does not stop printing. The dialog is shown, and any print data that
            // was returned is still processed.
            if (result.ErrorOutput != null)
            {
                MessageDialog.Show(AppRuntime.MainWindow, result.ErrorOutput);
            }

            foreach (Common.Collections.XmlSerializableKeyValuePair<long, byte[]> reportData in result.PrintData)
            {
                if (showPreview)
                {
                    //show the preview from a temporary file
                    string tempFile = Path.GetTempFileName();
                    this.PdfService.ShowPDFInAnyViewer(reportData.Value, tempFile, false);
                }
                else
                {
                    this.PdfService.Print(reportData.Value);
                    // The status is updated only after Print returns, so a printing failure leaves
                    // the status unchanged.
                    DmpService.UpdateDmpDocumentationStatus(printDocument.DocumentID, DmpDocumentStatus.Printed);
                }
            }

            //if anything fails an exception is thrown; an error text without any print data is not successful
            if (result.ErrorOutput == null || result.PrintData.Count > 0)
            {
                printDocument.SuccessfulPrinted = true;
            }
        }

        /// <summary>
        /// Shows the document.
        /// </summary>
        /// <param name="document">The document.</param>
        public void ShowDocument(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor document)
        {
            Guard.ArgumentNotNull(document, "document");

            // Showing a central-print document opens the documentation read-only by its ID.
            this.OpenDocumentation(document.DocumentID);
        }

        #endregion

        #region properties

        /// <summary>
        /// Each service property resolves its service on first use and caches it. If the service is
        /// not registered, it throws instead of returning null.
        /// </summary>
        internal IUIService UiService
        {
            get
            {
                if (this._UIservice == null)
                {
                    this._UIservice = ServiceManager.GetService<IUIService>();

                    if (this._UIservice == null)
                    {
                        throw new InvalidOperationException("IUIService isn't available.");
                    }
                }

                return this._UIservice;
            }
        }

        internal IUserManagementService UmService
        {
            get
            {
                if (this._UMService == null)
                {
                    this._UMService = ServiceManager.GetService<IUserManagementService>();

                    if (this._UMService == null)
                    {
                        throw new InvalidOperationException("IUserManagementService isn't available.");
                    }
                }

                return this._UMService;
            }
        }

        internal IPdfHandlingService PdfService
        {
            get
            {
                if (this._PdfService == null)
                {
                    this._PdfService = ServiceManager.GetService<IPdfHandlingService>();

                    if (this._PdfService == null)
                    {
                        throw new InvalidOperationException("IPdfHandlingService isn't available.");
                    }
                }

                return this._PdfService;
            }
        }

        internal IDmpService DmpService
        {
            get
            {
                if (this._DmpService == null)
                {
                    // The DMP service is resolved through the fully qualified ServiceManager from
                    // Dorrezo.Common.Services, the same one used in IsDmpDocumentationExported.
                    this._DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();

                    if (this._DmpService == null)
                    {
                        throw new InvalidOperationException("IDmpService isn't available.");
                    }
                }

                return this._DmpService;
            }
        }

        internal IPatientRecordService PhrService
        {
            get
            {
                if (this._PhrService == null)
                {
                    this._PhrService = ServiceManager.GetService<IPatientRecordService>();

                    if (this._PhrService == null)
                    {
                        throw new InvalidOperationException("IPatientRecordService isn't available.");
                    }
                }

                return this._PhrService;
            }
        }

        #endregion
    }
}
