/*
 * Shows the details of one export search result under a result list: the Datenannahmestelle
 * choice, document dates, insurant data, validation error entries and the export folder. Callers
 * set ViewType, which decides which panels are visible. They call InitializeData to fix the export
 * type and folder, and then assign SearchResult, whose setter runs RefrehData to rebind and redraw
 * every panel. Validation errors are kept per documentation id in _ErrorItems across result
 * changes: SetValidationErrors fills that store and DisplayValidationErrors shows only the entries
 * that match the current result. Office choices from the combo box, the automatic/manual option
 * set or the search window are passed outward through the DatenstelleSelected event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Client.UI;
using System.ComponentModel;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using System.Globalization;
using System.IO;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    /// <summary>
    /// Component for displaying the result of a search.
    /// </summary>
    [ToolboxItem(false)]
    public partial class DataExportResultDetailControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Chosen view. SynchronizeControls reads it to pick the visible panels.
        /// SyncronizeDatenannahmestelleControls locks the office controls for ExportHistory, and
        /// RefrehData refreshes the folder box only for Export.
        /// </summary>
        DataExportViewType _ViewType;
        /// <summary>
        /// Starts as an empty result rather than null, so handlers that dereference _Result before
        /// the first SearchResult assignment find an object; the setter may later store null.
        /// </summary>
        DmpExportSearchResult _Result = new DmpExportSearchResult();
        /// <summary>
        /// Created lazily in SynchronizeControls the first time the search button becomes visible;
        /// while it stays null, clicking the search button does nothing.
        /// </summary>
        SearchDatenstelle _SearchDatenstelle;
        /// <summary>
        /// Error list entries keyed by DmpDocumentationId. SetValidationErrors fills it and only
        /// ClearValidationErrors empties it, so entries for several documentations survive while
        /// the user moves between results.
        /// </summary>
        SortedList<long, List<ListViewItem>> _ErrorItems = new SortedList<long, List<ListViewItem>>();
        /// <summary>
        /// Separate from the designer's toolTip1: this one carries the full text of shortened
        /// insurant labels and the health insurance names, while toolTip1 holds the office's
        /// KVCMailAddress.
        /// </summary>
        private ToolTip _ToolTip = new ToolTip();
        /// <summary>
        /// Selects the property key and default folder that GetExportFolder uses and the visibility
        /// of the office group; it is changed through InitializeData.
        /// </summary>
        private eMDExportType _ExportType = eMDExportType.DMP;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the class DataExportResultDetailControl.
        /// </summary>
        public DataExportResultDetailControl()
        {
            // Only builds the designer layout; no panel is hidden until ViewType is assigned, and
            // the folder box stays empty until InitializeData runs.
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Sets the view type of the emchanisme.
        /// </summary>
        public DataExportViewType ViewType
        {
            get
            {
                return _ViewType;
            }
            set
            {
                // Stored before the sync call, because SynchronizeControls reads _ViewType rather
                // than the incoming value.
                _ViewType = value;
                SynchronizeControls();
            }
        }

        /// <summary>
        /// Result of a search.
        /// </summary>
        [Browsable(false)]
        public DmpExportSearchResult SearchResult
        {
            get
            {
                return _Result;
            }
            set
            {
                // Null is accepted: RefrehData then disables the groups and blanks the labels.
                _Result = value;

                // The refresh is skipped in the designer, so no rebinding or property store access
                // happens at design time.
                if (!DesignMode)
                {
                    RefrehData();
                }
            }
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Shortcut for the DMP export type.
        /// </summary>
        public void InitializeData()
        {
            InitializeData(eMDExportType.DMP);
        }

        public void InitializeData(eMDExportType ExportType)
        {
            // Must run before the export folder is shown or chosen, because GetExportFolder and
            // BtnExportDirectory_Click read _ExportType.
            _ExportType = ExportType;
            // GetExportFolder also creates the folder on disk when it is missing, so this line can
            // touch the file system.
            tbFolder.Text = GetExportFolder();
            // HKS hides the whole office group and DMP shows it; any other type leaves its
            // visibility as it was.
            if (_ExportType == eMDExportType.HKS)
            {
                gbDatenannahmestelle.Visible = false;
            }
            else if (_ExportType == eMDExportType.DMP)
            {
                gbDatenannahmestelle.Visible = true;
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Datenstelle von Kombobox ausgewählt
        /// </summary>
        public event DatenstelleSelectedEventHandler DatenstelleSelected;
        /// <summary>
        /// Datenstelle von Kombobox ausgewählt
        /// </summary>
        /// <param name="sender">Sender des Events</param>
        /// <param name="e">Zusätzliche Event-Info</param>
        public delegate void DatenstelleSelectedEventHandler(object sender, DatenstelleSelectedEventArgs e);

        /// <summary>
        /// isUserChoice is true when the office came from the combo box or the search window, and
        /// false when the user switched back to automatic selection.
        /// </summary>
        private void RaiseDatenstelleSelected(DmpDatenannahmestelle da, bool isUserChoice)
        {
            if (DatenstelleSelected != null)
            {
                DatenstelleSelected(this, new DatenstelleSelectedEventArgs(da, isUserChoice));
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Synchronizes the mechanisme controls
        /// </summary>
        private void SynchronizeControls()
        {
            // Every optional part is hidden first, so each view type only lists what it shows;
            // Expectant and any type without a case end with all of them hidden.
            panelFolder.Visible = false;
            gbKvkInformation.Visible = false;
            btnDASSearch.Visible = false;
            panelNextDocDate.Visible = false;
            gbErrorInfo.Visible = false;
            switch (_ViewType)
            {
                case DataExportViewType.Export:
                    panelFolder.Visible = true;
                    gbKvkInformation.Visible = true;
                    btnDASSearch.Visible = true;
                    gbErrorInfo.Visible = true;
                    panelNextDocDate.Visible = true;
                    break;
                case DataExportViewType.PatientSummary:
                    btnDASSearch.Visible = true;
                    gbErrorInfo.Visible = true;
                    panelNextDocDate.Visible = true;
                    break;
                case DataExportViewType.Expectant:

                    break;
                default:
                    break;
            }

            // The search helper and its handler subscription are created at most once, the first
            // time a view shows the search button. Later views without the button keep the
            // existing instance.
            if (btnDASSearch.Visible && _SearchDatenstelle == null)
            {
                _SearchDatenstelle = new SearchDatenstelle();

                _SearchDatenstelle.SearchFlyWindowResultValidated
                    += new EventHandler<DaSearchFlyWindowResultValidatedEventArgs>(SearchDatenstelle_SearchFlyWindowResultValidated);
            }
        }

        /// <summary>
        /// Synchronizes the DAS controls
        /// </summary>
        private void SyncronizeDatenannahmestelleControls()
        {
            if (_Result != null)
            {
                // Works on a fresh list, so a null collection becomes an empty list and the
                // binding is never attached to the result's own collection.
                List<DmpDatenannahmestelle> result = new List<DmpDatenannahmestelle>();

                if (_Result.DatenannahmestelleCollection != null)
                {
                    result.AddRange(_Result.DatenannahmestelleCollection);
                }

                // Setting null first detaches the previous list, so the combo box fully rebinds to
                // the new one.
                _bsDatenannahmestelle.DataSource = null;
                _bsDatenannahmestelle.DataSource = result;

                int count = result.Count;
                // The option set is editable only for a manually chosen office outside the export
                // history. The combo box opens only when there is a choice: 2 offices give an
                // enabled box, 1 or 0 a disabled one.
                _uosDatenannahmestelle.Enabled = _ViewType != DataExportViewType.ExportHistory && _Result.DatenannahmestelleManuallySelected;
                if (_ViewType == DataExportViewType.ExportHistory)
                {
                    cbDatenannahmestellen.Enabled = false;
                }
                else
                {
                    cbDatenannahmestellen.Enabled = count > 1;
                }

                // A manual choice takes precedence: the option set shows its second entry and the
                // combo text shows the stored name, even when that name is not in the bound list.
                if (_Result.DatenannahmestelleManuallySelected)
                {
                    // select manual
                    _uosDatenannahmestelle.CheckedIndex = 1;
                    cbDatenannahmestellen.Text = _Result.DatenannahmestelleName;
                }
                else
                {
                    // With exactly one office, that office is selected and the option set shows
                    // its first entry. The text prefers the stored name and falls back to the
                    // single office's Name.
                    if (count == 1)
                    {
                        // select automatic
                        if (cbDatenannahmestellen.Items.Count > 0)
                        {
                            // This programmatic selection fires
                            // CbDatenannahmestellen_SelectedIndexChanged, but that handler raises
                            // DatenstelleSelected only while the combo box has focus.
                            cbDatenannahmestellen.SelectedIndex = 0;

                        }
                        _uosDatenannahmestelle.CheckedIndex = 0;
                        cbDatenannahmestellen.Text = !string.IsNullOrEmpty(_Result.DatenannahmestelleName) ? _Result.DatenannahmestelleName : result[0].Name;
                    }
                    else
                    {
                        // no or more than one DAS was provided
                        if (!_Result.MoreThan1DasProvided && !string.IsNullOrEmpty(_Result.DatenannahmestelleName))
                        {
                            // da ist eine manuell gesetzte DAS, welche in der neuen provided
                            // liste nicht mehr vorkommt. trotzdem als automatic anzeigen
                            _uosDatenannahmestelle.CheckedIndex = 0;
                            cbDatenannahmestellen.Text = _Result.DatenannahmestelleName;
                        }
                        else
                        {
                            // select none
                            cbDatenannahmestellen.SelectedIndex = -1;
                            // Reached with 0 or 2 or more offices when the result reports more
                            // than one provided office or has no stored name: nothing is selected
                            // and the prompt text is shown.
                            _uosDatenannahmestelle.CheckedIndex = -1;
                            cbDatenannahmestellen.Text = SR.PleaseChoose;
                        }
                    }
                }
            }
            else
            {
                // Null result: unbind and blank all office controls, including the KV label and
                // its tooltip, and lock the option set.
                _bsDatenannahmestelle.DataSource = null;
                _ulDatenannahmestelleInfo.Text = "";
                toolTip1.SetToolTip(_ulDatenannahmestelleInfo, String.Empty);
                lblKVConnect.Visible = false;
                cbDatenannahmestellen.Text = "";
                _uosDatenannahmestelle.CheckedIndex = -1;
                _uosDatenannahmestelle.Enabled = false;
            }
        }

        /// <summary>
        /// Refreh the data
        /// </summary>
        private void RefrehData()
        {
            // Bound first, so _bsSearchResult.Current is the result that DisplayValidationErrors
            // later filters on.
            _bsSearchResult.DataSource = _Result;

            bool isValid = _Result != null;
            // Pixel width that insurant texts may take before SetLabelTextWithMaxLength shortens
            // them with an ellipsis.
            int maxWidth = 157;

            gbDatenannahmestelle.Enabled = isValid;
            gbDocumentationInformation.Enabled = isValid;
            gbErrorInfo.Enabled = isValid;
            lvErrorInfo.Visible = isValid;
            gbKvkInformation.Enabled = isValid;

            // Runs before the info label is filled, because the second branch below reads the
            // combo box selection that this call sets.
            SyncronizeDatenannahmestelleControls();

            // The tooltip and KV label are reset here and switched on again only when the chosen
            // office has a valid KVCMailAddress.
            toolTip1.SetToolTip(_ulDatenannahmestelleInfo, String.Empty);
            lblKVConnect.Visible = false;
            // For a valid result the info label tries, in order, a manual office object on the
            // result, then the combo box selection, then any named office on the result; if none
            // applies, the label keeps its previous text.
            if (isValid)
            {
                // Datenannahmestelle 
                if (_Result.DatenannahmestelleManuallySelected && _Result.Datenannahmestelle != null)
                {
                    _ulDatenannahmestelleInfo.Text = _Result.Datenannahmestelle.StampLines;
                    if (_Result.Datenannahmestelle.HasValidKVCMailAddress)
                    {
                        toolTip1.SetToolTip(_ulDatenannahmestelleInfo, _Result.Datenannahmestelle.KVCMailAddress);
                        lblKVConnect.Visible = true;
                    }
                }
                else if (cbDatenannahmestellen.SelectedItem != null && cbDatenannahmestellen.SelectedItem is DmpDatenannahmestelle)
                {
                    DmpDatenannahmestelle da = (DmpDatenannahmestelle)cbDatenannahmestellen.SelectedItem;
                    _ulDatenannahmestelleInfo.Text = da.StampLines;
                    if (da.HasValidKVCMailAddress)
                    {
                        toolTip1.SetToolTip(_ulDatenannahmestelleInfo, da.KVCMailAddress);
                        lblKVConnect.Visible = true;
                    }
                }
                else if (_Result.Datenannahmestelle != null && !string.IsNullOrEmpty(_Result.Datenannahmestelle.Name)) // Dieser Fall sollte nicht eintreten
                {
                    _ulDatenannahmestelleInfo.Text = _Result.Datenannahmestelle.StampLines;
                    if (_Result.Datenannahmestelle.HasValidKVCMailAddress)
                    {
                        toolTip1.SetToolTip(_ulDatenannahmestelleInfo, _Result.Datenannahmestelle.KVCMailAddress);
                        lblKVConnect.Visible = true;
                    }
                }

                // Document Information
                SetLabelText(lblExportDateOut, _Result.ExportedDate);
                SetLabelText(lblCreatDateOut, _Result.CreatedDate);
                SetLabelText(lblSignatureDateOut, _Result.SignatureDate);
                SetLabelText(lblNextDocDateOut, _Result.NextDocumentationDate);

                // Versicherten Information
                SetLabelTextWithMaxLength(lblAdmissionTypeOut, GetAdmissionType(_Result), maxWidth, true);
                SetLabelTextWithMaxLength(lblMembershipOut, GetInsurantTypeText(_Result), maxWidth, true);
                // Passes false so the helper never puts the shortened text's tooltip here.
                // SetInsuranceToolTip must stay after this call, because the helper clears the
                // tooltip when the text fits.
                SetLabelTextWithMaxLength(lblHealthInsuranceOut, _Result.HealthInsurance, maxWidth, false);
                SetInsuranceToolTip(lblHealthInsuranceOut, _Result);
                SetLabelTextWithMaxLength(lblVkNumberOut, _Result.MembershipID, maxWidth, true);
            }
            else
            {
                // Invalid result: blank every detail label; the date labels use the string
                // overload of SetLabelText.
                _ulDatenannahmestelleInfo.Text = "";
                SetLabelText(lblExportDateOut, String.Empty);
                SetLabelText(lblCreatDateOut, String.Empty);
                SetLabelText(lblSignatureDateOut, String.Empty);
                SetLabelText(lblNextDocDateOut, String.Empty);
                SetLabelTextWithMaxLength(lblAdmissionTypeOut, String.Empty, maxWidth, true);
                SetLabelTextWithMaxLength(lblMembershipOut, String.Empty, maxWidth, true);
                SetLabelTextWithMaxLength(lblHealthInsuranceOut, String.Empty, maxWidth, true);
                SetLabelTextWithMaxLength(lblVkNumberOut, String.Empty, maxWidth, true);
            }
            // Only the export view shows the folder panel, so only that view refreshes the folder
            // text.
            if (_ViewType == DataExportViewType.Export)
            {
                tbFolder.Text = GetExportFolder();
            }
        }

        /// <summary>
        /// Gets Admission type
        /// </summary>
        /// <param name="_Result">Export search result</param>
        /// <returns>Admission type</returns>
        private string GetAdmissionType(DmpExportSearchResult _Result)
        {
            StringBuilder sb = new StringBuilder();
            // Picks one of four texts. A read and approved card gives the read-date text with the
            // read date. No read date but an approval with an approval date gives the substitute
            // text with that date. No read date and no approval (or unknown) gives the manual
            // text. Anything else, such as a read date with approval false, gives the read-date
            // text with that date or the empty-date text.
            if (_Result.InsuranceCardLastRead != null && _Result.InsuranceCardIsApproved != null && _Result.InsuranceCardIsApproved.GetValueOrDefault())
            {
                // Dates here use the current culture's short date pattern, unlike the fixed
                // dd.MM.yyyy pattern in SetLabelText.
                sb.Append(SR.PatientTaskPaneView_lbKVKReadDate).Append(" ").Append(_Result.InsuranceCardLastRead.Value.ToString("d", CultureInfo.CurrentCulture));
            }
            else if (_Result.InsuranceCardLastRead == null && _Result.InsuranceCardIsApproved != null && _Result.InsuranceCardIsApproved.GetValueOrDefault() && _Result.InsuranceCardApprovalDate != null)
            {
                sb.Append(SR.PatientTaskPaneView_lbKVKReadDate_Ersatzverfahren).Append(" ").Append(_Result.InsuranceCardApprovalDate.Value.ToString("d", CultureInfo.CurrentCulture));
            }
            else if (_Result.InsuranceCardLastRead == null && (_Result.InsuranceCardIsApproved == null || !_Result.InsuranceCardIsApproved.GetValueOrDefault()))
            {
                sb.Append(SR.PatientTaskPaneView_lbKVKReadDate_Manual);
            }
            else
            {
                //dates are defect or not filled
                sb.Append(SR.PatientTaskPaneView_lbKVKReadDate).Append(" ").Append(_Result.InsuranceCardLastRead == null ? SR.EmptyDate : _Result.InsuranceCardLastRead.Value.ToString("d", CultureInfo.CurrentCulture));
            }
            return sb.ToString();
        }


        /// <summary>
        /// Gets the insurance type text
        /// </summary>
        /// <param name="_Result">Search result</param>
        /// <returns>Insurance type text</returns>
        private string GetInsurantTypeText(DmpExportSearchResult _Result)
        {
            StringBuilder sb = new StringBuilder();
            // A null or empty state yields an empty string. Only the first character is parsed,
            // with the invariant culture, and cast to InsurantTypes; a non-digit first character
            // makes Convert.ToInt32 throw a FormatException, which nothing here catches.
            if (!string.IsNullOrEmpty(_Result.InsurantState))
            {
                // Typ (0=privat;1=GKV/HV;3=GKV/FV;5=GKV/RV).
                Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes it = (Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes)Convert.ToInt32(_Result.InsurantState.Substring(0, 1), CultureInfo.InvariantCulture);
                // A value without a matching case adds no type text, leaving only the bracketed
                // part.
                switch (it)
                {
                    case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.FamilyInsurant:
                        sb.Append(SR.PatientFixedView_FamilyInsurant);
                        break;
                    case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.PrimaryInsurant:
                        sb.Append(SR.PatientFixedView_PrimaryInsurant);
                        break;
                    case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.RetireeInsurant:
                        sb.Append(SR.PatientFixedView_RetireeInsurant);
                        break;
                    case Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.PrivateInsurant:
                        sb.Append(SR.PatientFixedView_PrivateInsurant);
                        break;
                }
                // Appends the raw state and the optional supplement: state "30" with supplement
                // "9" gives " ( 30 9 ) ", and with an empty supplement " ( 30 ) ". Any type text
                // comes before it.
                sb.Append(" ( ").Append(_Result.InsurantState).Append(string.IsNullOrEmpty(_Result.InsuranceCardStatusergaenzung) ? "" : " ").Append(_Result.InsuranceCardStatusergaenzung).Append(" ) ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Sets the text of the label to given datetime.
        /// </summary>
        /// <param name="label">The label to set the date.</param>
        /// <param name="dateTime">The date to set.</param>
        private void SetLabelText(Label label, DateTime? dateTime)
        {
            if (dateTime != null)
            {
                // Dots are literal in this custom pattern, so the layout does not follow the
                // culture's date separator.
                label.Text = dateTime.Value.ToString("dd.MM.yyyy", CultureInfo.CurrentCulture);
            }
            else
            {
                label.Text = "";
            }
        }

        /// <summary>
        /// Sets the text of the label to given number.
        /// </summary>
        /// <param name="label">The label to set the number.</param>
        /// <param name="number">The number to set.</param>
        private void SetLabelText(Label label, int? number)
        {
            // Same rule as for dates: a null value blanks the label.
            if (number != null)
            {
                label.Text = number.Value.ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                label.Text = "";
            }
        }

        /// <summary>
        /// Plain text overload, used to blank the date labels with String.Empty.
        /// </summary>
        private void SetLabelText(Label label, String text)
        {
            label.Text = text;
        }

        /// <summary>
        /// Sets the tooltip of the label to the insurance names of the result.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="result">The search result.</param>
        private void SetInsuranceToolTip(Label label, DmpExportSearchResult result)
        {
            // Shows the insurance name and its printable form on separate lines.
            string tooltip = $"Kassenname: {result.HealthInsurance}{Environment.NewLine}Kassenname zur Bedruckung: {result.HealthInsurancePrintable}";
            _ToolTip.SetToolTip(label, tooltip);
        }

        /// <summary>
        /// Sets the text of the label to given number and max length of the label.
        /// </summary>
        /// <param name="label">The label text.</param>
        /// <param name="text">The number.</param>
        /// <param name="maxLength">The max the label can have.</param>
        /// <param name="setToolTip">Boolean, ob mit ToolTip versehen oder nicht</param>
        private void SetLabelTextWithMaxLength(Label label, string text, int maxLength, bool setToolTip)
        {

            // Any exception while measuring or shortening is swallowed, and the label still
            // receives the text as far as it was shortened.
            try
            {
                string text_original = text;
                string ellipses = "...";
                bool changed = false;
                // Measured in pixels with this control's Font, not the label's, and compared
                // against maxLength.
                Size s = TextRenderer.MeasureText(text, Font);

                if (maxLength < s.Width)
                    changed = true;
                // Each pass measures the current text plus the ellipsis and then drops one
                // character. For example, a text 200 px wide against 157 loses characters until a
                // measurement is at most 157, and then gets "..." appended.
                while (maxLength < s.Width)
                {
                    s = TextRenderer.MeasureText(text + ellipses, Font);
                    text = text.Substring(0, text.Length - 1);
                }
                // When the text fits, any earlier tooltip is removed, whatever setToolTip says.
                if (changed) text += ellipses;
                else
                    _ToolTip.SetToolTip(label, string.Empty);

                if (setToolTip)
                {
                    // With setToolTip, the full original text becomes the tooltip only when the
                    // text was shortened.
                    if (changed)
                        _ToolTip.SetToolTip(label, text_original);
                    else
                        _ToolTip.SetToolTip(label, string.Empty);
                }
            }
            catch { }

            label.Text = text;

        }

        /// <summary>
        /// Writes the folder under the key for the export type and then saves the container; for
        /// any other type the container is saved unchanged.
        /// </summary>
        private static void SetExportFolder(eMDExportType exportType, String folder)
        {
            IPropertyContainer propContainer = GetUserPropertyContainer();

            if (exportType == eMDExportType.DMP)
            {
                propContainer.SetProperty("ExportFolder", folder);
            }
            else if (exportType == eMDExportType.HKS)
            {
                propContainer.SetProperty("ExportFolderHKS", folder);
            }
            AppRuntime.PropertyService.SaveProperties(propContainer);
        }

        internal void ClearValidationErrors()
        {
            if (lvErrorInfo.Items.Count > 0)
            {
                // _ErrorItems is reset in every case, so errors stored for other records are
                // dropped as well.
                lvErrorInfo.Items.Clear();
            }
            _ErrorItems = new SortedList<long, List<ListViewItem>>();
        }

        /// <summary>
        /// Adds to the store the entries from one validation run and then shows those of the
        /// current result. Only results at Error level produce entries: PDF results as protocol
        /// files, XML results as message lists.
        /// </summary>
        internal void SetValidationErrors(List<DmpValidationResultBase> resultBaseList)
        {
            // The list view is cleared now and filled again by DisplayValidationErrors at the end.
            lvErrorInfo.Items.Clear();
            foreach (DmpValidationResultBase resultBase in resultBaseList)
            {
                if (resultBase.ErrorLevel == XpmErrorLevel.Error)
                {

                    if (resultBase is DmpValidationResultPdf)
                    {
                        DmpValidationResultPdf resultPdf = (DmpValidationResultPdf)resultBase;
                        // The temp file name comes from the PDF's key, so two PDFs with the same
                        // key share one file.
                        string tempfile = Path.Combine(Path.GetTempPath(), resultPdf.PdfFile.Key);
                        DialogResult result = DialogResult.Yes;

                        // Retry loop: a failed write asks the user. Yes retries the write; No
                        // leaves result at No, which ends the loop and skips the list entry for
                        // this PDF.
                        while (result == DialogResult.Yes)
                        {
                            try
                            {
                                File.WriteAllBytes(tempfile, resultPdf.PdfFile.Value);
                                break;
                            }
                            catch
                            {
                                result = MessageDialog.YesNo(this, SR.FileAccessErrorQuestion);
                            }
                        }

                        if (result == DialogResult.Yes)
                        {
                            // Entries are appended per documentation id, so two calls for the same
                            // documentation without ClearValidationErrors list its errors twice.
                            if (!_ErrorItems.ContainsKey(resultBase.DmpDocContext.DmpDoc.DmpDocumentationId))
                            {
                                _ErrorItems.Add(resultBase.DmpDocContext.DmpDoc.DmpDocumentationId, new List<ListViewItem>());
                            }
                            FileInfo fileInfo = new FileInfo(tempfile);
                            ListViewItem item = new ListViewItem();
                            item.ImageKey = "Pdf_32";
                            item.Text = "Fehlerprotokoll";
                            item.ToolTipText = fileInfo.Name;
                            // The FileInfo tag lets LvErrorInfo_DoubleClick open the written PDF
                            // later.
                            item.Tag = fileInfo;
                            _ErrorItems[resultBase.DmpDocContext.DmpDoc.DmpDocumentationId].Add(item);
                        }

                    }
                    else if (resultBase is DmpValidationResultXml)
                    {
                        DmpValidationResultXml resultXml = (DmpValidationResultXml)resultBase;
                        if (!_ErrorItems.ContainsKey(resultBase.DmpDocContext.DmpDoc.DmpDocumentationId))
                        {
                            _ErrorItems.Add(resultBase.DmpDocContext.DmpDoc.DmpDocumentationId, new List<ListViewItem>());
                        }
                        ListViewItem item = new ListViewItem();
                        item.ImageKey = "Informationen_16";
                        item.Text = "Fehlermeldungen";
                        item.ToolTipText = resultXml.ErrorOutput;
                        // The whole result is the tag, so the double-click handler can list its
                        // Messages.
                        item.Tag = resultXml;

                        _ErrorItems[resultBase.DmpDocContext.DmpDoc.DmpDocumentationId].Add(item);
                    }
                }
            }

            DisplayValidationErrors();
        }

        internal void DisplayValidationErrors()
        {
            // Stored items are detached first, because a ListViewItem can belong to only one
            // ListView at a time and they are added again below.
            lvErrorInfo.Items.Clear();

            if (_bsSearchResult != null
                && _bsSearchResult.Current != null)
            {
                // Current is cast directly, so the bound data must be a DmpExportSearchResult;
                // only store keys equal to its DmpDocumentationId are shown.
                DmpExportSearchResult result = (DmpExportSearchResult)_bsSearchResult.Current;

                foreach (long dmpDocId in _ErrorItems.Keys)
                {
                    if (dmpDocId == result.DmpDocumentationId)
                    {
                        foreach (ListViewItem item in _ErrorItems[dmpDocId])
                        {
                            lvErrorInfo.Items.Add(item);
                        }
                    }
                }
            }
        }

        #endregion

        #region Export folder methods

        public string GetExportFolder()
        {
            IPropertyContainer propContainer = GetUserPropertyContainer();
            string exportFolder = string.Empty;
            // Reads the stored folder for the current export type. The default lies under the
            // user's Personal folder, and a missing folder is created, so every caller touches the
            // file system.
            if (_ExportType == eMDExportType.DMP)
            {
                exportFolder = propContainer.GetString("ExportFolder", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DMP_Datenexport"));
            }
            else if (_ExportType == eMDExportType.HKS)
            {
                exportFolder = propContainer.GetString("ExportFolderHKS", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HKS_Datenexport"));
            }
            if (!Directory.Exists(exportFolder))
            {
                Directory.CreateDirectory(exportFolder);
            }
            return exportFolder;
        }

        private static IPropertyContainer GetUserPropertyContainer()
        {
            // Properties are read per current user ID under a path that UncPathHelper builds from
            // /System/DMP/, so the folder setting is per user.
            User CurrentUser = World.Instance.CurrentUser;
            var path = UncPathHelper.BuildDbsWorkstationUncPath("/System/DMP/");
            return AppRuntime.PropertyService.GetPropertyContainer(CurrentUser.ID, path, false);
        }

        #endregion

        #region Event Gandling Methods

        private void _uosDatenannahmestelle_ValueChanged(object sender, EventArgs e)
        {
            // The focus check separates user clicks from the programmatic CheckedIndex changes
            // made in SyncronizeDatenannahmestelleControls and in this handler.
            if (_uosDatenannahmestelle.Focused)
            {
                // Switching from a manual office back to automatic selects the single provided
                // office or clears the selection. The event then gets that office, or null from
                // the cast, with isUserChoice false, and RefrehData redraws. Any other user
                // change, including picking automatic when the result is not manual, is forced
                // back to the manual entry.
                if (_uosDatenannahmestelle.CheckedIndex == 0
                  && _Result.DatenannahmestelleManuallySelected)
                {
                    // select automatic
                    if ((_Result.DatenannahmestelleCollection == null ? 0 : _Result.DatenannahmestelleCollection.Count) == 1)
                    {
                        cbDatenannahmestellen.SelectedIndex = 0;
                    }
                    else
                    {
                        cbDatenannahmestellen.SelectedIndex = -1;
                        cbDatenannahmestellen.Text = SR.PleaseChoose;
                    }

                    RaiseDatenstelleSelected((DmpDatenannahmestelle)cbDatenannahmestellen.SelectedItem, false);
                    RefrehData();
                }
                else
                {
                    // select manual
                    _uosDatenannahmestelle.CheckedIndex = 1;
                }
            }
        }

        private void BtnHide_Click(object sender, EventArgs e)
        {
            // Hiding shrinks the control by the group's height so only the header stays; showing
            // grows it back before the group reappears.
            if (gbDetails.Visible)
            {
                lblHide.Text = SR.DataExportResultDetailControl_lbl_Show;
                btnHide.Text = SR.DataExportResultDetailControl_btn_Show;
                gbDetails.Hide();
                this.Height -= gbDetails.Height;
            }
            else
            {
                lblHide.Text = SR.DataExportResultDetailControl_lbl_Hide;
                btnHide.Text = SR.DataExportResultDetailControl_btn_Hide;
                this.Height += gbDetails.Height;
                gbDetails.Show();
            }
        }

        private void BtnExportDirectory_Click(object sender, EventArgs e)
        {
            // Opens at the current folder. The chosen path is stored for the current export type
            // and then read back, so the box shows what was saved.
            folderBrowserDialog.SelectedPath = GetExportFolder();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                SetExportFolder(_ExportType, folderBrowserDialog.SelectedPath);
                tbFolder.Text = GetExportFolder();
            }
        }

        private void CbDatenannahmestellen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a change while the combo box has focus counts as a user choice. It raises the
            // event with isUserChoice true and marks the option set manual; binding-driven
            // selection changes raise nothing.
            if (cbDatenannahmestellen.Focused && cbDatenannahmestellen.SelectedItem != null)
            {
                RaiseDatenstelleSelected((DmpDatenannahmestelle)cbDatenannahmestellen.SelectedItem, true);
                _uosDatenannahmestelle.CheckedIndex = 1;
                _uosDatenannahmestelle.Enabled = true;
            }

            // On every selection change, the info label is then set from the result's own office,
            // not from the item just picked.
            if (_Result != null && _Result.Datenannahmestelle != null)
            {
                _ulDatenannahmestelleInfo.Text = _Result.Datenannahmestelle.StampLines;
            }
        }

        private void LvErrorInfo_DoubleClick(object sender, EventArgs e)
        {
            if (sender is ListView)
            {
                ListView lv = (ListView)sender;

                // Only the first selected item is used; MultiSelect is off in the designer.
                if (lv.SelectedItems.Count > 0)
                {
                    ListViewItem item = lv.SelectedItems[0];
                    if (item.Tag is FileInfo)
                    {
                        FileInfo fi = (FileInfo)item.Tag;
                        // A PDF whose temp file no longer exists is ignored without a message.
                        if (fi.Exists)
                        {
                            IPdfHandlingService pdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();
                            pdfHandlingService.ShowPDFInAnyViewer(fi.FullName, false);
                            return;
                        }
                    }
                    else if (item.Tag is DmpValidationResultXml)
                    {
                        DmpValidationResultXml resultXml = (DmpValidationResultXml)item.Tag;
                        // Each validation message becomes a line of two spaces, its Id and a colon
                        // when present, then the text or a placeholder.
                        StringBuilder sb = new StringBuilder("Fehlerinformationen zu dieser Dokumentation:\r");

                        foreach (DmpValidationMessage msg in resultXml.Messages)
                        {
                            sb.Append("  ");
                            if (!String.IsNullOrEmpty(msg.Id))
                            {
                                sb.Append(msg.Id);
                                sb.Append(": ");
                            }
                            if (String.IsNullOrEmpty(msg.Message))
                            {
                                sb.AppendLine("(keine Meldung verfügbar)");
                            }
                            else
                            {
                                sb.AppendLine(msg.Message);
                            }
                            
                        }

                        MessageBox.Show(sb.ToString(), "Details", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        private void BtnDASSearch_Click(object sender, EventArgs e)
        {
            // _SearchDatenstelle exists only once a view with the search button has been set;
            // until then the click does nothing.
            if (_SearchDatenstelle != null)
            {
                _SearchDatenstelle.ShowDasSearchFlyWindow(this);
            }
        }

        private void SearchDatenstelle_SearchFlyWindowResultValidated(object sender, DaSearchFlyWindowResultValidatedEventArgs e)
        {
            // Only results reported with this control as sender are applied, matching the owner
            // passed to ShowDasSearchFlyWindow. The office is stored on the result, announced as a
            // user choice, and then shown by RefrehData.
            if (sender == this && e != null && e.DaSearchFlyWindowResult != null)
            {
                _Result.Datenannahmestelle = e.DaSearchFlyWindowResult;
                RaiseDatenstelleSelected(_Result.Datenannahmestelle, true);
                RefrehData();
            }
        }

        private void lblOpenExportFolder_Click(object sender, EventArgs e)
        {
            // GetExportFolder creates the folder when it is missing, before the existence check
            // below runs.
            string exportFolder = GetExportFolder();

            if (new DirectoryInfo(exportFolder).Exists)
            {
                try
                {
                    // A file URI is handed to the shell, which opens the folder; a failure to
                    // start is shown as an error message.
                    System.Diagnostics.Process.Start("file:///" + exportFolder); // Windows Explorer wird gestartet
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Der Ordner existiert nicht auf diesem Rechner. Führen Sie einen Export durch und/oder wählen Sie einen anderen Ordner", "Verzeichnis nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        #endregion

    }
}
