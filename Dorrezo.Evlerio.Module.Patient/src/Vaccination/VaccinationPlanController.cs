/*
 * Opens, closes and prints a vaccination plan sub view for one patient inside the active child
 * window. OpenVaccinationPlanView reads the current patient from the patient record service. It
 * either reuses a sub view whose key is the view type's full name followed by the patient ID, or
 * builds one through CreateSubViewInstance, which loads the plan with LoadData before it
 * constructs the view and fills its grid. Printing renders the plan to a PDF in the temp folder,
 * then previews it or prints it according to the print service's settings. A separate handler
 * passes a descriptor to central printing. The patient, plan data and view are shared fields, so
 * OpenVaccinationPlanView must run first to set the patient that later calls depend on.
 */
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Vaccination;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.Common;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    /// <summary>
    /// Holds the current patient, the computed plan entries and the view for one controller
    /// instance. Dispose only drops these references.
    /// </summary>
    class VaccinationPlanController : IDisposable
    {
        #region Variablen

        /// <summary>
        /// Both services are resolved once, when the controller is constructed.
        /// OpenVaccinationPlanView leaves the patient unchanged if the record service is null.
        /// </summary>
        private IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        private List<VaccinationPlanEntry> _Data;
        /// <summary>
        /// Created on the first LoadData call and reused for every later load.
        /// </summary>
        private VaccinationCalendar _Calendar;
        private VaccinationPlanView _VaccinationPlanView;
        /// <summary>
        /// Plan entries from the most recent LoadData call. The value is null when the patient has
        /// no birth date.
        /// </summary>
        internal List<VaccinationPlanEntry> Data
        {
            get { return _Data; }
        }
        internal DateTime From { get; set; }
        internal DateTime Until { get; set; }
        #endregion

        #region public Methods

        /// <summary>
        /// Returns without doing anything if there is no active child window or no current patient.
        /// The sub view key includes the patient ID. If a plan view for the same patient is already
        /// present, that view is activated and no second view is added. For patient 42 the key is
        /// the view type's full name followed by 42.
        /// </summary>
        internal void OpenVaccinationPlanView()
        {

            IChildWindow childWindow = Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow;

            if (childWindow != null)
            {
                if (_phrService != null)
                    _Patient = _phrService.CurrentPatient;
                if (_Patient == null) return;

                foreach (KeyValuePair<string, SubView> item in Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.Views)
                {
                    SubView subView = item.Value;
                    if (subView is VaccinationPlanView)
                    {
                        if (subView.Key == string.Format("{0}{1}", (typeof(VaccinationPlanView)).FullName, _Patient.PatientID))
                        {
                            // The found view is remembered so that later print and focus calls act
                            // on it.
                            _VaccinationPlanView = subView as VaccinationPlanView;
                            Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(subView.Key);
                            return;
                        }
                    }
                }

                // The result is null when the patient has no birth date, and in that case no view
                // is added.
                _VaccinationPlanView = CreateSubViewInstance();
                if (_VaccinationPlanView == null)
                    return;
                // Layout is suspended while the view is added to the window and resumed once it
                // has been added.
                _VaccinationPlanView.SuspendLayout();
                childWindow.AddSubView(string.Format("{0}{1}", (typeof(VaccinationPlanView)).FullName, _Patient.PatientID), _VaccinationPlanView, SR.VaccinationPlanView_Caption);
                _VaccinationPlanView.ResumeLayout();
                childWindow.ActivateSubView(_VaccinationPlanView.Key);
            }
        }

        /// <summary>
        /// Builds the view at most once per controller. If a view is already held, it is returned
        /// as it is and no data is reloaded.
        /// </summary>
        private VaccinationPlanView CreateSubViewInstance()
        {
            if (_VaccinationPlanView == null)
            {
                LoadData();
                if (_Data == null)
                {
                    return null;
                }
                _VaccinationPlanView = new VaccinationPlanView(this);
                _VaccinationPlanView.FillGrid();
            }
            return _VaccinationPlanView;
        }

        /// <summary>
        /// Requires _Patient to be set. The plan is computed from the birth date up to today.
        /// Without a birth date, _Data becomes null, which makes CreateSubViewInstance return null.
        /// </summary>
        internal void LoadData()
        {
            if (_Calendar == null)
                _Calendar = new VaccinationCalendar();
            if (_Patient.BirthDayAsDateTime.HasValue)
                _Data = _Calendar.GetPlan(_Patient.BirthDayAsDateTime.Value, DateTime.Today);
            else
                _Data = null;
        } 

        /// <summary>
        /// Reads a month count stored in the property service under the current user and a path
        /// built from the workstation name. When nothing is stored, 1000 is returned.
        /// </summary>
        internal int GetNumberOfMonths()
        {
            IPropertyContainer property = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/VaccinationPlanView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            return property.GetInt32("LastXMonth", 1000);
        }

        /// <summary>
        /// A negative value is stored as 1000, the same fallback that GetNumberOfMonths uses, so
        /// storing -1 and leaving the setting unset read back alike.
        /// </summary>
        internal void SetNumberOfMonths(int month)
        {
            if (month < 0)
                month = 1000;

            IPropertyContainer property = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath("/VaccinationPlanView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            property.SetInt32("LastXMonth", month);
            AppRuntime.PropertyService.SaveProperties(property);
        }

        /// <summary>
        /// CreateSubViewInstance returns the held view, or builds one if none exists, and the view
        /// is then removed from the active child window by its key.
        /// </summary>
        internal void CloseVaccinationPlanView(object sender, CommandEventArgs e)
        {
            CreateSubViewInstance();
            if (_VaccinationPlanView != null)
            {
                Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_VaccinationPlanView.Key);
            }
        }

        /// <summary>
        /// Fills a central print item with the current user, the selected cost center and the
        /// current patient, and stores the fixed GUID as the service identifier. Needs _Patient and
        /// _VaccinationPlanView to be set.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem centralPrintItem = null;

            // create the CentralPrintItem
            centralPrintItem = new CentralPrintItem();
            centralPrintItem.UserID = ((Party)World.Instance.CurrentUser).ID;
            centralPrintItem.ServiceGUID = new System.Guid("CC95FB41-96E9-4D9B-8B35-F9D9498E3EC4").ToString();
            centralPrintItem.DocumentID = _Patient.PatientID;
            centralPrintItem.DocumentName = _VaccinationPlanView.Name;
            centralPrintItem.DocumentType = _VaccinationPlanView.ToString();
            centralPrintItem.CostCenterID = _umService.GetSelectedCostCenter().ID;
            centralPrintItem.DocumentTypeCaption = SR.VaccinationPlanView_Caption;
            centralPrintItem.PatientID = _Patient.PatientID;
            return centralPrintItem;
        }

        /// <summary>
        /// Reloads the plan before printing, so the output reflects today's date. With showPreview
        /// set, the PDF opens in a viewer and is marked as printed without checking
        /// IsPrintingAllowed. Otherwise the print settings decide whether the PDF is printed; they
        /// are shown to the user first when showSettings is set. Any exception, including a missing
        /// print service, sets SuccessfulPrinted to false and shows an error message. The
        /// descriptor passed in is returned.
        /// </summary>
        internal IPrintDocumentDescriptor PrintVaccinationCalendar(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            long itemId = descriptor.DocumentID;
            LoadData();

            VaccinationPlanPrint print = new VaccinationPlanPrint();
            print.CreatePrintingData(_Patient, _Data);
            try
            {
                byte[] pdfTemplate = print.Print();
                // The PDF is written under a fixed file name in the temp folder, so each print
                // overwrites the file from the previous one.
                string tempFile = Path.Combine(Path.GetTempPath(), "Impfplan.pdf");
                File.WriteAllBytes(tempFile, pdfTemplate);


                IPdfHandlingService pdfService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPdfHandlingService>();

                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                {
                    if (printService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Default settings for the descriptor. They are replaced below when the user
                    // is shown the settings dialog.
                    ProfileSettingsResult psr = printService.CreatePrintSettings(descriptor);

                    if (showPreview)
                    {
                        pdfService.ShowPDFInAnyViewer(tempFile, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            psr = printService.ShowPrintSettings(descriptor);
                        }

                        if (psr.IsPrintingAllowed)
                        {
                            pdfService.Print(tempFile, psr.PrintingSettings.ProfilePrinterSettings, psr.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }

                }
            }
            catch (Exception)
            {
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        /// <summary>
        /// Prints directly with the default settings, with no preview and no dialog.
        /// </summary>
        internal void PrintVaccinationCalendar(object sender, CommandEventArgs e)
        {

            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            PrintVaccinationCalendar(descriptor, false, false);
        }

        /// <summary>
        /// Sets the descriptor's document version to 1.0 before opening the PDF in a viewer.
        /// </summary>
        internal void PrintPreviewVaccinationCalendar(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            descriptor.DocumentVersion = "1.0";
            PrintVaccinationCalendar(descriptor, true, false);
        }

        /// <summary>
        /// Shows the print settings dialog first, and prints only if those settings allow printing.
        /// </summary>
        internal void PrintSettingsVaccinationCalendar(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            PrintVaccinationCalendar(descriptor, false, true);
        }

        /// <summary>
        /// Hands the descriptor to the print service's central print queue without rendering a PDF
        /// here. A missing print service raises an exception to the caller.
        /// </summary>
        internal void PrintVaccinationCalendar2CentralPrint(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            if (descriptor == null)
                throw new ArgumentNullException("NULL");

            using (IPrintService printService = ServiceManager.GetService<IPrintService>())
            {
                if (printService == null)
                {
                    throw new Exception("print service not found.");
                }

                printService.Put2CentralPrint(descriptor);
            }
        }

        /// <summary>
        /// Requires a view to have been created or found by OpenVaccinationPlanView.
        /// </summary>
        internal void SetFocusToGrid()
        {
            _VaccinationPlanView.SetFocusToGrid();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only clears references. No view is removed from the window or disposed here.
        /// </summary>
        public void Dispose()
        {
            _VaccinationPlanView = null;
            _Data = null;
            _Patient = null;
            _phrService = null;
            _umService = null;
        }

        #endregion

        /// <summary>
        /// Reverses the default DateTime order so that later dates sort first. Comparing a date in
        /// 2020 with one in 2021 gives a positive result, so the 2021 date comes first.
        /// </summary>
        public class DescendedDateComparer : IComparer<DateTime>
        {
            public int Compare(DateTime x, DateTime y)
            {
                int retval = Comparer<DateTime>.Default.Compare(x, y);
                return 0 - retval;
            }
        }
    }
}
