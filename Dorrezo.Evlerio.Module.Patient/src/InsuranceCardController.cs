using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Patient;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient
{
    internal class InsuranceCardController : IDisposable
    {
        private InsuranceCardView _InsuranceCardView;
        private Dorrezo.Evlerio.Client.Services.IPatientRecordService _phrService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();

        // Client Services
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _pmService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
        private Dorrezo.Evlerio.Client.Services.IScheinManagementService _smService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();
        private Dorrezo.Evlerio.Client.Services.IUIService _uiService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();
        private Dorrezo.Evlerio.Client.Services.IUserManagementService _umService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();

        private List<KVK> _AllKVKs = new List<KVK>();
        private List<Schein> _AllScheine = new List<Schein>();
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// Gets or sets the patient.
        /// </summary>
        /// <value>The patient.</value>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        /// <summary>
        /// Gets the PHR service.
        /// </summary>
        /// <value>The PHR service.</value>
        public Dorrezo.Evlerio.Client.Services.IPatientRecordService PhrService
        {
            get { return _phrService; }
        }


        public List<KVK> AllKVKs
        {
            get { return _AllKVKs; }
        }

        public List<Schein> AllScheine
        {
            get { return _AllScheine; }
        }

        /// <summary>
        /// Gets the Patient Managemnt service.
        /// </summary>
        /// <value>The Patient Managemnt service.</value>
        public Dorrezo.Evlerio.Client.Services.IPatientManagementService PmService
        {
            get { return _pmService; }
        }

        /// <summary>
        /// Gets the Schein Managemnt service.
        /// </summary>
        /// <value>The Schein Managemnt service.</value>
        public Dorrezo.Evlerio.Client.Services.IScheinManagementService SmService
        {
            get { return _smService; }
        }
        /// <summary>
        /// Gets the UI service.
        /// </summary>
        /// <value>The UI service.</value>
        public Dorrezo.Evlerio.Client.Services.IUIService UiService
        {
            get { return _uiService; }
        }

        /// <summary>
        /// Gets the user managemnt service.
        /// </summary>
        /// <value>The user managemnt service.</value>
        public Dorrezo.Evlerio.Client.Services.IUserManagementService UmService
        {
            get { return _umService; }
        }

        public void LoadData()
        {
            // With no patient, the lists keep their previous contents, which are empty on a new
            // controller.
            if (_Patient != null)
            {
                _AllKVKs = PmService.GetAllKvkByPatientID(_Patient.PatientID, true, AppRuntime.MainWindow);
                // Loads both current and historical Scheine, so the view shows billing vouchers
                // from all periods.
                _AllScheine = SmService.GetScheineByPatientID(_Patient.PatientID, false, ScheinDataToLoad.Current | ScheinDataToLoad.History);
            }
        }

        /// <summary>
        /// Shows the insurance card view, if not opened.
        /// </summary>
        internal void OpenInsuranceCardView()
        {
            // Without the patient record service, the view opens for whatever patient was set
            // earlier.
            if (_phrService != null)
                _Patient = _phrService.CurrentPatient;

            IChildWindow activeWindow = Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow;
            if (activeWindow != null)
            {
                // search in active window
                foreach (KeyValuePair<string, SubView> kvp in Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.Views)
                {
                    SubView sw = kvp.Value;
                    if (sw is InsuranceCardView)
                    {
                        if (_Patient != null)
                            if (sw.Key == string.Format("{0}{1}", typeof(InsuranceCardView).FullName, _Patient.PatientID))
                            {
                                _InsuranceCardView = sw as InsuranceCardView;
                                Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(sw.Key);

                                return;
                            }
                    }
                }

                // Reached only when no view for this patient is open in the active window. Any
                // earlier view is dropped so CreateSubViewInstance builds one for this patient.
                if (_Patient == null) return;
                _InsuranceCardView = null;
                _InsuranceCardView = CreateSubViewInstance();
                if (_InsuranceCardView == null) return;

                // Layout is suspended while the view is added and titled, so it is laid out once
                // on ResumeLayout.
                _InsuranceCardView.SuspendLayout();
                // _Patient was checked for null above.
                activeWindow.AddSubView(string.Format("{0}{1}", typeof(InsuranceCardView).FullName, _Patient.PatientID), _InsuranceCardView, SR.InsuranceCardView_Title);
                _InsuranceCardView.ResumeLayout();

                activeWindow.ActivateSubView(_InsuranceCardView.Key);
            }
        }

        private InsuranceCardView CreateSubViewInstance()
        {
            // Builds the view only once per controller; later calls return the cached instance and
            // do not load data again.
            if (_InsuranceCardView == null)
            {
                // Data is loaded before the view is built, because the view reads AllKVKs and
                // AllScheine through this controller when FillView runs.
                LoadData();
                _InsuranceCardView = new InsuranceCardView(this);
                _InsuranceCardView.FillView();
            }
            return _InsuranceCardView;
        }

        internal void CloseInsuranceCardView(object sender, CommandEventArgs e)
        {
            // This may build and fill a view just so it has a key to remove; RemoveSubView always
            // acts on the active child window, which need not be the window the view was added to.
            CreateSubViewInstance();
            if (_InsuranceCardView != null)
            {
                Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_InsuranceCardView.Key);
            }
        }

        /// <summary>
        /// Needs _Patient and _InsuranceCardView to be set, that is, the view must have been opened
        /// first, or a NullReferenceException follows.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem doc = null;

            doc = new CentralPrintItem();

            // The current user is cast to Party; a user object of any other type throws
            // InvalidCastException.
            doc.UserID = ((Party)World.Instance.CurrentUser).ID;
            doc.ServiceGUID = _pmService.ServiceID.ToString();
            doc.DocumentID = _Patient.PatientID;
            doc.DocumentName = _InsuranceCardView.Name;
            doc.DocumentType = _InsuranceCardView.ToString();
            // Uses the cost center selected at the moment of printing, not the one that was
            // selected when the view opened.
            doc.CostCenterID = _umService.GetSelectedCostCenter().ID;
            doc.DocumentTypeCaption = SR.InsuranceCardView_Title;
            doc.PatientID = _Patient.PatientID;

            return doc;
        }

        /// <summary>
        /// Reloads the data for the given print descriptor.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        /// <param name="showPreview">if set to <c>true</c> [show preview].</param>
        /// <param name="showSettings">if set to <c>true</c> [show settings].</param>
        internal IPrintDocumentDescriptor PrintInsuranceCardView(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            long ID = descriptor.DocumentID;

            LoadData();

            return descriptor;
        }

        /// <summary>
        /// Prints the Ins. card.
        /// </summary>
        internal void PrintPhrLabSlip(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor doc = CreateCentralPrintdocument();
            PrintInsuranceCardView(doc, false, false);
        }

        /// <summary>
        /// Prints a preview of the Ins. card.
        /// </summary>
        internal void PrintPreviewPhrLabSlip(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor doc = CreateCentralPrintdocument();
            doc.DocumentVersion = "1.0";
            PrintInsuranceCardView(doc, true, false);
        }

        /// <summary>
        /// Opens the print settings dialog of the Ins. card.
        /// </summary>
        internal void PrintSettingsPhrLabSlip(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor doc = CreateCentralPrintdocument();
            PrintInsuranceCardView(doc, false, true);
        }

        /// <summary>
        /// Puts the ins. card into the central print queue.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        internal void PrintPhrLabSlip2CentralPrint(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor doc = CreateCentralPrintdocument();

            if (doc == null) 
                throw new ArgumentNullException("NULL");

            // The print service is disposed when this block ends, so a fresh instance is fetched
            // on each call.
            using (IPrintService service = ServiceManager.GetService<IPrintService>())
            {
                if (service == null)
                {
                    throw new Exception("print service not found.");
                }

                service.Put2CentralPrint(doc);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Only references are dropped; the view itself is neither removed nor disposed here. The
        /// UI service reference is left in place.
        /// </summary>
        public void Dispose()
        {
            _InsuranceCardView = null;
            _AllKVKs = null;
            _Patient = null;
            _AllScheine = null;

            _phrService = null;
            _pmService = null;
            _smService = null;
            _umService = null;
        }

        #endregion

        /// <summary>
        /// Sorts dates in descending order by negating the default comparison, so the newest date
        /// comes first.
        /// </summary>
        public class DescendedDateComparer : IComparer<DateTime>
        {
            /// <summary>
            /// Compares the specified x.
            /// </summary>
            /// <param name="x">The x.</param>
            /// <param name="y">The y.</param>
            /// <returns></returns>
            public int Compare(DateTime x, DateTime y)
            {
                int result = Comparer<DateTime>.Default.Compare(x, y);
                // Negating is fine here because the default DateTime comparer returns -1, 0 or 1,
                // so the result cannot overflow.
                return 0 - result;
            }
        }
    }
}
