/*
 * Collects search filters for the DMP and HKS export views and turns them into a
 * DmpExportSearchCriteria for the host. The ViewType setter decides which groups are visible.
 * InitializeData fetches the user-management and DMP services, loads the care providers of the
 * selected cost center, then calls RefreshControls to reset the filters and refill the indication,
 * quarter and Datenannahmestelle lists. The cached _CurrentCostCenter is shared by the criteria
 * builder and the list fillers, so InitializeData must run before GetDmpExportSearchCriteria. The
 * host also drives the export progress display, and the hide button collapses the filters into a
 * one-line summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Search;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Beo.Common;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Services.Printing.Common;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    /// <summary>
    /// DataExportSearchCriteriaControl
    /// </summary>
    [ToolboxItem(false)]
    public partial class DataExportSearchCriteriaControl : UserControl
    {
        #region fields

        /// <summary>
        /// Chosen layout. SynchronizeControls reads it for visibility, RefreshControls for per-view
        /// defaults, and FillQuarter for which quarters to offer.
        /// </summary>
        private DataExportViewType _ViewType;
        private IUserManagementService _UMService;
        private IDmpService _DmpService;
        /// <summary>
        /// Null until SetCareProviders first runs. Read by GetDmpExportSearchCriteria, FillQuarter
        /// and FillDAs.
        /// </summary>
        private CostCenterBase _CurrentCostCenter;
        /// <summary>
        /// Matches a single typed character that is a plain letter, a space, an umlaut or ß.
        /// tbPatient_KeyPress allows '*' separately.
        /// </summary>
        private readonly Regex _PatientSearchPattern = new Regex(@"^[A-Za-z ÜüÖöÄäß]*$");
        /// <summary>
        /// Overwritten by InitializeData. Sets the case number length, the contents of the
        /// indication list and the label texts.
        /// </summary>
        private eMDExportType _ExportType = eMDExportType.DMP;
        /// <summary>
        /// Opens the Datenannahmestelle search window when btnKt_DAS_Search is in "das" mode.
        /// RefreshControls subscribes to its result event in the PatientSummary view.
        /// </summary>
        private Module.Dmp.Datenannahmestelle.Search.SearchDatenstelle _SearchDatenstelle = new Module.Dmp.Datenannahmestelle.Search.SearchDatenstelle();

        /// <summary>
        /// event EventHandler<KTSearchFlyWindowResultValidatedEventArgs> Handler
        /// </summary>
        public EventHandler<KTSearchFlyWindowResultValidatedEventArgs> Handler;

        #endregion

        #region constructor ----------------------------------

        /// <summary>
        /// Constructor
        /// </summary>
        public DataExportSearchCriteriaControl()
        {
            // Only builds the controls. Services and list contents are not loaded until
            // InitializeData.
            InitializeComponent();
        }

        #endregion

        #region EVENT----------------------------------------

        /// <summary>
        /// event EventHandler SearchButtonClicked
        /// </summary>
        public event EventHandler SearchButtonClicked;

        /// <summary>
        /// event SearchCriteriaEventHandler IndicationChanged
        /// </summary>
        public event SearchCriteriaEventHandler IndicationChanged;

        #endregion
    
        #region PROPERTYS ----------------------------------------

        /// <summary>
        /// DataExportViewType ViewType
        /// </summary>
        public DataExportViewType ViewType
        {
            get { return _ViewType; }
            set
            {
                _ViewType = value;
                // Visibility changes apply at once. The per-view default filters are only applied
                // on the next RefreshControls.
                SynchronizeControls();
            }
        }

        /// <summary>
        /// property Indication
        /// </summary>
        public string Indication
        {
            // Returns the displayed text, so the first entry yields "Alle" rather than an empty
            // filter.
            get { return _CbIndikation.Text; }
        }

        /// <summary>
        /// property CaseNumber
        /// </summary>
        public string CaseNumber
        {
            get { return tbCaseNumber.Text; }
        }

        /// <summary>
        /// property HealthInsurance
        /// </summary>
        public string HealthInsurance
        {
            // Returns the display name chosen in a search window. The IK used for filtering is
            // kept in the text box Tag instead.
            get { return tbKt_DAS_Search.Text; }
        }

        /// <summary>
        /// property Patient
        /// </summary>
        public string Patient
        {
            get { return tbPatient.Text; }
        }

        /// <summary>
        /// property Birthdate
        /// </summary>
        public DateTime Birthdate
        {
            get
            {
                if (!string.IsNullOrEmpty(tbBirthDate.Text))
                {
                    return tbBirthDate.DateTime;
                }
                // An empty box yields default(DateTime), which is DateTime.MinValue. Callers must
                // treat that value as "no birth date".
                return new DateTime();
            }
        }

        public string Datenannahmestelle
        {
            get
            {
                // Returns "Alle" when the first entry is selected.
                return _CbDa.Text;
            }
        } 

        #endregion

        #region METHODS----------------------------------------

        /// <summary>
        /// InitializeData
        /// </summary>
        public void InitializeData()
        {
            // Same as InitializeData(eMDExportType.DMP).
            InitializeData(eMDExportType.DMP);
        }

        /// <summary>
        /// InitializeData
        /// </summary>
        public void InitializeData(eMDExportType ExportType)
        {
            _ExportType = ExportType;
            // HKS and All allow case numbers of 8 characters. DMP allows 7, as set in the
            // designer.
            tbCaseNumber.MaxLength = (_ExportType == eMDExportType.HKS || _ExportType == eMDExportType.All) ? 8 : 7;            

            _UMService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
            // Dispose removes this subscription.
            _UMService.CostCenterSelectionChanged += _UMService_CostCenterSelectionChanged;

            _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();

            if (_UMService != null)
            {
                // Must run before RefreshControls, because FillQuarter and FillDAs read the cost
                // center that SetCareProviders caches.
                SetCareProviders();

            }

            RefreshControls();
            // Both handlers are attached after the initial fill. The selection changes made by
            // SetCareProviders and FillIndication during the first call therefore do not trigger
            // RefreshControls or IndicationChanged.
            _uceCareProvider.SelectionChanged += _uceCareProviderSelectionChanged;
            
            _CbIndikation.SelectedIndexChanged += _CbIndikation_SelectedIndexChanged;
            
        }

        void _UMService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // SetCareProviders caches the new cost center, which GetDmpExportSearchCriteria,
            // FillQuarter and FillDAs read, and rebuilds the care provider list; the filters follow.
            SetCareProviders();

        }

        /// <summary>
        /// GetDmpExportSearchCriteria
        /// </summary>
        public DmpExportSearchCriteria GetDmpExportSearchCriteria(long? patientId, DmpDocumentStatus? status = null)
        {
            // A non-null status overrides the status check boxes. Filters left empty or set to
            // "Alle" stay unset in the result.
            DmpExportSearchCriteria searchCriteria = new DmpExportSearchCriteria();
            searchCriteria.eMDExportType = _ExportType;
            searchCriteria.PatientId = patientId;
            // Throws if InitializeData has not run, because _CurrentCostCenter is still null.
            searchCriteria.CostCenterId = _CurrentCostCenter.ID;

            // The "Alle" entry carries a null DataValue, so choosing it leaves CareProviderId
            // unset and no single provider is filtered.
            if (_uceCareProvider.SelectedItem != null && _uceCareProvider.SelectedItem.DataValue != null)
            {
                searchCriteria.CareProviderId = ((CareProvider)_uceCareProvider.SelectedItem.DataValue).ID;
            }

            // Both ends are null when no period is selected. In quarter mode they are also null
            // when no quarter is selected.
            searchCriteria.DateFrom = GetDateFromSearchSelection(false);
            searchCriteria.DateUntil = GetDateFromSearchSelection(true);
            DmpDocumentStatus? statusCriterias = status;

            // The checked boxes are OR-combined through SetStatus. With the defaults from
            // RefreshControls (OK and Nicht geprüft) the result is OK|NotChecked. With no box
            // checked it stays null.
            if (statusCriterias == null)
            {
                if (cbOk.Checked)
                {
                    statusCriterias = SetStatus(statusCriterias, DmpDocumentStatus.OK);
                }

                if (cbExported.Checked)
                {
                    statusCriterias = SetStatus(statusCriterias, DmpDocumentStatus.Exported);
                }

                if (cbIncorrect.Checked)
                {
                    statusCriterias = SetStatus(statusCriterias, DmpDocumentStatus.Incorrect);
                }

                if (cbNotChecked.Checked)
                {
                    statusCriterias = SetStatus(statusCriterias, DmpDocumentStatus.NotChecked);
                }
            }

            searchCriteria.Status = statusCriterias;

            if (_CbIndikation.SelectedItem is DmpContract)
            {
                // For DMP and All, index 0 is the "Alle" string, so only a real contract filters.
                // For HKS the list has no "Alle" entry, so any contract counts, including the
                // first.
                if (((_ExportType == eMDExportType.DMP || _ExportType == eMDExportType.All) && _CbIndikation.SelectedIndex > 0 ) || _ExportType == eMDExportType.HKS)
                {
                    searchCriteria.KbvIdentifierDmp = ((DmpContract)_CbIndikation.SelectedItem).KbvIdentifier;
                }
            }

            if (!string.IsNullOrEmpty(tbCaseNumber.Text))
            {
                searchCriteria.DmpFallNummer = tbCaseNumber.Text;
            }

            if (!string.IsNullOrEmpty(tbPatient.Text))
            {
                searchCriteria.PatientSearchText = tbPatient.Text;
            }

            if (!string.IsNullOrEmpty(tbBirthDate.Text))
            {
                // Dots are removed, so "01.02.1960" is sent as "01021960".
                searchCriteria.PatientBirhDate = tbBirthDate.Text.Replace(".", "");
            }

            // Index 0 is the "Alle" string and is skipped. Only DmpDatenannahmestelle objects from
            // FillDAs become a filter.
            if (_CbDa.SelectedIndex > 0 && _CbDa.SelectedItem != null)
            {
                if (_CbDa.SelectedItem is DmpDatenannahmestelle)
                {
                    searchCriteria.Datenannahmestelle = (DmpDatenannahmestelle)_CbDa.SelectedItem;
                }
            }

            if (tbKt_DAS_Search.Tag != null)
            {
                // Only in "kt" mode does the Tag hold the billing IK set by
                // Service_SearchFlyWindowResultValidated. In "das" mode the Tag holds a search
                // result and is not used as an IK.
                if (btnKt_DAS_Search.Tag.ToString() == "kt")
                {
                    searchCriteria.Ik = tbKt_DAS_Search.Tag.ToString();
                }
            }

            return searchCriteria;
        }
        public bool GetVersandlisteNeeded()
        {
            return false;
        }

        /// <summary>
        /// Quarter mode returns the start or end of the selected quarter. Date mode returns the
        /// date part of the from or until editor. Otherwise it returns null.
        /// </summary>
        DateTime? GetDateFromSearchSelection(bool getEndDate)
        {
            if (rbQuarter.Checked)
            {
                if (uceQuarter.SelectedItem != null)
                {
                    Quarter quarter = (Quarter)uceQuarter.SelectedItem.DataValue;
                    if (getEndDate)
                    {
                        return quarter.GetEndDate();
                    }
                    else
                    {
                        return quarter.GetStartDate();
                    }
                }
                return null;
            }
            else if (rbDate.Checked)
            {
                // The casts need both editors to hold a value. The Load handler sets them to now.
                if (getEndDate)
                    return ((DateTime)udtDateUntil.Value).Date;

                return ((DateTime)udtDateFrom.Value).Date;                    
            }
            return null;
        }

        /// <summary>
        /// Builds the one-line summary shown while the filters are collapsed. Each visible filter
        /// that has a value adds a segment that starts with a space, for example " Quartal: "
        /// followed by the quarter text.
        /// </summary>
        private string GetSearchForText()
        {
            string searchFor = "";

            //Behandler
            if (_uceCareProvider.Visible)
            {
                if (_uceCareProvider.SelectedItem != null && _uceCareProvider.SelectedItem.DataValue != null)
                {
                    searchFor += "Behandler: " + ((CareProvider)_uceCareProvider.SelectedItem.DataValue).ToString();
                }
            }
            //Datum
            if (rbQuarter.Visible)
            {
                if (rbQuarter.Checked)
                {
                    searchFor += " Quartal: " + uceQuarter.Text;
                }
                else if (rbDate.Checked)
                {
                    searchFor += " Datum: " + udtDateFrom.DateTime.ToShortDateString() + " bis " + udtDateUntil.DateTime.ToShortDateString();
                }
            }

            //Status
            if (cbOk.Visible)
            {
                // Writes "Status:" only once and joins the following statuses with "|", for
                // example " Status: " then the OK text, "|" and the Nicht geprüft text.
                bool addSplitter = false;

                if (cbOk.Checked)
                {
                    searchFor += " Status: " + SR.Status_OK;
                    addSplitter = true;
                }
                if (cbExported.Checked)
                {
                    if (addSplitter)
                        searchFor += "|" + SR.Status_Exported;
                    else
                        searchFor += " Status: " + SR.Status_Exported;
                    addSplitter = true;
                }
                if (cbIncorrect.Checked)
                {
                    if (addSplitter)
                        searchFor += "|" + SR.Status_Incorrect;
                    else
                        searchFor += " Status: " + SR.Status_Incorrect;
                    addSplitter = true;
                }
                if (cbNotChecked.Checked)
                {
                    if (addSplitter)
                        searchFor += "|" + SR.Status_NotChecked;
                    else
                        searchFor += " Status: " + SR.Status_NotChecked;
                    addSplitter = true;
                }
            }

            //Indikation
            if (_CbIndikation.SelectedIndex > 0)
            {
                if (_CbIndikation.SelectedItem is DmpContract)
                {
                    searchFor += " Indikation: " + ((DmpContract)_CbIndikation.SelectedItem).Name;
                }
            }

            //Fallnummer
            if (!string.IsNullOrEmpty(tbCaseNumber.Text))
            {
                searchFor += " Fallnummer: " + tbCaseNumber.Text;
            }

            //Patient
            if (!string.IsNullOrEmpty(tbPatient.Text))
            {
                searchFor += " Patient: " + tbPatient.Text;
            }

            //Geburtsdatum
            DateTime birthDate;
            // The birth date is added only when its text parses as a date. Text kept by
            // ValidatePatientBirthDate that does not parse is left out.
            if (DateTime.TryParse(tbBirthDate.Text, out birthDate))
            {
                searchFor += " Geburtsdatum: " + tbBirthDate.Text;
            }

            //Datenannahmestelle
            if (_CbDa.SelectedIndex > 0)
            {
                searchFor += " Datenannahmestelle: " + _CbDa.Text;
            }

            //Ikt
            if (tbKt_DAS_Search.Tag != null)
            {
                // A Kostenträger segment appears only in "kt" mode, matching the Ik rule in
                // GetDmpExportSearchCriteria.
                if (btnKt_DAS_Search.Tag.ToString() == "kt")
                {
                    searchFor += " Kostenträger: " + tbKt_DAS_Search.Text;
                }
            }

            return searchFor;
        }

        /// <summary>
        /// Accumulates flags. From null, OK gives OK. Adding Exported then gives OK|Exported.
        /// </summary>
        private DmpDocumentStatus? SetStatus(DmpDocumentStatus? status, DmpDocumentStatus newStatus)
        {
            if (status != null)
            {
                status = status | newStatus;

                return status;
            }
            else
            {
                status = newStatus;
                return status;
            }
        }

        private void SynchronizeControls()
        {

            // Sets a baseline first, then the view-specific cases show more groups. The
            // PatientSummary changes to the search panel are not undone by the other cases.
            gbPeriod.Visible = true;
            gbStatus.Visible = false;
            panelCareProvider.Visible = false;
            panelInfo.Visible = false;

            switch (_ViewType)
            {
                case DataExportViewType.Export:
                    gbStatus.Visible = true;
                    panelCareProvider.Visible = true;
                    cbExported.Visible = false;
                    break;
                case DataExportViewType.PatientSummary:
                    panelCareProvider.Visible = true;
                    gbStatus.Visible = true;
                    cbIncorrect.Checked = true;
                    panelPatientInfo.Visible = false;
                    // Narrows the search group by the hidden patient panel's width of 245.
                    gbSearch.Width -= panelPatientInfo.Width;
                    // Switches the "..." button and the label from health-insurance search to
                    // Datenannahmestelle search.
                    btnKt_DAS_Search.Tag = "das";
                    lblHealthInsurance_DAS.Text = SR.DataExportSearchCriteriaControl_Datenstelle;
                    break;
                case DataExportViewType.Expectant:
                    panelCareProvider.Visible = true;
                    panelDistance2.Visible = false;
                    panelInfo.Visible = false;
                    break;
                case DataExportViewType.ExportHistory:
                    break;
                default:
                    break;
            }

        }

        private void SetCareProviders()
        {
            // Re-reads the selected cost center on every call, including after a cost center
            // change.
            _CurrentCostCenter = _UMService.GetSelectedCostCenter();
            _uceCareProvider.Items.Clear();

            foreach (CareProvider careProvider in _CurrentCostCenter.CareProviders)
            {
                _uceCareProvider.Items.Add(careProvider, careProvider.ToString());
            }

            // The "Alle" entry, with a null value, is added only when there is more than one
            // provider. With exactly one provider that provider is preselected and the box is
            // disabled.
            if (_uceCareProvider.Items.Count > 1)
            {
                _uceCareProvider.Items.Insert(0, null, "Alle");
            }

            _uceCareProvider.SelectedIndex = 0;

            if (_uceCareProvider.Items.Count == 1)
            {
                _uceCareProvider.Enabled = false;
            }
            else
            {
                _uceCareProvider.Enabled = true;
            }

            // Resets the indication to its first entry, which is "Alle" for DMP and All.
            _CbIndikation.SelectedIndex = 0;
        }

        public void SetIndication(int SelectedIndex)
        {
            try
            {
                // An index out of range makes the ComboBox throw. The exception is swallowed and
                // the previous selection stays.
                _CbIndikation.SelectedIndex = SelectedIndex;
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// Rebuilds the indication list. DMP gets "Alle" plus every contract except KBV identifiers
        /// 997, 998 and 999. HKS gets only the first contract with 998 or 999, renamed
        /// "eHautkrebsscreening" and given identifier 997. All gets both, in the order the service
        /// returns them.
        /// </summary>
        void FillIndication()
        {
            _CbIndikation.Items.Clear();
            
            if (_ExportType == eMDExportType.DMP || _ExportType == eMDExportType.All)
                _CbIndikation.Items.Add("Alle");
            bool hskEntryFound = false;
            foreach (var item in _DmpService.GetDmpContracts())
            {
                if (_ExportType == eMDExportType.HKS || _ExportType == eMDExportType.All)
                {
                    if (item.KbvIdentifier == 998 || item.KbvIdentifier == 999)
                    {
                        // Every 998 or 999 contract is renamed and renumbered, including those
                        // after the first that are not added.
                        item.Name = "eHautkrebsscreening";
                        item.KbvIdentifier = 997;
                        if (!hskEntryFound)
                        {
                            _CbIndikation.Items.Add(item);
                            hskEntryFound = true;
                        }
                    }

                }
                if (_ExportType == eMDExportType.DMP || _ExportType == eMDExportType.All)
                {
                    if (item.KbvIdentifier != 998 && item.KbvIdentifier != 999 && item.KbvIdentifier != 997)
                    {
                        _CbIndikation.Items.Add(item);
                    }
                }


            }

            _CbIndikation.SelectedIndex = 0;
        }

        void FillDAs()
        {
            _CbDa.Items.Clear();
            _CbDa.Items.Add("Alle");

            // With no period selected, today's date is used to look up the sites. The quarter list
            // must already be filled, because this reads the selected quarter.
            DateTime? dateFrom = GetDateFromSearchSelection(false);
            if (dateFrom == null)
                dateFrom = DateTime.Today;
            string sitecode = _CurrentCostCenter.KV;
            int sitecodenr = 0;
            // The cost center's KV value must be numeric. Otherwise only "Alle" is offered.
            if (int.TryParse(sitecode, out sitecodenr))
            {
                ISdkvService sdkvService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ISdkvService>();
                Dorrezo.Evlerio.Beo.Sdkv.UKV2OKV sitecode2KV = sdkvService.GetUkv2Okv(sitecodenr, dateFrom.Value, this);

                var dasList = _DmpService.SearchDatenannahmestelle(dateFrom.Value, "<ArrayOfString><DAS></DAS></ArrayOfString>", 6, sitecode2KV.OKV);
                _CbDa.Items.AddRange(dasList);
                // The added DmpDatenannahmestelle objects display their Name. The "Alle" string
                // displays as itself.
                _CbDa.DisplayMember = "Name";
            }
            
            _CbDa.SelectedIndex = 0;
        }

        void FillQuarter()
        {
            uceQuarter.Items.Clear();

            // Outside Expectant, offers every quarter from now back to the quarter of the oldest
            // document, newest first. With no documents only the current quarter is listed.
            if (_ViewType != DataExportViewType.Expectant)
            {
                long costCenterId = _CurrentCostCenter.ID;
                long? careProviderId = null;
                // With a single provider, index 0 is that provider rather than "Alle", so the
                // oldest date is taken over the whole cost center.
                if (_uceCareProvider.SelectedIndex > 0)
                {
                    careProviderId = ((CareProvider)_uceCareProvider.SelectedItem.DataValue).ID;
                }

                DateTime? oldestDate = _DmpService.GetOldestDmpDocumentDateByCostcenter(costCenterId, careProviderId);

                Quarter oldestQuarter = new Quarter(DateTime.Now);
                
                if (oldestDate != null)
                {
                    oldestQuarter = new Quarter(oldestDate.Value);
                }

                Quarter maxQuarter = new Quarter(DateTime.Now);
                while (oldestQuarter <= maxQuarter)
                {
                    // The label is the quarter number, a slash and the year. A QuarterIndex of
                    // Second, for example, gives "2/" followed by the year.
                    uceQuarter.Items.Add(maxQuarter, string.Format("{0}/{1}", ConvertQuaterIndex(maxQuarter.QuarterIndex), maxQuarter.Year.ToString()));
                    // Ten days before the quarter's start date lies before that quarter, so each
                    // step builds the preceding quarter until it passes the oldest one.
                    maxQuarter = new Quarter(maxQuarter.GetStartDate().AddDays(-10));
                }
            }
            else if (_ViewType == DataExportViewType.Expectant)
            {
                // Expectant offers only the current quarter and the one three months ahead.
                Quarter actuellQuarter = new Quarter(DateTime.Now);
                uceQuarter.Items.Add(actuellQuarter, string.Format("{0}/{1}", ConvertQuaterIndex(actuellQuarter.QuarterIndex), actuellQuarter.Year.ToString()));

                Quarter nextQuarter = new Quarter(DateTime.Now.AddMonths(3));
                uceQuarter.Items.Add(nextQuarter, string.Format("{0}/{1}", ConvertQuaterIndex(nextQuarter.QuarterIndex), nextQuarter.Year.ToString()));
            }
            
            if (uceQuarter.Items.Count > 0)
            {
                // Selects the newest or current quarter.
                uceQuarter.SelectedIndex = 0;
            }
                
        }

        private string ConvertQuaterIndex(QuarterIndex index)
        {
            switch (index)
            {
                case QuarterIndex.First:
                    return "1";
                case QuarterIndex.Second:
                    return "2";
                case QuarterIndex.Third:
                    return "3";
                case QuarterIndex.Fourth:
                    return "4";
                case QuarterIndex.Undefined:
                default:
                    // Undefined and any unknown value give an empty string, so the label starts
                    // with "/".
                    return "";
            }
        }

        /// <summary>
        /// Adjusts the settings in the controls to a set of preset values.
        /// </summary>
        private void RefreshControls()
        {
            // Defaults are OK and Nicht geprüft checked, quarter mode, and empty text boxes.
            cbExported.Checked = false;
            cbIncorrect.Checked = false;
            cbOk.Checked = true;
            cbNotChecked.Checked = true;

            rbQuarter.Checked = true;
            cbVersandliste.Checked = false;
            tbBirthDate.Text = "";
            tbCaseNumber.Text = "";
            tbKt_DAS_Search.Text = "";
            tbPatient.Text = "";

            // Order matters. FillQuarter must run before FillDAs, which reads the selected
            // quarter.
            FillIndication();

            switch (_ViewType)
            {
                case DataExportViewType.Export:
                    break;
                case DataExportViewType.PatientSummary:
                    cbIncorrect.Checked = true;

                    // Datenannahmestelle search results then reach
                    // Service_DaSearchFlyWindowResultValidated.
                    _SearchDatenstelle.SearchFlyWindowResultValidated += Service_DaSearchFlyWindowResultValidated;
                    break;
                case DataExportViewType.ExportHistory:
                    break;
                case DataExportViewType.Expectant:
                    break;
                default:
                    break;
            }

            FillQuarter();
            FillDAs();

            cbVersandliste.Visible = false;

            if (_ExportType == eMDExportType.HKS)
            {
                // HKS has no Datenannahmestelle filter, so its label and selector are hidden.
                lblIndication.Text = "HKS:";
                lblDA.Visible = false;
                _CbDa.Visible = false;
            }
            else if (_ExportType == eMDExportType.DMP || _ExportType == eMDExportType.All)
            {
                lblIndication.Text = "Indikation:";
                lblDA.Visible = true;
                _CbDa.Visible = true;
            }
        }
        /// <summary>
        /// Validates the patient birth date.
        /// </summary>
        private void ValidatePatientBirthDate()
        {
            // Runs while the birth date box is validating. Text of 1 to 5 characters is rejected.
            // Six characters are read as ddMMyy and the year is expanded with the prefix 19, so
            // for example 010260 becomes 01021960. Longer text takes the year after the last dot,
            // or from index 4 on when there is no dot. The
            // year must be 0 or between 1850 and the current year, and a date that parses must not
            // lie in the future. Invalid input clears the box and shows an error.
            bool isValidInput = true;

            if (tbBirthDate.Text.Length > 5)
            {
                int yearPart = -1;

                if (tbBirthDate.Text.Length == 6)
                {
                    yearPart = int.Parse(string.Format("19{0}", tbBirthDate.Text.Substring(4)));
                    // The box text is replaced with the four-digit year form before the date check
                    // below.
                    tbBirthDate.Text = string.Format("{0}{1}", tbBirthDate.Text.Substring(0, 4), yearPart);
                }
                else
                {
                    // Text that is not a plain number leaves the year part at -1, which is invalid.
                    string yearText = tbBirthDate.Text.Contains(".") ? tbBirthDate.Text.Substring(tbBirthDate.Text.LastIndexOf('.') + 1) : tbBirthDate.Text.Substring(4);
                    if (!int.TryParse(yearText, out yearPart))
                    {
                        yearPart = -1;
                    }
                }

                // At this point either the year part is (above) prefixed with 19, when the input is a string with length = 6, or
                // the year part (below) is given by the user after the last dot or from index[4].

                isValidInput = yearPart == 00 || (yearPart >= 1850 && yearPart <= DateTime.Now.Year);

                // valid input

                if (isValidInput)
                {
                    DateTime currentDateTime = DateTime.MinValue;

                    // If the year check passes but the text does not parse as a date, the input is
                    // kept as valid.
                    if (DateTime.TryParse(tbBirthDate.Text, out currentDateTime))
                    {
                        if (currentDateTime.Date > DateTime.Now.Date)
                        {
                            isValidInput = false;
                        }
                    }
                }
            }
            else if (tbBirthDate.Text.Length > 0)
            {
                // invalid input
                isValidInput = false;
            }

            if (!isValidInput)
            {
                // The box is cleared before the error is shown, so the empty value is what
                // remains.
                this.tbBirthDate.Text = string.Empty;
                MessageDialog.ShowError(this, SR.InvalidPatientBirthDateErrorMessage);
            }
        }


        #region Progress
        public void ToggleProgressVisibility(bool _visible)
        {
            // The label and the bar are always shown or hidden together.
            lblExportProgress.Visible = _visible;
            pbExportProgress.Visible = _visible;
        }

        public void ToggleStartbuttonEnabled(bool _enabled)
        {
            btnStartSearch.Enabled = _enabled;
        }

        public void SetExportProgress(int Progressvalue, int DocumentCount)
        {
            // -1 means an unknown amount of work and switches to the marquee style.
            if (Progressvalue == -1)
            {
                pbExportProgress.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                pbExportProgress.Style = ProgressBarStyle.Continuous;

                // A value outside Minimum..Maximum (0..100 unless changed) is ignored, and the bar
                // keeps its last value. For example, 150 leaves it unchanged.
                if (Progressvalue <= pbExportProgress.Maximum && Progressvalue >= pbExportProgress.Minimum)
                {
                    pbExportProgress.Value = Progressvalue;
                }
            }

            if (DocumentCount > 0)
            {
                lblExportProgress.Text = String.Format("Export von {0} Dokumenten läuft...", DocumentCount.ToString());
            }
            else
            {
                lblExportProgress.Text = "Export läuft...";
            }

            // The label's width changes with its text, so the bar is realigned.
            ResizeProgbar();
        }

        private void ResizeProgbar()
        {
            // The bar starts 10 px right of the label and ends 5 px left of _HideLabel. With the
            // designer sizes, a label right edge of 77 and a _HideLabel left of 837 give a width
            // of 745 starting at x 87.
            pbExportProgress.Width = (_HideLabel.Left - lblExportProgress.Right) - 15;
            pbExportProgress.Location = new System.Drawing.Point(lblExportProgress.Right + 10, pbExportProgress.Location.Y);
        }

        #endregion
        #region EVENTHANDLER----------------------------------------
        private void OnSearchCriteriaUpdate()
        {
            // Passes only the selected index, not the contract object.
            var args = new DmpSearchCriteriaEventArgs(_CbIndikation.SelectedIndex);

            if (this.IndicationChanged != null)
            {
                this.IndicationChanged(this, args);
            }
        }
        void _CbIndikation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Attached only at the end of InitializeData.
            OnSearchCriteriaUpdate();
        }

        void BtnStartSearch_Click(object sender, EventArgs e)
        {
            if (this.SearchButtonClicked != null)
            {
                // Forwards the button as sender, not this control.
                SearchButtonClicked(sender, e);
            }
        }

        void RbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // Also fires when rbQuarter is unchecked, so choosing "keine Einschränkung" disables
            // the quarter box.
            uceQuarter.Enabled = rbQuarter.Checked;
        }

        void RbDate_CheckedChanged(object sender, EventArgs e)
        {
            udtDateUntil.Enabled = udtDateFrom.Enabled = rbDate.Checked;
        }

        private void _uceCareProviderSelectionChanged(object sender, EventArgs e)
        {
            // Any change of care provider resets every filter and rebuilds the quarter list for
            // that provider.
            RefreshControls();
        }

        internal void Service_SearchFlyWindowResultValidated(object sender, KTSearchFlyWindowResultValidatedEventArgs e)
        {
            // The Tag keeps the billing IK for the Ik criterion, while the text shows the search
            // name.
            tbKt_DAS_Search.Tag = e.KTValidationResult.KTIkValidationResult.AbrechnungsIk;
            tbKt_DAS_Search.Text = e.KTValidationResult.KTKostentraegerValidationResult.Kassensuchname;
        }

        internal void Service_DaSearchFlyWindowResultValidated(object sender, DaSearchFlyWindowResultValidatedEventArgs e)
        {
            // Results sent by any other sender are ignored. A null result clears both the text and
            // the Tag.
            if (sender == this)
            {
                if (e.DaSearchFlyWindowResult != null)
                {
                    tbKt_DAS_Search.Tag = e.DaSearchFlyWindowResult;
                    tbKt_DAS_Search.Text = e.DaSearchFlyWindowResult.Name;
                }
                else
                {
                    tbKt_DAS_Search.Tag = null;
                    tbKt_DAS_Search.Text = "";
                }
            }
        }

        private void BtnKtSearch_Click(object sender, EventArgs e)
        {
            // The Tag is "kt" from the designer and becomes "das" only in the PatientSummary view.
            if (btnKt_DAS_Search.Tag.ToString() == "kt")
            {
                var ktService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IKTService>();
                ktService.ShowSearchFlyWindow(new SearchWindowFilter(DateTime.Now, false, false));
            }
            else
            {
                _SearchDatenstelle.ShowDasSearchFlyWindow(this);
            }
        }

        private void _hideButtonClicked(object sender, EventArgs e)
        {
            // Collapsing hides the filters, shows the summary, shrinks the control by the content
            // height and moves the progress label right of the summary. Expanding reverses each of
            // these steps.
            if (panelContent.Visible)
            {
                _HideLabel.Text = SR.DataExportResultDetailControl_lbl_Show;
                _hideButton.Text = SR.DataExportResultDetailControl_btn_Show;
                _SearchFor.Text = GetSearchForText();
                panelContent.Hide();
                _SearchFor.Show();
                this.Height -= panelContent.Height;
                lblExportProgress.Location = new System.Drawing.Point((_SearchFor.Right + 10), lblExportProgress.Location.Y );
                ResizeProgbar();
            }
            else
            {
                _SearchFor.Hide();
                _HideLabel.Text = SR.DataExportResultDetailControl_lbl_Hide;
                _hideButton.Text = SR.DataExportResultDetailControl_btn_Hide;
                this.Height += panelContent.Height;
                panelContent.Show();
                lblExportProgress.Location = new System.Drawing.Point(8, lblExportProgress.Location.Y);
                ResizeProgbar();
            }
        }

        private void DataExportSearchCriteriaControl_Load(object sender, EventArgs e)
        {
            // Gives both editors a value, which the casts in GetDateFromSearchSelection need. The
            // ValueChanged events then run CorrectDateRange.
            udtDateFrom.Value = DateTime.Now;
            udtDateUntil.Value = DateTime.Now;
        }

        private void udtDateFrom_ValueChanged(object sender, EventArgs e)
        {
            CorrectDateRange();
        }

        private void udtDateUntil_ValueChanged(object sender, EventArgs e)
        {
            CorrectDateRange();
        }

        private void CorrectDateRange()
        {
            // If the until date lies before the from date, it is moved to the from date. MinDate
            // then keeps later edits from going before it.
            if (udtDateUntil.DateTime < udtDateFrom.DateTime)
                udtDateUntil.DateTime = udtDateFrom.DateTime;

            udtDateUntil.MinDate = udtDateFrom.DateTime.Date;
        }

        private void tbBirthDate_Validating(object sender, CancelEventArgs e)
        {
            ValidatePatientBirthDate();
        }

        private void tbPatient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                Keys k = (Keys)e.KeyChar;
                // Control characters such as backspace are always allowed through.
                if (char.IsControl(e.KeyChar) || k == Keys.Back)
                {
                    return;
                }
            }
            catch
            {
            }

            if (!_PatientSearchPattern.IsMatch(e.KeyChar.ToString()))
            {
                // Any other character that fails the pattern and is not '*' is marked handled, so
                // it is not entered.
                if (!e.KeyChar.Equals('*'))
                {
                    e.Handled = true;
                }
            }
        }

        private void tbKt_DAS_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                // The box is read-only, so Delete or Backspace clears the whole selection.
                // Clearing the Tag also drops the Ik and Datenannahmestelle filters.
                if (!string.IsNullOrEmpty(tbKt_DAS_Search.Text))
                {
                    tbKt_DAS_Search.Text = string.Empty;
                    tbKt_DAS_Search.Tag = null;
                }
            }
        }

        private void _CbDa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tooltip shows the full name, which the 130 px box may cut off.
            this.toolTip1.SetToolTip(this._CbDa, this._CbDa.Text);
        }
        #endregion
        #endregion
    }
}
