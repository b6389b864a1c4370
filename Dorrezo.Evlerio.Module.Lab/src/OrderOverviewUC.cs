/*
 * Collects order search criteria from the lab journal UI and hands them to the lab journal
 * document's PerformOrderSearch. MoreInitialization binds the document, fills the lab list, resets
 * the criteria and starts a background search; the start button validates the input and runs a
 * foreground search. Each Get...4Search helper turns one control into a criterion value, returning
 * null when that control holds nothing. GetPatientString4Search also sets _SearchPatientByNumber
 * as a side effect, and DoSearch reads that flag right after calling it. Committing a new lab
 * resets every criterion and rebuilds the quarter list from that lab's oldest order.
 */
namespace Dorrezo.Evlerio.Module.Lab
{
    using Dorrezo.Evlerio.Beo.Lab;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Win;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class OrderOverviewUC : BaseLabControl
    {
        /// <summary>
        /// Quarter choices rebuilt by InitCbxQuarters; read only when the period option at index 1
        /// is chosen.
        /// </summary>
        private QuarterSelection _cbPeriodQuarter;
        /// <summary>
        /// Set in MoreInitialization; InitCbxLabs and DoSearch dereference it, so they depend on
        /// that call having run first.
        /// </summary>
        private LabJournalDocument _Document;
        /// <summary>
        /// Written only by GetPatientString4Search, so it reflects the patient text as of the last
        /// call to that method.
        /// </summary>
        private bool _SearchPatientByNumber;
        private const string SEPARATOR = ",";
        private IContainer components;
        private UltraCheckEditor _ckFinalFinding;
        private UltraCheckEditor _ckNoFinding;
        private UltraCheckEditor _ckPartialFinding;
        private UltraCheckEditor _ckSupplementalFinding;
        private UltraComboEditor _cbCareProvider;
        private UltraComboEditor _cbLaboratory;
        private UltraDateTimeEditor _dtPeriodFrom;
        private UltraDateTimeEditor _dtPeriodUntil;
        private UltraGroupBox _gbEinstellungenBefundarten;
        private UltraGroupBox _gbEinstellungenSuche;
        private UltraGroupBox _gbEinstellungenZeitraum;
        private UltraGroupBox _gbSearchOptions;
        private UltraButton _ubStartSearch;
        private TextBox _tbAnforderungsIdent;
        private TextBox _tbPatient;
        private UltraLabel _ulLaboratory;
        private UltraLabel _ulMedicator;
        private UltraLabel _ulOrderIdent;
        private UltraLabel _ulPatient;
        private UltraLabel _ulPeriodUntil;
        private UltraOptionSet _optPeriod;

        public OrderOverviewUC()
        {
            this.InitializeComponent();
        }

        public void EnableDisableControls()
        {
        }

        /// <summary>
        /// Joins the match strings of the checked finding types with commas: final adds
        /// Archivbefund and Endbefund, partial adds Teilbefund and VorlaeufigerBefund, supplemental
        /// adds Nachforderung. The "no finding" box is not part of this list; DoSearch sends it
        /// separately as WithoutFindings.
        /// </summary>
        private string GetFindingTypes4Search()
        {
            string findingTypes = string.Empty;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            if (this._ckFinalFinding.Checked)
            {
                builder.Append(Finding.GetFindingTypeMatch(FindingType.Archivbefund));
                builder.Append(",");
                builder.Append(Finding.GetFindingTypeMatch(FindingType.Endbefund));
                builder.Append(",");
            }
            if (this._ckPartialFinding.Checked)
            {
                builder.Append(Finding.GetFindingTypeMatch(FindingType.Teilbefund));
                builder.Append(",");
                builder.Append(Finding.GetFindingTypeMatch(FindingType.VorlaeufigerBefund));
                builder.Append(",");
            }
            if (this._ckSupplementalFinding.Checked)
            {
                builder.Append(Finding.GetFindingTypeMatch(FindingType.Nachforderung));
            }
            findingTypes = builder.ToString();
            // Only final or partial can leave a trailing comma, and at most one. With only final
            // checked, "A,E," becomes "A,E".
            if (findingTypes.EndsWith(","))
            {
                findingTypes = findingTypes.Substring(0, findingTypes.Length - 1);
            }
            // With none of the three boxes checked, the result is null rather than an empty
            // string.
            if (findingTypes == string.Empty)
            {
                return null;
            }
            return findingTypes;
        }

        /// <summary>
        /// Returns the text untrimmed, so whitespace is passed through unchanged; the box accepts
        /// at most 13 characters.
        /// </summary>
        private string GetOrderIdent4Search()
        {
            if (this._tbAnforderungsIdent.Text != string.Empty)
            {
                return this._tbAnforderungsIdent.Text;
            }
            return null;
        }

        /// <summary>
        /// Decides between number and name search. For example, "#123" sets the flag and returns
        /// "123", "123" sets it and returns "123", "Smith" clears it and returns "Smith", and blank
        /// text clears it and returns null. "#abc" is not numeric, so it is searched as a name
        /// including the "#".
        /// </summary>
        private string GetPatientString4Search()
        {
            if (this._tbPatient.Text.Trim().Length != 0)
            {
                long result = 0L;
                if (this._tbPatient.Text.StartsWith("#") && long.TryParse(this._tbPatient.Text.Substring(1), out result))
                {
                    this._SearchPatientByNumber = true;
                    return this._tbPatient.Text.Substring(1);
                }
                if (long.TryParse(this._tbPatient.Text.Substring(0), out result))
                {
                    this._SearchPatientByNumber = true;
                    return this._tbPatient.Text;
                }
            }
            this._SearchPatientByNumber = false;
            if (this._tbPatient.Text.Trim() != string.Empty)
            {
                return this._tbPatient.Text;
            }
            return null;
        }

        /// <summary>
        /// The "all" entry carries a null DataValue, so choosing it, or having no selection, yields
        /// null.
        /// </summary>
        private long? GetLabID4Search()
        {
            if ((this._cbLaboratory.SelectedItem != null) && (this._cbLaboratory.SelectedItem.DataValue != null))
            {
                return ((Laboratory)this._cbLaboratory.SelectedItem.DataValue).LabID;
            }
            return null;
        }

        /// <summary>
        /// Same pattern as GetLabID4Search, but reads the CareProvider ID.
        /// </summary>
        private long? GetCareProvider4Search()
        {
            if ((this._cbCareProvider.SelectedItem != null) && (this._cbCareProvider.SelectedItem.DataValue != null))
            {
                return new long?(((CareProvider)this._cbCareProvider.SelectedItem.DataValue).ID);
            }
            return null;
        }

        /// <summary>
        /// Returns [begin, end]. For option 0, today the 20th gives begin the 6th and end the 20th,
        /// both at midnight. Option 1 returns LabHelper's array for the selected quarter directly.
        /// Option 2 takes the picker dates with the time dropped. Any other index leaves both
        /// entries null.
        /// </summary>
        private DateTime?[] GetPeriod4Search()
        {
            DateTime? periodBegin = null;
            DateTime? periodEnd = null;
            DateTime?[] times = new DateTime?[2];
            if (this._optPeriod.CheckedIndex == 0)
            {
                DateTime now = DateTime.Now;
                periodEnd = new DateTime?(now.Date);
                now = periodEnd.Value;
                periodBegin = new DateTime?(now.AddDays(-14.0));
                periodBegin = new DateTime?(periodBegin.Value.Date);
            }
            if (this._optPeriod.CheckedIndex == 1)
            {
                LabHelper.QuarterItem selectedItem = (LabHelper.QuarterItem)this._cbPeriodQuarter.SelectedItem;
                return LabHelper.GetInstance().GetDatesFromQuarter(selectedItem);
            }
            if (this._optPeriod.CheckedIndex == 2)
            {
                periodBegin = new DateTime?(this._dtPeriodFrom.DateTime.Date);
                periodEnd = new DateTime?(this._dtPeriodUntil.DateTime.Date);
            }
            times[0] = periodBegin;
            times[1] = periodEnd;
            return times;
        }

        /// <summary>
        /// Adds the current user's care providers after a null-valued "all" entry and selects that
        /// entry, so the default criterion is null.
        /// </summary>
        private void InitCbxCareProviders()
        {
            this._cbCareProvider.Items.Clear();
            ValueListItem item = new ValueListItem(null, SR.CbItemAll);
            this._cbCareProvider.Items.Add(item);
            foreach (CareProvider provider in World.Instance.CurrentUser.GetCareProviders())
            {
                ValueListItem providerItem = new ValueListItem(provider, provider.Name);
                this._cbCareProvider.Items.Add(providerItem);
            }
            this._cbCareProvider.SelectedItem = item;
        }

        /// <summary>
        /// Unlike the care provider list, no entry is selected here.
        /// </summary>
        private void InitCbxLabs()
        {
            this._cbLaboratory.Items.Clear();
            ValueListItem item = new ValueListItem(null, SR.CbItemAll);
            this._cbLaboratory.Items.Add(item);
            foreach (Laboratory laboratory in this._Document.LabList)
            {
                item = new ValueListItem(laboratory, laboratory.Name);
                this._cbLaboratory.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the quarter list newest first and selects index 0. The list depends on the current
        /// lab selection, so it must be rebuilt whenever the lab changes.
        /// </summary>
        private void InitCbxQuarters()
        {
            this._cbPeriodQuarter.DataSource = null;
            this._cbPeriodQuarter.Items.Clear();
            LabHelper.QuarterItem[] o = null;
            DateTime time2;
            long? lABID = this.GetLabID4Search();
            if (lABID.HasValue)
            {
                Order order = LabHelper.GetInstance().GetOldestOrderForLab(lABID.Value);
                if (order != null)
                {
                    // With n quarters from the oldest order to now, j=0 stores the order date in
                    // o[n-1] and j=n-1 stores that date plus 3(n-1) months in o[0].
                    o = new LabHelper.QuarterItem[LabHelper.GetInstance().CountQuartersFromDateToNow(order.OrderDate)];
                    time2 = new DateTime(order.OrderDate.Year, order.OrderDate.Month, order.OrderDate.Day);
                    for (int j = 0; j < o.Length; j++)
                    {
                        o[(o.Length - 1) - j] = new LabHelper.QuarterItem(time2.AddMonths(3 * j));
                    }
                    this._cbPeriodQuarter.Items.AddRange((object[])o);
                    this._cbPeriodQuarter.SelectedIndex = 0;
                    return;
                }
            }
            // With no lab chosen, or no orders for it, the list holds eight quarters. For i=8 the
            // date is two years ago plus 24 months, which is now, stored in o[0]; for i=1 it is 21
            // months ago, stored in o[7].
            o = new LabHelper.QuarterItem[8];
            time2 = DateTime.Now.AddYears(-2);
            for (int i = 1; i <= o.Length; i++)
            {
                o[o.Length - i] = new LabHelper.QuarterItem(time2.AddMonths(3 * i));
            }
            this._cbPeriodQuarter.Items.AddRange(o);
            this._cbPeriodQuarter.SelectedIndex = 0;
        }

        /// <summary>
        /// The order matters: the document is needed by InitCbxLabs and DoSearch, and the labs are
        /// loaded before the reset so the quarter list can read the lab combo. The first search
        /// uses the defaults: the last 14 days, with no finding and partial findings.
        /// </summary>
        internal override void MoreInitialization()
        {
            base.MoreInitialization();
            this._Document = base.Document as LabJournalDocument;
            this.InitCbxLabs();
            this._dtPeriodFrom.Value = DateTime.Today;
            this._dtPeriodUntil.Value = DateTime.Today;
            this.SetSearchCriteriaToDefault();
            this.DoSearch(true);
        }

        private void SetSearchCriteriaToDefault()
        {
            this._optPeriod.CheckedIndex = 0;
            this.InitCbxQuarters();
            this._ckNoFinding.Checked = true;
            this._ckPartialFinding.Checked = true;
            this._ckSupplementalFinding.Checked = false;
            this._ckFinalFinding.Checked = false;
            this._tbAnforderungsIdent.Text = string.Empty;
            this._tbPatient.Text = string.Empty;
            this.InitCbxCareProviders();
        }

        /// <summary>
        /// Reads each helper into an OrderSearchCriteria and passes it to the document. The flag on
        /// the next line must be read after GetPatientString4Search has run.
        /// </summary>
        private void DoSearch(bool pIsBackgroundSearch)
        {
            OrderSearchCriteria pCriteria = new OrderSearchCriteria();
            pCriteria.LabID = this.GetLabID4Search();
            pCriteria.CareProviderID = this.GetCareProvider4Search();
            pCriteria.FindingTypes = this.GetFindingTypes4Search();
            pCriteria.WithoutFindings = this._ckNoFinding.Checked;
            pCriteria.AnforderungsIdent = this.GetOrderIdent4Search();
            pCriteria.PatientSearchString = this.GetPatientString4Search();
            pCriteria.SearchPatientByNumber = this._SearchPatientByNumber;
            if (this._SearchPatientByNumber)
            {
                // The second call returns the same digits, and long.Parse succeeds because the
                // flag is set only after long.TryParse has accepted that text.
                pCriteria.PatientNumber = new long?(long.Parse(this.GetPatientString4Search()));
            }
            pCriteria.CareProviderID = this.GetCareProvider4Search();
            DateTime?[] nullablePeriod = this.GetPeriod4Search();
            pCriteria.PeriodBegin = nullablePeriod[0];
            pCriteria.PeriodEnd = nullablePeriod[1];
            this._Document.PerformOrderSearch(pCriteria, pIsBackgroundSearch);
        }

        /// <summary>
        /// Shows an error and returns false for the first failing rule. For a custom range, both
        /// dates must be set and from must not be after until. At least one of the four finding
        /// boxes must be checked. Patient text that is not numeric, with or without a leading "#",
        /// must be at least 3 trimmed characters.
        /// </summary>
        private bool ValidateBeforeSearch()
        {
            if (this._optPeriod.CheckedIndex == 2)
            {
                if ((this._dtPeriodFrom.Value == null) || (this._dtPeriodUntil.Value == null))
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, SR.SearchValidateDateEmpty);
                    return false;
                }
                if (((this._dtPeriodFrom.Value != null) && (this._dtPeriodUntil.Value != null)) && (((DateTime)this._dtPeriodFrom.Value) > ((DateTime)this._dtPeriodUntil.Value)))
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, SR.SearchValidateDate);
                    return false;
                }
            }
            if ((((!this._ckFinalFinding.Checked && !this._ckNoFinding.Checked) && !this._ckPartialFinding.Checked) && !this._ckSupplementalFinding.Checked))
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.SearchValidateFindingType);
                return false;
            }
            if (this._tbPatient.Text.Trim() != string.Empty)
            {
                long result = 0L;
                // Numeric input skips the length rule, so "#5" or "7" is accepted.
                if ((this._tbPatient.Text.StartsWith("#") && long.TryParse(this._tbPatient.Text.Substring(1), out result)) || long.TryParse(this._tbPatient.Text.Substring(0), out result))
                {
                    return true;
                }
                if (this._tbPatient.Text.Trim().Length < 3)
                {
                    MessageDialog.ShowError(this, SR.PatientSearchFieldToShort);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets every criterion, including the quarter list for the new lab, without starting a
        /// search.
        /// </summary>
        private void _cbLaboratory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.SetSearchCriteriaToDefault();
        }

        /// <summary>
        /// Enables only the inputs that belong to the chosen period option. It is wired to both
        /// Click and ValueChanged.
        /// </summary>
        private void _optPeriod_ValueChanged(object sender, EventArgs e)
        {
            if (this._optPeriod.CheckedIndex == 0)
            {
                this._cbPeriodQuarter.Enabled = false;
                this._dtPeriodFrom.Enabled = false;
                this._dtPeriodUntil.Enabled = false;
            }
            if (this._optPeriod.CheckedIndex == 1)
            {
                this._cbPeriodQuarter.Enabled = true;
                this._dtPeriodFrom.Enabled = false;
                this._dtPeriodUntil.Enabled = false;
            }
            if (this._optPeriod.CheckedIndex == 2)
            {
                this._cbPeriodQuarter.Enabled = false;
                this._dtPeriodFrom.Enabled = true;
                this._dtPeriodUntil.Enabled = true;
            }
        }

        /// <summary>
        /// Runs a foreground search only after validation passes. Any failure is rethrown as an
        /// ApplicationException carrying SR.OrderSearchExceptionMsg, with the original exception as
        /// its inner exception.
        /// </summary>
        private void _ubStartSearch_Click(object sender, EventArgs e)
        {
            if (this.ValidateBeforeSearch())
            {
                try
                {
                    using (new CursorControl())
                    {
                        this.DoSearch(false);
                    }
                }
                catch (System.Exception exception)
                {
                    throw new System.ApplicationException(SR.OrderSearchExceptionMsg, exception);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The three period option items get DataValues 0, 1 and 2, matching the
        /// CheckedIndex values tested in GetPeriod4Search, ValidateBeforeSearch and
        /// _optPeriod_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ValueListItem item = new ValueListItem();
            ValueListItem item2 = new ValueListItem();
            ValueListItem item3 = new ValueListItem();
            this._gbSearchOptions = new UltraGroupBox();
            this._cbLaboratory = new UltraComboEditor();
            this._ulLaboratory = new UltraLabel();
            this._ubStartSearch = new UltraButton();
            this._gbEinstellungenSuche = new UltraGroupBox();
            this._tbPatient = new TextBox();
            this._tbAnforderungsIdent = new TextBox();
            this._cbCareProvider = new UltraComboEditor();
            this._ulPatient = new UltraLabel();
            this._ulMedicator = new UltraLabel();
            this._ulOrderIdent = new UltraLabel();
            this._gbEinstellungenBefundarten = new UltraGroupBox();
            this._ckSupplementalFinding = new UltraCheckEditor();
            this._ckFinalFinding = new UltraCheckEditor();
            this._ckPartialFinding = new UltraCheckEditor();
            this._ckNoFinding = new UltraCheckEditor();
            this._gbEinstellungenZeitraum = new UltraGroupBox();
            this._cbPeriodQuarter = new QuarterSelection();
            this._dtPeriodUntil = new UltraDateTimeEditor();
            this._dtPeriodFrom = new UltraDateTimeEditor();
            this._ulPeriodUntil = new UltraLabel();
            this._optPeriod = new UltraOptionSet();
            this._gbSearchOptions.BeginInit();
            this._gbSearchOptions.SuspendLayout();
            this._cbLaboratory.BeginInit();
            this._gbEinstellungenSuche.BeginInit();
            this._gbEinstellungenSuche.SuspendLayout();
            this._cbCareProvider.BeginInit();
            this._gbEinstellungenBefundarten.BeginInit();
            this._gbEinstellungenBefundarten.SuspendLayout();
            this._gbEinstellungenZeitraum.BeginInit();
            this._gbEinstellungenZeitraum.SuspendLayout();
            this._dtPeriodUntil.BeginInit();
            this._dtPeriodFrom.BeginInit();
            this._optPeriod.BeginInit();
            base.SuspendLayout();
            this._gbSearchOptions.Controls.Add(this._cbLaboratory);
            this._gbSearchOptions.Controls.Add(this._ulLaboratory);
            this._gbSearchOptions.Controls.Add(this._ubStartSearch);
            this._gbSearchOptions.Controls.Add(this._gbEinstellungenSuche);
            this._gbSearchOptions.Controls.Add(this._gbEinstellungenBefundarten);
            this._gbSearchOptions.Controls.Add(this._gbEinstellungenZeitraum);
            this._gbSearchOptions.Dock = DockStyle.Fill;
            this._gbSearchOptions.Location = new System.Drawing.Point(0, 0);
            this._gbSearchOptions.Name = "_gbSearchOptions";
            this._gbSearchOptions.Size = new System.Drawing.Size(970, 200);
            this._gbSearchOptions.TabIndex = 0;
            this._gbSearchOptions.Text = "Einstellungen";
            this._cbLaboratory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this._cbLaboratory.AutoSize = false;
            this._cbLaboratory.DropDownStyle = DropDownStyle.DropDown;
            this._cbLaboratory.Location = new System.Drawing.Point(0x5c, 0x18);
            this._cbLaboratory.Name = "_cbLaboratory";
            this._cbLaboratory.Size = new System.Drawing.Size(250, 0x15);
            this._cbLaboratory.TabIndex = 1;
            this._cbLaboratory.SelectionChangeCommitted += new EventHandler(this._cbLaboratory_SelectionChangeCommitted);
            this._ulLaboratory.Location = new System.Drawing.Point(7, 0x1d);
            this._ulLaboratory.Name = "_ulLaboratory";
            this._ulLaboratory.Size = new System.Drawing.Size(0x2a, 20);
            this._ulLaboratory.TabIndex = 0;
            this._ulLaboratory.Text = "Labor:";
            this._ubStartSearch.Location = new System.Drawing.Point(890, 0x89);
            this._ubStartSearch.Name = "_ubStartSearch";
            this._ubStartSearch.Size = new System.Drawing.Size(0x4c, 0x17);
            this._ubStartSearch.TabIndex = 5;
            this._ubStartSearch.Text = "Starten";
            this._ubStartSearch.Click += new EventHandler(this._ubStartSearch_Click);
            this._gbEinstellungenSuche.Controls.Add(this._tbPatient);
            this._gbEinstellungenSuche.Controls.Add(this._tbAnforderungsIdent);
            this._gbEinstellungenSuche.Controls.Add(this._cbCareProvider);
            this._gbEinstellungenSuche.Controls.Add(this._ulPatient);
            this._gbEinstellungenSuche.Controls.Add(this._ulMedicator);
            this._gbEinstellungenSuche.Controls.Add(this._ulOrderIdent);
            this._gbEinstellungenSuche.Location = new System.Drawing.Point(0x209, 50);
            this._gbEinstellungenSuche.Name = "_gbEinstellungenSuche";
            this._gbEinstellungenSuche.Size = new System.Drawing.Size(0x16b, 110);
            this._gbEinstellungenSuche.TabIndex = 4;
            this._gbEinstellungenSuche.Text = "Suche nach";
            this._tbPatient.Location = new System.Drawing.Point(0x68, 0x2f);
            this._tbPatient.Name = "_tbPatient";
            this._tbPatient.Size = new System.Drawing.Size(0xeb, 20);
            this._tbPatient.TabIndex = 3;
            this._tbAnforderungsIdent.Location = new System.Drawing.Point(0x68, 20);
            this._tbAnforderungsIdent.MaxLength = 13;
            this._tbAnforderungsIdent.Name = "_tbAnforderungsIdent";
            this._tbAnforderungsIdent.Size = new System.Drawing.Size(0xeb, 20);
            this._tbAnforderungsIdent.TabIndex = 1;
            this._cbCareProvider.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this._cbCareProvider.AutoSize = false;
            this._cbCareProvider.DropDownStyle = DropDownStyle.DropDown;
            this._cbCareProvider.Location = new System.Drawing.Point(0x68, 0x4a);
            this._cbCareProvider.Name = "_cbCareProvider";
            this._cbCareProvider.Size = new System.Drawing.Size(0xeb, 0x14);
            this._cbCareProvider.TabIndex = 5;
            this._ulPatient.Location = new System.Drawing.Point(6, 0x33);
            this._ulPatient.Name = "_ulPatient";
            this._ulPatient.Size = new System.Drawing.Size(100, 0x15);
            this._ulPatient.TabIndex = 2;
            this._ulPatient.Text = "Patient:";
            this._ulMedicator.Location = new System.Drawing.Point(6, 0x4e);
            this._ulMedicator.Name = "_ulMedicator";
            this._ulMedicator.Size = new System.Drawing.Size(100, 0x15);
            this._ulMedicator.TabIndex = 4;
            this._ulMedicator.Text = "Behandler:";
            this._ulOrderIdent.Location = new System.Drawing.Point(6, 0x18);
            this._ulOrderIdent.Name = "_ulOrderIdent";
            this._ulOrderIdent.Size = new System.Drawing.Size(0x6d, 0x15);
            this._ulOrderIdent.TabIndex = 0;
            this._ulOrderIdent.Text = "Anforderungs-Ident:";
            this._gbEinstellungenBefundarten.Controls.Add(this._ckSupplementalFinding);
            this._gbEinstellungenBefundarten.Controls.Add(this._ckFinalFinding);
            this._gbEinstellungenBefundarten.Controls.Add(this._ckPartialFinding);
            this._gbEinstellungenBefundarten.Controls.Add(this._ckNoFinding);
            this._gbEinstellungenBefundarten.Location = new System.Drawing.Point(0x155, 0x33);
            this._gbEinstellungenBefundarten.Name = "_gbEinstellungenBefundarten";
            this._gbEinstellungenBefundarten.Size = new System.Drawing.Size(0xae, 0x6b);
            this._gbEinstellungenBefundarten.TabIndex = 3;
            this._gbEinstellungenBefundarten.Text = "Befundarten";
            this._ckSupplementalFinding.Location = new System.Drawing.Point(7, 0x4e);
            this._ckSupplementalFinding.Name = "_ckSupplementalFinding";
            this._ckSupplementalFinding.Size = new System.Drawing.Size(0x92, 20);
            this._ckSupplementalFinding.TabIndex = 3;
            this._ckSupplementalFinding.Text = "Nachforderung";
            this._ckFinalFinding.Location = new System.Drawing.Point(7, 0x3a);
            this._ckFinalFinding.Name = "_ckFinalFinding";
            this._ckFinalFinding.Size = new System.Drawing.Size(0x92, 20);
            this._ckFinalFinding.TabIndex = 2;
            this._ckFinalFinding.Text = "Endbefund/Archivbefund";
            this._ckPartialFinding.Location = new System.Drawing.Point(7, 0x26);
            this._ckPartialFinding.Name = "_ckPartialFinding";
            this._ckPartialFinding.Size = new System.Drawing.Size(0x91, 20);
            this._ckPartialFinding.TabIndex = 1;
            this._ckPartialFinding.Text = "Teilbefund/Vorbefund";
            this._ckNoFinding.Location = new System.Drawing.Point(7, 0x12);
            this._ckNoFinding.Name = "_ckNoFinding";
            this._ckNoFinding.Size = new System.Drawing.Size(120, 20);
            this._ckNoFinding.TabIndex = 0;
            this._ckNoFinding.Text = "ohne Befund";
            this._gbEinstellungenZeitraum.Controls.Add(this._cbPeriodQuarter);
            this._gbEinstellungenZeitraum.Controls.Add(this._dtPeriodUntil);
            this._gbEinstellungenZeitraum.Controls.Add(this._dtPeriodFrom);
            this._gbEinstellungenZeitraum.Controls.Add(this._ulPeriodUntil);
            this._gbEinstellungenZeitraum.Controls.Add(this._optPeriod);
            this._gbEinstellungenZeitraum.Location = new System.Drawing.Point(6, 50);
            this._gbEinstellungenZeitraum.Name = "_gbEinstellungenZeitraum";
            this._gbEinstellungenZeitraum.Size = new System.Drawing.Size(0x149, 0x6b);
            this._gbEinstellungenZeitraum.TabIndex = 2;
            this._gbEinstellungenZeitraum.Text = "Zeitraum";
            this._cbPeriodQuarter.DisplayMember = "Text";
            this._cbPeriodQuarter.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbPeriodQuarter.Location = new System.Drawing.Point(0x56, 0x2f);
            this._cbPeriodQuarter.Name = "_cbPeriodQuarter";
            this._cbPeriodQuarter.ShowEmptyItem = true;
            this._cbPeriodQuarter.Size = new System.Drawing.Size(0x56, 0x15);
            this._cbPeriodQuarter.TabIndex = 1;
            this._cbPeriodQuarter.ValueMember = "Tag";
            this._dtPeriodUntil.AutoSize = false;
            this._dtPeriodUntil.Location = new System.Drawing.Point(0xc5, 0x4c);
            this._dtPeriodUntil.Name = "_dtPeriodUntil";
            this._dtPeriodUntil.Size = new System.Drawing.Size(0x56, 0x15);
            this._dtPeriodUntil.TabIndex = 4;
            this._dtPeriodFrom.AutoSize = false;
            this._dtPeriodFrom.Location = new System.Drawing.Point(0x56, 0x4c);
            this._dtPeriodFrom.Name = "_dtPeriodFrom";
            this._dtPeriodFrom.Size = new System.Drawing.Size(0x56, 0x15);
            this._dtPeriodFrom.TabIndex = 2;
            this._ulPeriodUntil.Location = new System.Drawing.Point(0xae, 80);
            this._ulPeriodUntil.Name = "_ulPeriodUntil";
            this._ulPeriodUntil.Size = new System.Drawing.Size(0x1b, 0x11);
            this._ulPeriodUntil.TabIndex = 3;
            this._ulPeriodUntil.Text = "bis:";
            this._optPeriod.BorderStyle = UIElementBorderStyle.None;
            item.DataValue = 0;
            item.DisplayText = " Letzte 14 Tage";
            item2.DataValue = 1;
            item2.DisplayText = " Quartal:";
            item3.DataValue = 2;
            item3.DisplayText = " Datum von:";
            this._optPeriod.Items.AddRange(new ValueListItem[] { item, item2, item3 });
            this._optPeriod.ItemSpacingVertical = 15;
            this._optPeriod.Location = new System.Drawing.Point(6, 14);
            this._optPeriod.Name = "_optPeriod";
            this._optPeriod.Size = new System.Drawing.Size(0x10f, 0x53);
            this._optPeriod.TabIndex = 0;
            this._optPeriod.Click += new EventHandler(this._optPeriod_ValueChanged);
            this._optPeriod.ValueChanged += new EventHandler(this._optPeriod_ValueChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            base.Controls.Add(this._gbSearchOptions);
            base.Name = "OrderOverviewUC";
            base.Size = new System.Drawing.Size(970, 200);
            this._gbSearchOptions.EndInit();
            this._gbSearchOptions.ResumeLayout(false);
            this._cbLaboratory.EndInit();
            this._gbEinstellungenSuche.EndInit();
            this._gbEinstellungenSuche.ResumeLayout(false);
            this._cbCareProvider.EndInit();
            this._gbEinstellungenBefundarten.EndInit();
            this._gbEinstellungenBefundarten.ResumeLayout(false);
            this._gbEinstellungenZeitraum.EndInit();
            this._gbEinstellungenZeitraum.ResumeLayout(false);
            this._dtPeriodUntil.EndInit();
            this._dtPeriodFrom.EndInit();
            this._optPeriod.EndInit();
            base.ResumeLayout(false);
        }
    }
}
