/*
 * Shows, reloads and prints one patient's lab results in a sub view of the active child window.
 * OpenPhrLabSlipView takes the current patient and either reuses an existing view or lets
 * CreateSubViewInstance set the date range, load data and build a new view. LoadLabSlipData asks
 * the lab service for the patient's orders and groups every result by test ident and date into the
 * shared fields that the view and the printout consume. The print handlers build a descriptor from
 * _Patient and _PhrLabSlipView, so a view must have been opened first. PrintPhrLabSlip reloads the
 * data, renders a PDF and then previews it or prints it.
 */
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Lab.Phr
{
    /// <summary>
    /// Keeps one patient's state (patient, date range, grouped results, view). The data is exposed
    /// through internal properties, and the view receives this controller in its constructor.
    /// </summary>
    internal class PhrLabSlipController : IDisposable
    {
        #region Fields

        #region Patient Record Services

        /// <summary>
        /// Services and helpers are resolved once, when the controller is constructed, and are
        /// shared by every method below.
        /// </summary>
        private IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();

        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        #endregion
        #region Helpers | Services

        private LabHelper _LabHelper = LabHelper.GetInstance();

        private ILabService _LabService = ServiceManager.GetService<ILabService>();
        #endregion

        private Beo.PatientManagement.Patient _Patient;

        private LabSlipData _Data;

        /// <summary>
        /// The outer key is a sort prefix followed by the test ident, and the outer list is ordered
        /// by that string. Each inner list holds at most one finding/result pair per date, newest
        /// date first.
        /// </summary>
        private SortedList<string, SortedList<DateTime, KeyValuePair<Finding, Result>>> _SortedFindingdataListByDate;
        /// <summary>
        /// Distinct order dates, compared with their time part; sorted newest first at the end of
        /// LoadLabSlipData.
        /// </summary>
        private List<DateTime> _Dates;
        /// <summary>
        /// Distinct column dates: either order dates or finding dates, depending on the
        /// SortByOrderDate setting.
        /// </summary>
        private List<DateTime> _findingsDates;
        private PhrLabSlipView _PhrLabSlipView;

        #endregion

        internal LabSlipData Data
        {
            get { return _Data; }
        }
        internal SortedList<string, SortedList<DateTime, KeyValuePair<Finding, Result>>> SortedFindingdataListByDate
        {
            get { return _SortedFindingdataListByDate; }
        }
        internal List<DateTime> Dates
        {
            get { return _Dates; }
        }
        internal List<DateTime> FindingsDates
        {
            get { return _findingsDates; }
        }
        /// <summary>
        /// LoadLabSlipData uses only the date parts of From and Until. Because both are settable, a
        /// caller can change the range and reload.
        /// </summary>
        internal DateTime From { get; set; }
        internal DateTime Until { get; set; }

        #region Methods

        #region SubView Actions


        /// <summary>
        /// Returns without doing anything when there is no active child window or no current
        /// patient. Otherwise it activates the patient's existing view, or creates, adds and
        /// activates a new one.
        /// </summary>
        internal void OpenPhrLabSlipView()
        {
            IChildWindow iCWindow = AppRuntime.LayoutManager.ActiveChildWindow;

            if (iCWindow != null)
            {
                if (_phrService != null)
                {
                    _Patient = _phrService.CurrentPatient;
                }
                // If _phrService is null, _Patient keeps whatever an earlier call stored.
                if (_Patient == null) return;

                foreach (System.Collections.Generic.KeyValuePair<string, SubView> kvp in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                {
                    SubView sv = kvp.Value;
                    // The view key is built from the patient ID, so each patient has at most one
                    // lab slip view in the active window.
                    if (sv is PhrLabSlipView && sv.Key == _LabHelper.GetUniqueViewKey(LabHelper.ViewKind.PhrLabSlipView, _Patient.PatientID))
                    {
                        _PhrLabSlipView = sv as PhrLabSlipView;
                        AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(sv.Key);
                        return;
                    }
                }

                // If an earlier view instance is still held, CreateSubViewInstance returns it
                // without reloading. It returns null only when loading yields no data, and in that
                // case no view is added.
                _PhrLabSlipView = CreateSubViewInstance();
                if (_PhrLabSlipView == null)
                {
                    return;
                }

                // Layout is suspended while the view is added and titled, then resumed before
                // activation.
                _PhrLabSlipView.SuspendLayout();
                iCWindow.AddSubView(_LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.PhrLabSlipView, _Patient.PatientID)
            , _PhrLabSlipView
            , SR.LabSlip_DocumentTitle);
                _PhrLabSlipView.ResumeLayout();
                iCWindow.ActivateSubView(_PhrLabSlipView.Key);
            }
        }

        /// <summary>
        /// Lazily builds the view. From is today at midnight minus LastXMonth months: on the 15th
        /// with the default 6, that is the 15th six months earlier at 00:00. Until is today at
        /// 23:59:59. The data is loaded before the view is constructed, and FillGrid runs right
        /// after construction.
        /// </summary>
        private PhrLabSlipView CreateSubViewInstance()
        {
            if (_PhrLabSlipView == null)
            {
                From = DateTime.Today.AddMonths(-GetNumberOfMonths());
                Until = DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);
                LoadLabSlipData();
                if (_Data == null)
                {
                    return null;
                }

                _PhrLabSlipView = new PhrLabSlipView(this);
                _PhrLabSlipView.FillGrid();
            }
            return _PhrLabSlipView;
        }

        /// <summary>
        /// Requests the lab slip for the selected cost center, patient and range. It then reads the
        /// test ident ordering from configuration and rebuilds the grouped results and both date
        /// lists.
        /// </summary>
        internal void LoadLabSlipData()
        {
            LabSlipRequest labSlipRq = new LabSlipRequest();
            labSlipRq.CostCenterId = _umService.GetSelectedCostCenter().ID;
            labSlipRq.PatientId = _Patient.PatientID;
            labSlipRq.From = From.Date;
            // Until is widened to 23:59:59 of its day, whatever its time part.
            labSlipRq.Until = Until.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

            // Request Data
            _Data = _LabService.LoadLabSlip(labSlipRq);
            // When the service returns null, the grouped results and date lists keep their
            // previous contents.
            if (_Data == null)
            {
                return;
            }

            List<TestIdent> testIdents = new List<TestIdent>();
            // Settings come from System/LabManagement. A missing container raises
            // ArgumentNullException.
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath("System/LabManagement/")), false) as Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer;
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            // TestIdents holds one entry per line, split on Environment.NewLine. The first six
            // characters are parsed as the sort order and the rest is the short ident: "000010HB"
            // gives SortOrder 10 and Short "HB". A line shorter than six characters, or one
            // without a numeric prefix, makes Substring or long.Parse throw.
            string tmpTestIdents = pc.GetString(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("TestIdents"), string.Empty);
            // When true, every result is placed under its order date instead of its finding date.
            bool sort = pc.GetBoolean(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("SortByOrderDate"), false);
            if (!string.IsNullOrEmpty(tmpTestIdents))
            {
                foreach (string tstIdentstring in tmpTestIdents.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    TestIdent tst = new TestIdent();
                    tst.SortOrder = long.Parse(tstIdentstring.Substring(0, 6));
                    tst.Short = tstIdentstring.Substring(6);
                    testIdents.Add(tst);
                }
            }

            // All three collections are replaced on every successful load, so a reload never mixes
            // in old entries.
            _SortedFindingdataListByDate = new SortedList<string, SortedList<DateTime, KeyValuePair<Finding, Result>>>();
            _Dates = new List<DateTime>();
            _findingsDates = new List<DateTime>();
            foreach (Order order in _Data.Orders)
            {
                if (!_Dates.Contains(order.OrderDate))
                {
                    _Dates.Add(order.OrderDate);
                }

                foreach (Finding finding in order.FindingList)
                {
                    // A DateTime with its time part, so two findings on the same day at different
                    // times form separate columns.
                    DateTime findingDateTime = new DateTime();
                    if (sort)
                        findingDateTime = order.OrderDate;
                    else
                        findingDateTime = finding.FindingDateAsDate;
                    if (!_findingsDates.Contains(findingDateTime))
                    {
                        _findingsDates.Add(findingDateTime);
                    }

                    foreach (Result result in finding.Results)
                    {
                        // Idents not listed in TestIdents get the HighestNumberFormatted prefix.
                        // The match against Short is an exact string comparison.
                        string testIdetToSort = TestIdent.HighestNumberFormatted;
                        TestIdent ident = testIdents.Find(p => p.Short.Equals(result.TestIdent));
                        if (ident != null)
                        {
                            testIdetToSort = ident.SortOrderFormatted;
                        }

                        KeyValuePair<Finding, Result> findingWithResult = new KeyValuePair<Finding, Result>(finding, result);
                        // The composite key keeps idents with different prefixes apart and gives
                        // the outer list its order.
                        if (!_SortedFindingdataListByDate.ContainsKey(testIdetToSort + result.TestIdent))
                        {
                            // The first result for this key starts a new inner list with the
                            // descending comparer, so the newest dates come first.
                            SortedList<DateTime, KeyValuePair<Finding, Result>> sortedByFindingData = new SortedList<DateTime, KeyValuePair<Finding, Result>>(new PhrLabSlipController.DescendedDateComparer());
                            sortedByFindingData.Add(findingDateTime, findingWithResult);
                            _SortedFindingdataListByDate.Add(testIdetToSort + result.TestIdent, sortedByFindingData);
                        }
                        else
                        {
                            SortedList<DateTime, KeyValuePair<Finding, Result>> sortedByFindingData = _SortedFindingdataListByDate.Values[_SortedFindingdataListByDate.IndexOfKey(testIdetToSort + result.TestIdent)];
                            // A date not yet present for this key is simply added.
                            if (!sortedByFindingData.ContainsKey(findingDateTime))
                            {
                                sortedByFindingData.Add(findingDateTime, findingWithResult);
                            }
                            else
                            {
                                // On a date collision, the finding already stored under that date
                                // decides whether the new result replaces the stored one.
                                KeyValuePair<Finding, Result> oldFindingWithResult = sortedByFindingData[findingDateTime];
                                // A result with an empty ResultValue never replaces anything. An
                                // emergency finding replaces a stored non-emergency one. A
                                // non-emergency finding replaces only a stored non-emergency one.
                                // A stored emergency finding is therefore never replaced. Among
                                // findings of the same type, the one met later in the order and
                                // finding loops wins.
                                if (finding.FindingType.Equals(FindingType.OrderRelatedEmergency))
                                {
                                    if (!oldFindingWithResult.Key.FindingType.Equals(FindingType.OrderRelatedEmergency))
                                    {
                                        if (!string.IsNullOrEmpty(result.ResultValue))
                                        {
                                            sortedByFindingData.Remove(findingDateTime);
                                            sortedByFindingData.Add(findingDateTime, findingWithResult);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!finding.FindingType.Equals(FindingType.OrderRelatedEmergency))
                                    {
                                        if (!oldFindingWithResult.Key.FindingType.Equals(FindingType.OrderRelatedEmergency))
                                        {
                                            if (!string.IsNullOrEmpty(result.ResultValue))
                                            {
                                                sortedByFindingData.Remove(findingDateTime);
                                                sortedByFindingData.Add(findingDateTime, findingWithResult);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Both lists are sorted newest first with the same comparer used for the inner lists.
            _Dates.Sort(new PhrLabSlipController.DescendedDateComparer());
            _findingsDates.Sort(new PhrLabSlipController.DescendedDateComparer());
        }

        /// <summary>
        /// Reads LastXMonth, with a default of 6, which sets how far back From reaches when a view
        /// is first created.
        /// </summary>
        internal int GetNumberOfMonths()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("System/LabManagement/"), false).GetInt32("LastXMonth", 6);
        }

        /// <summary>
        /// Gets the held view through CreateSubViewInstance and removes it from the active window
        /// by its key. The controller keeps its reference to the view afterwards.
        /// </summary>
        internal void ClosePhrLabSlipView(object sender, CommandEventArgs e)
        {
            CreateSubViewInstance();
            if (_PhrLabSlipView != null)
            {

                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_PhrLabSlipView.Key);
            }
        }


        /// <summary>
        /// Reads _Patient and _PhrLabSlipView, so both must be set by OpenPhrLabSlipView first.
        /// DocumentID and PatientID both carry the patient ID.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            var descriptor = new CentralPrintItem()
            {
                UserID = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                ServiceGUID = _LabService.ServiceID.ToString(),
                DocumentID = _Patient.PatientID,
                DocumentName = _PhrLabSlipView.Name,
                DocumentType = _PhrLabSlipView.ToString(),
                CostCenterID = _umService.GetSelectedCostCenter().ID,
                DocumentTypeCaption = SR.LabSlip_DocumentTitle,
                PatientID = _Patient.PatientID
            };
            return descriptor;
        }
        #endregion

        #region PRINT

        /// <summary>
        /// Handle the Command Print
        /// </summary>
        internal IPrintDocumentDescriptor PrintPhrLabSlip(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            string patientID = descriptor.DocumentID.ToString();

            // Reloads with the current From and Until for _Patient, so the printout reflects fresh
            // data. Exceptions from loading occur before the try block and reach the caller.
            LoadLabSlipData();

            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath("System/LabManagement/")), false) as Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer;
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            // The DontPrintColorRed flag, default false, is handed to the print data along with
            // the grouped results and the finding dates.
            bool dontPrintColorRed = pc.GetBoolean(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey("DontPrintColorRed"), false);
            PhrLabSlipPrint phrLabSlipPrint = new PhrLabSlipPrint();
            phrLabSlipPrint.CreatePrintingData(_Patient, _SortedFindingdataListByDate, _findingsDates, From, Until, dontPrintColorRed);

            try
            {
                // The PDF is written to a fixed file name in the temp directory, overwriting the
                // file from any earlier print.
                byte[] pdfFile = phrLabSlipPrint.Print();
                string tempPath = Path.GetTempPath();
                string newTempFileName = Path.Combine(tempPath, "Laborblatt.pdf");
                File.WriteAllBytes(newTempFileName, pdfFile);

                Dorrezo.Evlerio.Client.Services.IPdfHandlingService ser = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPdfHandlingService>();

                // The print service is disposed after use. A missing service throws, which the
                // catch below turns into a failed result and an error dialog.
                using (var printService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                {
                    if (printService == null)
                    { throw new Exception("print service not found."); }
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult settings = printService.CreatePrintSettings(descriptor);
                    // Preview opens the PDF in a viewer and counts as printed, without checking
                    // IsPrintingAllowed.
                    if (showPreview)
                    {
                        ser.ShowPDFInAnyViewer(newTempFileName, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {

                        // The settings dialog result replaces the default settings. When printing
                        // is not allowed, SuccessfulPrinted is left as it was.
                        if (showSettings)
                        {
                            settings = printService.ShowPrintSettings(descriptor);
                        }
                        if (settings.IsPrintingAllowed)
                        {
                            ser.Print(newTempFileName, settings.PrintingSettings.ProfilePrinterSettings, settings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in rendering, writing the file or printing marks the descriptor as
                // failed and shows SR.PrintError instead of propagating.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }


        internal void PrintPhrLabSlip(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            // A direct print uses the default settings, with no preview and no dialog.
            PrintPhrLabSlip(descriptor, false, false);
        }
        /// <summary>
        /// Handle the command print preview
        /// </summary>
        internal void PrintPreviewPhrLabSlip(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            // Only the preview path sets DocumentVersion before printing.
            descriptor.DocumentVersion = "1.0";
            PrintPhrLabSlip(descriptor, true, false);
        }
        /// <summary>
        /// Handle the command showsettings
        /// </summary>
        internal void PrintSettingsPhrLabSlip(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            // Prints only after the user has confirmed the settings dialog.
            PrintPhrLabSlip(descriptor, false, true);
        }
        /// <summary>
        /// Handle the command print to centralprint
        /// </summary>
        internal void PrintPhrLabSlip2CentralPrint(object sender, CommandEventArgs e)
        {
            // Hands the descriptor to central print without rendering a PDF here. There is no try
            // block, so a missing print service throws to the caller.
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            if (descriptor == null)
            { throw new ArgumentNullException("NULL"); }
            using (var printService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
            {
                if (printService == null)
                { throw new Exception("print service not found."); }
                printService.Put2CentralPrint(descriptor);
            }
            return;
        }        
        #endregion

        internal void SetFocusToGrid()
        {
            // No view exists when LoadLabSlipData returned no data.
            if (this._PhrLabSlipView != null)
            {
                this._PhrLabSlipView.SetFocusToGrid();
            }
        }

        /// <summary>
        /// Only clears references. The view stays in its window and the services are not disposed;
        /// further calls on this controller would hit null fields.
        /// </summary>
        public void Dispose()
        {
            _PhrLabSlipView = null;
            _Data = null;
            _Patient = null;
            _LabHelper = null;
            _LabService = null;
            _phrService = null;
            _umService = null;
        }
        #endregion

        /// <summary>
        /// Compares <see cref="DateTime">dates</see> descended. Thus the newest date is
        /// compared "smaller" than the oldest date.
        /// </summary>
        public class DescendedDateComparer : IComparer<DateTime>
        {
            /// <summary>
            /// Negates the default comparison. For x earlier than y, the default gives -1, so this
            /// returns 1, which makes sorted collections put later dates first.
            /// </summary>
            public int Compare(DateTime x, DateTime y)
            {
                int result = Comparer<DateTime>.Default.Compare(x, y);
                return 0 - result;
            }
        }
    }
}
