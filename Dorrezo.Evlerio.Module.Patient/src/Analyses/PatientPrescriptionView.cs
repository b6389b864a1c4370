/*
 * Shows prescription statistics for the current cost center in a paged, two-band master/detail
 * grid, grouped either by patient or by medicament, and prints or exports the same result.
 * btStart_Click turns the filter controls into a PrescriptionStatisticRequest. LoadData fetches
 * the result from the legacy analyses service into _Data and rebuilds both groupings, _PatientView
 * and _MedicamentView. FillGrid then builds a DataSet for one page of the grouping the radio
 * buttons select, and GridInitializeLayout shapes its columns. Page size is stored per user.
 * Showing or hiding the view binds or disables ribbon commands and swaps the main window's accept
 * button.
 */
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    /// <summary>
    /// Zeigt basierend auf den übergebenen Daten die PatientView an.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class PatientPrescriptionView : Analyses.AnalysesSubView, IDisposable
    {
        #region private fields
        /// <summary>
        /// Rows per grid page. LoadPagingMaxRowCount fills it during Init, passing 10 as the
        /// fallback. _CountControl_PagingChanged updates it and persists any changed value through
        /// SavePagingMaxRowCount.
        /// </summary>
        private int _PagingMaxRowCount;
        /// <summary>
        /// Property-service path under which the page size is stored per user. Both load and save
        /// turn it into the container path with UncPathHelper.BuildDbsUncPath and ExtractPath.
        /// </summary>
        private string _AnalysesKey = "/System/PatientPrescriptionView/";
        /// <summary>
        /// Key of the page-size property inside the container addressed by _AnalysesKey.
        /// </summary>
        private string _PagingKey = "PagingRowCount";
        /// <summary>
        /// Grunddatensatz
        /// </summary>
        private Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatistic _Data;
        /// <summary>
        /// Accept button the main window had before this view made btStart its accept button. It is
        /// restored when the view is hidden or disposed while btStart is still the accept button.
        /// </summary>
        private System.Windows.Forms.IButtonControl _FormerAcceptButton;
        /// <summary>
        /// Liste der Patienten
        /// </summary>
        private SortedList<string, Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticPatient> _PatientView = new SortedList<string, Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticPatient>();
        /// <summary>
        /// Liste der Medikamente
        /// </summary>
        private SortedList<string, Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticMedicament> _MedicamentView = new SortedList<string, Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticMedicament>();
        /// <summary>
        /// Set after the first Dispose, so the unsubscribe, the accept-button restore and the
        /// component disposal run once even if Dispose is called again.
        /// </summary>
        private bool _Disposed = false;
        #endregion

        #region Infragistics.Win.UltraWinGrid.UltraGrid ugPatients
        /// <summary>
        /// Two-band grid. Band 0 holds the grouping rows (patients or medicaments) and band 1 their
        /// detail rows, linked through the DataRelation that FillGrid adds to each new DataSet.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPatients;
        #endregion

        #region System.ComponentModel.Container components
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region System.Windows.Forms.Panel panel1
        private System.Windows.Forms.Panel panel1;
        #endregion

        #region System.Windows.Forms.GroupBox groupBox1
        private System.Windows.Forms.GroupBox groupBox1;
        #endregion

        #region System.Windows.Forms.ComboBox comboBoxCareProviders
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        #endregion

        #region System.Windows.Forms.Label label1
        private System.Windows.Forms.Label label1;
        #endregion

        #region System.Windows.Forms.ComboBox comboBoxPrescriptionType
        private System.Windows.Forms.ComboBox comboBoxPrescriptionType;
        #endregion

        #region System.Windows.Forms.Label label3
        private System.Windows.Forms.Label label3;
        #endregion

        #region System.Windows.Forms.Button btStart
        private System.Windows.Forms.Button btStart;
        #endregion

        #region ContextMenu
        /// <summary>
        /// Context menu attached to the grid. cmsContext_Opening lets it open only while a patient
        /// master row is active.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
        #endregion

        /// <summary>
        /// Paging control above the grid. Its PagingChanged event delivers 1-based page bounds that
        /// end up in FillGrid, and its ExpandAll and CollapseAll events expand or collapse the grid
        /// rows.
        /// </summary>
        private PagingControl _CountControl;

        #region System.Windows.Forms.Label _lblTime
        private System.Windows.Forms.Label _lblTime;
        #endregion

        #region System.Windows.Forms.RadioButton _rbTimeSpan
        private System.Windows.Forms.RadioButton _rbTimeSpan;
        #endregion

        #region System.Windows.Forms.RadioButton _rbQuarter
        private System.Windows.Forms.RadioButton _rbQuarter;
        #endregion

        #region System.Windows.Forms.ComboBox _cbQuartal
        private System.Windows.Forms.ComboBox _cbQuartal;
        #endregion

        #region Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        #endregion

        #region Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        #endregion

        #region System.Windows.Forms.Label lblRebateCategory
        private System.Windows.Forms.Label lblRebateCategory;
        #endregion

        #region System.Windows.Forms.ComboBox comboBoxRebateCategories
        private System.Windows.Forms.ComboBox comboBoxRebateCategories;
        #endregion

        #region System.Windows.Forms.TextBox tbSearchTerm
        private System.Windows.Forms.TextBox tbSearchTerm;
        #endregion

        #region System.Windows.Forms.Label label2
        private System.Windows.Forms.Label label2;
        #endregion

        #region System.Windows.Forms.GroupBox groupBox2
        private System.Windows.Forms.GroupBox groupBox2;
        #endregion

        #region System.Windows.Forms.RadioButton rbGroupByArticle
        private System.Windows.Forms.RadioButton rbGroupByArticle;
        #endregion

        #region System.Windows.Forms.RadioButton rbGroupByPatient
        private System.Windows.Forms.RadioButton rbGroupByPatient;
        #endregion

        #region System.Windows.Forms.Button btnExport
        private System.Windows.Forms.Button btnExport;
        #endregion

        #region public PatientPrescriptionView()
        /// <summary>
        /// Konstruktor. 
        /// </summary>
        public PatientPrescriptionView()
        {
            // Creates and lays out all controls. Init, which the cost-center handler below calls,
            // works on these controls.
            this.InitializeComponent();

            // UmService may be null here, in which case no subscription is made. Dispose performs
            // the same null check before unsubscribing.
            if (UmService != null)
            {
                UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
            }
        }
        #endregion

        /// <summary>
        /// When the user's cost center changes, Init rebuilds the filters for the new cost center
        /// and unbinds the grid. _Data and both groupings keep the last result until the next
        /// search.
        /// </summary>
        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            this.Init();
        }

        #region CUSTOM PROPERTIES

        #region CostCenter
        /// <summary>
        /// Kostenträger
        /// </summary>
        public Dorrezo.Evlerio.Security.CostCenterBase CostCenter
        {
            // The cast requires Document to be an AnalysesDocument and throws for any other
            // document type. Every filter list, request and printout reads the cost center through
            // this property.
            get { return ((AnalysesDocument)this.Document).CostCenter; }
        }
        #endregion

        #region DefaultSubViewKey
        /// <summary>
        /// Gets the default key for this subview instance.
        /// </summary>
        /// <value>The default key.</value>
        public static string DefaultSubViewKey
        {
            // Key of this subview. Each print path also passes it to
            // StatisticHelper.CreateCentralPrintdocument when building its descriptor.
            get { return "PatientPrescriptionView"; }
        }
        #endregion

        #endregion

        #region METHODS

        #region FillPrescriptionTypes()
        /// <summary>
        /// Abfüllen der zur Abrechnung vorgesehenen Formulararten.
        /// </summary>
        internal void FillPrescriptionTypes()
        {
            // The capacity is the number of PrescriptionFormularType values, so the list never has
            // to grow while the filtered entries are added.
            List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem> lst = new List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem>((Enum.GetValues(typeof(Dorrezo.Evlerio.Beo.Analyses.PrescriptionFormularType)).Length));
            // Enum.GetValues returns the values ordered by their underlying numbers, so the
            // entries appear in that order. Each value except the four excluded below becomes an
            // entry labelled with ContainerTools.GetDisplayText and tagged with the enum value.
            foreach (PrescriptionFormularType pft in Enum.GetValues(typeof(Dorrezo.Evlerio.Beo.Analyses.PrescriptionFormularType)))
            {
                if (pft != PrescriptionFormularType.NotSet
                    && pft != PrescriptionFormularType.None
                    && pft != PrescriptionFormularType.Medical
                    && pft != PrescriptionFormularType.BTM)
                {
                    string text = Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(pft);
                    Dorrezo.Evlerio.Beo.Forms.ComboBoxItem cbi = new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(text, pft);
                    lst.Add(cbi);
                }
            }
            // The NotSet "all" entry goes on top only when at least two types remain.
            // btStart_Click treats NotSet as no type filter. With a single type, that type is
            // preselected and always sent. Example: three eligible types give four entries, with
            // "all" preselected.
            if (lst.Count > 1)
                lst.Insert(0, new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(SR.Alle, PrescriptionFormularType.NotSet));
            // DisplayMember and ValueMember bind to ComboBoxItem's Text and Tag. SelectedValue is
            // therefore the PrescriptionFormularType that btStart_Click and GetPrintingData cast
            // back.
            comboBoxPrescriptionType.DataSource = lst;
            comboBoxPrescriptionType.DisplayMember = "Text";
            comboBoxPrescriptionType.ValueMember = "Tag";
            comboBoxPrescriptionType.SelectedIndex = 0;
            // With one entry or none there is nothing to choose, so the combo is disabled.
            comboBoxPrescriptionType.Enabled = comboBoxPrescriptionType.Items.Count > 1;
        }
        #endregion

        #region FillRebateCategories()
        /// <summary>
        /// Fills the rebate-category filter with a fixed set of eight categories, with
        /// NoRebateCategories first and preselected. The request takes the combo's Text, while
        /// GetPrintingData takes its tag. Init shows the combo only for AbrechnungsArtIV cost
        /// centers.
        /// </summary>
        internal void FillRebateCategories()
        {
            List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem> lst = new List<Dorrezo.Evlerio.Beo.Forms.ComboBoxItem>((Enum.GetValues(typeof(RebateCategories)).Length));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.NoRebateCategories), RebateCategories.NoRebateCategories));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory4), RebateCategories.RebateCategory4));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory6), RebateCategories.RebateCategory6));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory7), RebateCategories.RebateCategory7));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory8), RebateCategories.RebateCategory8));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory9), RebateCategories.RebateCategory9));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory10), RebateCategories.RebateCategory10));
            lst.Add(new Dorrezo.Evlerio.Beo.Forms.ComboBoxItem(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(RebateCategories.RebateCategory11), RebateCategories.RebateCategory11));

            // The same Text/Tag binding as the prescription-type combo, so SelectedValue is a
            // RebateCategories value.
            comboBoxRebateCategories.DataSource = lst;
            comboBoxRebateCategories.DisplayMember = "Text";
            comboBoxRebateCategories.ValueMember = "Tag";
            comboBoxRebateCategories.SelectedIndex = 0;
            // With the eight fixed entries this always evaluates to true.
            comboBoxRebateCategories.Enabled = comboBoxRebateCategories.Items.Count > 1;
        }
        #endregion

        #region FillGrid(KeyValuePair<int, int> index)
        /// <summary>
        /// Tabelle mit den entsprechenden Artikeln der PAge füllen
        /// </summary>
        /// <param name="index"></param>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            #region initial
            // Turned off again at the end of this method. It covers the table building and the
            // grid layout and row events that the DataSource assignment raises.
            SetWaitCursor(true);

            // A new DataSet is built on every call and holds only the current page. "Master"
            // carries the grouping rows and "Detail" their children.
            DataSet ds = new DataSet("Data");
            DataTable dtM = new DataTable("Master");
            DataTable dtD = new DataTable("Detail");

            #region für Sicht nach Patienten
            // The checked grouping button decides both table schemas. GridInitializeLayout reads
            // the same button to address columns by name, so the two must agree when DataSource is
            // set.
            if (rbGroupByPatient.Checked)
            {
                #region columns Master
                // Hidden column carrying the patient object, so that getSelectedPatient and
                // ugPatients_InitializeRow can get it back from a grid row.
                dtM.Columns.Add("container", typeof(PrescriptionStatisticPatient));
                // Text column that is always empty. GridInitializeLayout gives it an empty header
                // and a fixed width of 150.
                dtM.Columns.Add("placeholder", typeof(string));
                // Int64 key of the master/detail relation. GridAfterCellActivate and
                // ugPatients_MouseDoubleClick unbox it as long, which works because the column
                // type is Int64.
                dtM.Columns.Add("patientid", typeof(Int64));
                dtM.Columns.Add("patient", typeof(string));
                dtM.Columns.Add("birthdate", typeof(string));
                dtM.Columns.Add("membershipid", typeof(string));
                dtM.Columns.Add("sum", typeof(string));
                #endregion

                #region columns Deatil
                // Each detail row carries its PrescriptionStatisticRow.
                // ugPatients_MouseDoubleClick reads the row's ReferenceKey from it.
                dtD.Columns.Add("container", typeof(PrescriptionStatisticRow));
                dtD.Columns.Add("patientid", typeof(Int64));
                dtD.Columns.Add("membershipid", typeof(string));
                dtD.Columns.Add("created", typeof(DateTime));
                dtD.Columns.Add("packagename", typeof(string));
                dtD.Columns.Add("pcn", typeof(string));
                dtD.Columns.Add("atc", typeof(string));
                dtD.Columns.Add("packagesize", typeof(string));
                dtD.Columns.Add("packagetype", typeof(string));
                dtD.Columns.Add("price", typeof(string));
                dtD.Columns.Add("producername", typeof(string));
                dtD.Columns.Add("printed", typeof(DateTime));
                dtD.Columns.Add("formulartype", typeof(string));
                #endregion

                #region rows
                // index holds 1-based, inclusive page bounds, so the loop covers the 0-based
                // positions Key-1 through Value-1. Example: with 10 rows per page, page 3 arrives
                // as (21, 30) and shows the entries at positions 20 to 29.
                for (int i = index.Key - 1; i < index.Value; i++)
                {
                    // Positions past the end are skipped. Example: bounds (21, 30) with only 25
                    // patients fill positions 20 to 24.
                    if (i < _PatientView.Count)
                    {
                        // Values[i] follows the SortedList key order built in LoadData: surname,
                        // then first name, then birth date.
                        PrescriptionStatisticPatient container = _PatientView.Values[i];

                        DataRow dr = dtM.NewRow();
                        dr["container"] = container;
                        dr["patientid"] = container.PatientId;
                        dr["patient"] = container.StatisticPatientName;
                        dr["placeholder"] = string.Empty;
                        // When getBirthDayDateString(false) returns text, the cell shows
                        // getBirthDayDateString(true). Otherwise it shows the raw BirthDate
                        // string.
                        if (!string.IsNullOrEmpty(container.getBirthDayDateString(false)))
                            dr["birthdate"] = container.getBirthDayDateString(true);
                        else
                            dr["birthdate"] = container.BirthDate;

                        dr["membershipid"] = container.MemberShipId;
                        // Running total of this patient's detail prices. A patient without rows
                        // keeps 0, which still produces a currency string.
                        double _sum = 0;
                        if (container.Data.Count > 0)
                        {
                            foreach (PrescriptionStatisticRow _p in container.Data)
                            {
                                DataRow dr2 = dtD.NewRow();
                                dr2["container"] = _p;
                                dr2["patientid"] = _p.PatientId;
                                // Only the date part is stored. GridInitializeLayout formats the
                                // column as dd.MM.yyyy.
                                dr2["created"] = _p.Created.Date;
                                dr2["formulartype"] = Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(_p.FormularType);
                                dr2["atc"] = _p.ATC;
                                dr2["packagesize"] = _p.PackageSize;
                                dr2["pcn"] = _p.PCN;
                                dr2["packagename"] = _p.PackageName;
                                // The cell holds the text from GetPackagetypeDescription, not the
                                // package-type number.
                                dr2["packagetype"] = this.GetPackagetypeDescription(_p.PackageType);
                                // The numeric Price feeds the patient's sum, while the cell shows
                                // PriceAsString.
                                _sum += _p.Price;
                                dr2["price"] = _p.PriceAsString;
                                dr2["producername"] = _p.ProduceName;
                                // DateTime.MinValue stands for "not printed". The cell then stays
                                // DBNull and shows empty.
                                if (!_p.Printed.Equals(DateTime.MinValue))
                                    dr2["printed"] = _p.Printed;

                                dtD.Rows.Add(dr2);
                            }
                        }
                        // "C" formats with the current culture's currency. Example: detail prices
                        // 12.50 and 7.25 give 19.75 as a currency string.
                        dr["sum"] = _sum.ToString("C");
                        // The order of master and detail additions does not matter here, because
                        // the relation and its constraints are added only after both tables are
                        // complete.
                        dtM.Rows.Add(dr);
                    }
                }
                #endregion
            }
            #endregion

            #region für Sicht nach Artikeln
            else
            {
                #region columns Master
                // Medicament view. Master rows are the PrescriptionStatisticMedicament entries,
                // one per PCN, and detail rows are the patients who received that medicament.
                dtM.Columns.Add("container", typeof(PrescriptionStatisticMedicament));
                dtM.Columns.Add("packagename", typeof(string));
                dtM.Columns.Add("pcn", typeof(string));
                dtM.Columns.Add("atc", typeof(string));
                dtM.Columns.Add("packagesize", typeof(string));
                dtM.Columns.Add("packagetype", typeof(string));
                dtM.Columns.Add("price", typeof(string));
                // Quantity is the number of prescription rows with this PCN across all patients,
                // as counted in LoadData.
                dtM.Columns.Add("quantity", typeof(string));
                dtM.Columns.Add("membershipid", typeof(string));
                dtM.Columns.Add("sum", typeof(string));
                #endregion

                #region columns Deatil
                // Detail rows hold the patient objects that LoadData added to each medicament's
                // Data list.
                dtD.Columns.Add("container", typeof(PrescriptionStatisticPatient));
                dtD.Columns.Add("patientid", typeof(Int64));
                dtD.Columns.Add("patient", typeof(string));
                dtD.Columns.Add("birthdate", typeof(string));
                dtD.Columns.Add("membershipid", typeof(string));
                // Links a patient to its medicament master row. LoadData stores the PCN in the
                // patient's Key for exactly this purpose.
                dtD.Columns.Add("pcn", typeof(string));
                #endregion

                #region rows
                for (int i = index.Key - 1; i < index.Value; i++)
                {
                    if (i < _MedicamentView.Count)
                    {
                        // In this view the sum is only the medicament's single Price; Quantity
                        // does not enter it. Example: Price 10.00 with Quantity 3 still shows
                        // 10.00.
                        double _sum = 0;

                        PrescriptionStatisticMedicament container = _MedicamentView.Values[i];

                        DataRow dr = dtM.NewRow();
                        dr["container"] = container;
                        dr["packagename"] = container.PackageName;
                        dr["pcn"] = container.PCN;
                        dr["atc"] = container.ATC;
                        dr["packagesize"] = container.PackageSize;
                        dr["packagetype"] = this.GetPackagetypeDescription(container.PackageType);
                        dr["price"] = container.PriceAsString;
                        _sum += container.Price;
                        dr["quantity"] = container.Quantity.ToString();

                        if (container.Data.Count > 0)
                        {
                            foreach (PrescriptionStatisticPatient _p in container.Data)
                            {
                                DataRow dr2 = dtD.NewRow();
                                dr2["container"] = _p;
                                dr2["patientid"] = _p.PatientId;
                                dr2["patient"] = _p.StatisticPatientName;
                                // Same birth-date rule as in the patient view:
                                // getBirthDayDateString(true) when the false variant returns text,
                                // otherwise the raw BirthDate.
                                if (!string.IsNullOrEmpty(_p.getBirthDayDateString(false)))
                                    dr2["birthdate"] = _p.getBirthDayDateString(true);
                                else
                                    dr2["birthdate"] = _p.BirthDate;
                                dr2["membershipid"] = _p.MemberShipId;
                                // Key holds the PCN set in LoadData, so this value matches the
                                // master row's pcn column.
                                dr2["pcn"] = _p.Key;
                                dtD.Rows.Add(dr2);
                            }
                        }

                        dr["sum"] = _sum.ToString("C");
                        dtM.Rows.Add(dr);
                    }
                }
                #endregion
            }
            #endregion

            // Both tables must belong to the DataSet before a DataRelation between their columns
            // can be added to it.
            ds.Tables.Add(dtM);
            ds.Tables.Add(dtD);

            DataColumn dcM;
            DataColumn dcD;
            // The relation column is patientid in the patient view and pcn in the medicament view,
            // the two columns both tables share in each schema.
            if (rbGroupByPatient.Checked)
            {
                dcM = dtM.Columns["patientid"];
                dcD = dtD.Columns["patientid"];
            }
            else
            {
                dcM = dtM.Columns["pcn"];
                dcD = dtD.Columns["pcn"];
            }

            // This DataRelation constructor also creates constraints. The master column must be
            // unique, and each detail value must match a master row. Detail rows are added only
            // for master rows on this page, and _MedicamentView has one entry per PCN, so the
            // medicament view meets both rules. In the patient view, each patientid must appear
            // once per page.
            DataRelation drRelA = new DataRelation("drDetail", dcM, dcD);
            ds.Relations.Add(drRelA);

            #region Update документа с информацией
            // The caption shows the size of the whole grouping, not of the page. Example: 57
            // patients give the view title followed by " (57)"; an empty result gives the bare
            // title.
            if (this.Document != null)
            {
                this.Document.ChildWindow.ChangeSubViewCaption(this.Key, string.Concat(SR.PatientPrescriptionView, (getCount() > 0 ? " (" + getCount().ToString() + ")" : "")));
            }
            #endregion

            #region ugPatients
            // Assigning DataSource raises GridInitializeLayout for the new schema and
            // ugPatients_InitializeRow for every row.
            ugPatients.DataSource = ds;

            // The first master row becomes selected and active, so keyboard use and the context
            // menu start on it.
            if (ugPatients.Rows.Count > 0)
            {
                ugPatients.Rows[0].Selected = true;
                ugPatients.ActiveRow = ugPatients.Rows[0];
            }
            #endregion

            SetWaitCursor(false);
            #endregion
        }
        #endregion

        #region GetPackagetypeDescription(int packageType)
        /// <summary>
        /// Turns the numeric package type into display text. 7 yields the DiGA text, and any other
        /// value yields the text for medicines and other prescriptions.
        /// </summary>
        private string GetPackagetypeDescription(int packageType)
        {
            if (packageType == 7)
            {
                return @"Digitale Gesundheitsanwendung (DiGA)";
            }
            return "Arzneimittel, sonstige Verordnungen";
        }
        #endregion

        #region getCount()
        /// <summary>
        /// Size of the grouping the radio buttons currently select, counted over all pages. It
        /// feeds the caption, the footer text and the paging total.
        /// </summary>
        private int getCount()
        {
            if (rbGroupByPatient.Checked)
                return _PatientView.Count;
            else
                return _MedicamentView.Count;
        }
        #endregion

        #region getSelectedPatient()
        /// <summary>
        /// Returns a patient only when a top-band row is active in the patient view. In the
        /// medicament view the top-band container is a PrescriptionStatisticMedicament, so the
        /// as-cast yields null, just as it does when no row is active.
        /// </summary>
        private PrescriptionStatisticPatient getSelectedPatient()
        {
            PrescriptionStatisticPatient retValue = null;

            Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = this.ugPatients.ActiveRow;
            if (activeRow != null && activeRow.Band.Index == 0)
            {
                retValue = activeRow.Cells["container"].Value as PrescriptionStatisticPatient;
            }

            return retValue;
        }
        #endregion

        #region Init()
        /// <summary>
        /// Resets every filter control to its default for the current cost center and unbinds the
        /// grid. InitializeControls calls it, and so does the cost-center change handler. _Data and
        /// both groupings keep their last contents, so print and export still work on them.
        /// </summary>
        internal void Init()
        {
            // The page size is loaded first so the paging control gets it before any data is
            // shown. A missing property container throws from here.
            LoadPagingMaxRowCount();

            this._CountControl.RowCountPerPage = _PagingMaxRowCount;
            this._CountControl.ShowExpandCollapse = true;

            // The care-provider and prescription-type combos are unbound and disabled before being
            // refilled from the current cost center.
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            comboBoxPrescriptionType.DataSource = null;
            comboBoxPrescriptionType.Enabled = false;

            StatisticHelper.FillCareProviders(CostCenter, comboBoxCareProviders, true, null);
            this.FillPrescriptionTypes();
            this.FillRebateCategories();
            // The rebate filter and its label are shown only for AbrechnungsArtIV cost centers.
            // btStart_Click and GetPrintingData check the same flag before using the combo.
            this.comboBoxRebateCategories.Visible = CostCenter.AbrechnungsArtIV;
            this.lblRebateCategory.Visible = CostCenter.AbrechnungsArtIV;

            #region Zeiten aufbereiten

            // Quarter mode is the default. The quarter list is rebuilt from
            // StatisticHelper.GetQuarterItems, and its first item is preselected.
            _rbQuarter.Checked = true;
            _cbQuartal.Items.Clear();
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8, 0));
            _cbQuartal.SelectedIndex = 0;

            // The date pickers start at today and stay disabled until _rbTimeSpan is checked,
            // which enables them through its CheckedChanged handler.
            _dtpStartDate.Value = DateTime.Today;
            _dtpStartDate.Enabled = false;
            _dtpMaxDate.Value = DateTime.Today;
            _dtpMaxDate.Enabled = false;

            #endregion

            // Clears the grid until the next search fills it again.
            ugPatients.DataSource = null;
        }

        /// <summary>
        /// Base initialization runs first, then Init fills the filters for the current cost center.
        /// </summary>
        public override void InitializeControls()
        {
            base.InitializeControls();
            this.Init();
        }
        #endregion

        #region LoadData(AnalysesRequest r)
        /// <summary>
        /// Abfüllung durch Zugriff auf Webservice gegen LEGACY-Fassade
        /// </summary>
        /// <param name="r"></param>
        internal void LoadData(PrescriptionStatisticRequest r)
        {
            // Turned off at the end of this method, after both groupings are rebuilt and the
            // paging total is set.
            SetWaitCursor(true);

            // The service comes from ServiceManager and is disposed right after the call through
            // using. The whole result replaces _Data.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Analyses.IAnalysesService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Analyses.IAnalysesService>())
            {
                _Data = service.GetPrescriptionStatistic(r);
            }

            #region Daten für den Patient aufbereiten
            // The list is cleared before refilling, so a new search never mixes with the previous
            // result.
            _PatientView.Clear();
            foreach (PrescriptionStatisticPatient _p in _Data.Data)
            {
                // The sort key is the surname padded to 40 characters, then the first name padded
                // to 40, then the birth date, so SortedList orders patients by surname, then first
                // name, then birth date. Example: "Muster" becomes "Muster" plus 34 spaces.
                // Padding never truncates, so a name longer than 40 characters pushes the
                // following parts out of alignment. A running number is appended, so patients with
                // the same surname, first name and birth date still get distinct keys.
                _PatientView.Add(_p.Name.PadRight(40, ' ') + _p.FirstName.PadRight(40, ' ') + _p.BirthDate + _PatientView.Count.ToString("D10"), _p);
            }
            #endregion

            #region Daten für Medikament aufbereiten
            // Medicaments are grouped by PCN. The first row seen with a PCN creates the entry
            // through CopyFrom, so that entry's copied fields come from that row. Every row,
            // including the first, then increments Quantity. Example: patient A with two rows for
            // PCN X and patient B with one give Quantity 3 for X.
            _MedicamentView.Clear();
            foreach (PrescriptionStatisticPatient _p in _Data.Data)
            {
                foreach (PrescriptionStatisticRow _m in _p.Data)
                {
                    if (!_MedicamentView.ContainsKey(_m.PCN))
                    {
                        PrescriptionStatisticMedicament ms = new PrescriptionStatisticMedicament();
                        ms.CopyFrom(_m);
                        _MedicamentView.Add(ms.PCN, ms);
                    }
                    _MedicamentView[_m.PCN].Quantity++;
                }
            }

            #region Versicherte und Kategorien hinzufügen
            // Second pass that adds each patient at most once under every PCN they received.
            // FindAll compares PatientId, so patient A's two rows for X add one entry. In the
            // example above, X ends with two patients and Quantity 3.
            foreach (PrescriptionStatisticPatient _p in _Data.Data)
            {
                foreach (PrescriptionStatisticRow _m in _p.Data)
                {
                    if (_MedicamentView[_m.PCN].Data.FindAll(p => p.PatientId.Equals(_p.PatientId)).Count == 0)
                    {
                        // Key takes the PCN so FillGrid can link the patient to its medicament
                        // master row. ColorName comes from this patient's first row with that PCN,
                        // and ugPatients_InitializeRow later uses the patient's Color to tint the
                        // detail row.
                        PrescriptionStatisticPatient patient = _p.Clone();
                        patient.Key = _m.PCN;
                        patient.ColorName = _m.ColorName;
                        _MedicamentView[_m.PCN].Data.Add(patient);
                    }
                }
            }
            #endregion

            #endregion

            // The paging total is the size of the grouping selected at this moment. The base class
            // and the paging control both receive it.
            SetPagingTotalRowCount(getCount());

            // Moves focus to the grid so keyboard navigation starts there after a search.
            ugPatients.Focus();
            ugPatients.Select();

            SetWaitCursor(false);
        }
        #endregion

        #region LoadPagingMaxRowCount()
        /// <summary>
        /// Lädt die Proerty für die maximale Anzahl von anzuzeigenden Reihen
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            // The container for the current user is looked up at the path derived from
            // _AnalysesKey. A null container throws ArgumentNullException, which also stops Init.
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(_AnalysesKey)), false);

            if (pc == null)
                throw new ArgumentNullException("property container");

            // Reads the key that UncPathHelper.ExtractKey derives from _PagingKey, with 10 as the
            // fallback value.
            _PagingMaxRowCount = pc.GetInt32(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey(_PagingKey), 10);
        }
        #endregion

        #region RefreshGrid()
        /// <summary>
        /// Refills the current page using the paging control's current bounds, the same 1-based,
        /// inclusive pair that PagingChanged delivers.
        /// </summary>
        internal void RefreshGrid()
        {
            FillGrid(new KeyValuePair<int, int>(
                _CountControl.CurrentPageStartIndex,
                _CountControl.CurrentPageEndIndex));

            if (ugPatients.Rows.Count > 0)
            {
                ugPatients.Rows[0].Selected = true;
                ugPatients.ActiveRow = ugPatients.Rows[0];
            }
        }
        #endregion

        #region SavePagingMaxRowCount()
        /// <summary>
        /// Speichert die POroperty für die maximale Anzahl von anzuzeigenden Reihen
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            // Same container lookup as LoadPagingMaxRowCount. A null container throws before
            // anything is written.
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(_AnalysesKey)), false);

            if (pc == null)
                throw new ArgumentNullException("property container");

            // The value is written under _PagingKey, and the container is saved in the following
            // step.
            pc.SetInt32(_PagingKey, _PagingMaxRowCount);

            Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(pc);
        }
        #endregion

        #region SetPagingTotalRowCount(int totalRowCount)
        /// <summary>
        /// Passes the total to the base class and to the paging control, so both work from the same
        /// count.
        /// </summary>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            base.SetPagingTotalRowCount(totalRowCount);
            this._CountControl.TotalRowCount = totalRowCount;
        }
        #endregion

        #region SetStartButtonAsAcceptButton(bool enable)
        /// <summary>
        /// While the view is shown, Enter in the main window triggers btStart. Enabling saves the
        /// current accept button, and disabling puts it back. Calls must alternate, because a
        /// second enable in a row would save btStart itself as the former button.
        /// </summary>
        public void SetStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                this._FormerAcceptButton = Dorrezo.Evlerio.Client.AppRuntime.MainWindow.AcceptButton;

                Dorrezo.Evlerio.Client.AppRuntime.MainWindow.AcceptButton = this.btStart;
                this.btStart.Focus();
                this.btStart.Select();
            }
            else
            {
                Dorrezo.Evlerio.Client.AppRuntime.MainWindow.AcceptButton = this._FormerAcceptButton;
            }
        }
        #endregion

        #region SetWaitCursor(bool set)
        /// <summary>
        /// Sets both Cursor and UseWaitCursor. Each true call needs a matching false call, as
        /// FillGrid and LoadData make at their ends.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.UseWaitCursor = false;
            }
        }
        #endregion

        #region SizeGrid(Infragistics.Win.UltraWinGrid.UltraGridLayout layout)
        private void SizeGrid(Infragistics.Win.UltraWinGrid.UltraGridLayout layout)
        {
        }
        #endregion

        /// <summary>
        /// Returns without action for null or empty data. Otherwise the bytes go to PdfService's
        /// viewer under the given title.
        /// </summary>
        internal void ShowPdfViewer(byte[] data, string title)
        {
            if (data == null)
                return;
            if (data.Length == 0)
                return;

            PdfService.ShowPDFInAnyViewer(data, title, false);
        }

        /// <summary>
        /// Builds the PDF bytes for all print paths. The rows come from the last LoadData, while
        /// the filter values for the printout are read from the controls at this moment.
        /// </summary>
        private byte[] GetPrintingData()
        {
            long selectedCareProviderId = 0;
            // A selected value of -1 keeps the id at 0, and 0 passes a null care provider to the
            // printout. Example: a selected value of 42 passes CareProvider.FindByID(42). The cast
            // requires the selected value to be a boxed long.
            if ((long)comboBoxCareProviders.SelectedValue != -1)
                selectedCareProviderId = (long)comboBoxCareProviders.SelectedValue;

            //Datumsabgrenzung
            DateTime from = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            DateTime until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);
            // If the span exceeds the configured maximum of months, the start is moved to that
            // many months before the end. Unlike btStart_Click, this does not write the moved
            // start back to the date picker.
            if (from.AddMonths(PatientListByLeistungRequest.NumberOfMonthStatic) < until)
                from = until.AddMonths(-PatientListByLeistungRequest.NumberOfMonthStatic); //konfigurierte maximale Zeitspanne einhalten

            AnalysesPrintPatientPrescriptionStatistic print = new AnalysesPrintPatientPrescriptionStatistic();
            // The rebate category is the selected tag for AbrechnungsArtIV cost centers and
            // RebateCategory6 otherwise. The search term is trimmed, as in btStart_Click.
            print.CreatePrintingData(this.CostCenter,
                                     selectedCareProviderId > 0 ? Dorrezo.Evlerio.Security.CareProvider.FindByID(selectedCareProviderId) : null,
                                     from,
                                     until,
                                     _Data,
                                     (PrescriptionFormularType)comboBoxPrescriptionType.SelectedValue,
                                     this.CostCenter.AbrechnungsArtIV ? (RebateCategories)comboBoxRebateCategories.SelectedValue : Dorrezo.Evlerio.Beo.Analyses.SmartObjects.RebateCategories.RebateCategory6,
                                     tbSearchTerm.Text.Trim()
                                     );
            // The bytes returned by print.Print() are the PDF that the print, preview and
            // central-print paths pass on.
            return print.Print();
        }


        #region Print
        /// <summary>
        /// Shared by Print, PrintPreview and PrintSettings. It returns null only when nothing has
        /// been loaded. Otherwise it returns the descriptor with SuccessfulPrinted set to true on
        /// success and false on any exception.
        /// </summary>
        internal Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor Print(Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            if (_Data == null)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }
            long documentId = descriptor.DocumentID;
            try
            {
                byte[] _printingData = GetPrintingData();

                // The file name is fixed, so every call overwrites the previous PDF in the temp
                // folder. The PDF handling service opens or prints from this path.
                string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Verordnungsliste.pdf");
                System.IO.File.WriteAllBytes(path, _printingData);

                Dorrezo.Evlerio.Client.Services.IPdfHandlingService _PdfHandlingService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPdfHandlingService>();

                using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService ps = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                {
                    if (ps == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Stored print settings are fetched before the branch, even though the preview
                    // path does not use them.
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult psr = ps.CreatePrintSettings(descriptor);

                    // Preview counts as a successful print once the viewer has been asked to show
                    // the file.
                    if (showPreview)
                    {
                        _PdfHandlingService.ShowPDFInAnyViewer(path, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // With showSettings, the dialog's result replaces the stored settings.
                        // Printing happens only when the result allows it; otherwise
                        // SuccessfulPrinted keeps its previous value.
                        if (showSettings)
                        {
                            psr = ps.ShowPrintSettings(descriptor);
                        }

                        if (psr.IsPrintingAllowed)
                        {
                            _PdfHandlingService.Print(path, psr.PrintingSettings.ProfilePrinterSettings, psr.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Reached by any failure while building the PDF, writing the temp file or
                // printing. The user sees SR.PrintError and the descriptor reports failure.
                descriptor.SuccessfulPrinted = false;
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        /// <summary>
        /// Ribbon print command: prints directly with the stored settings, without preview or
        /// settings dialog.
        /// </summary>
        internal void Print(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientPrescriptionView);
            Print(descriptor, false, false);
        }

        internal void PrintPreview(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientPrescriptionView);
            // Only the preview descriptor gets a document version before the shared Print overload
            // runs.
            descriptor.DocumentVersion = "1.0";
            Print(descriptor, true, false);
        }

        /// <summary>
        /// Ribbon settings command: shows the print-settings dialog before printing.
        /// </summary>
        internal void PrintSettings(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientPrescriptionView);
            Print(descriptor, false, true);
        }

        /// <summary>
        /// Sends the generated PDF bytes straight to the central print service, without the temp
        /// file the other paths use.
        /// </summary>
        internal void Print2CentralPrint(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientPrescriptionView);
            // The descriptor is created before this check, but nothing is sent when no data has
            // been loaded.
            if (_Data == null)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null)
                throw new ArgumentNullException("NULL");

            using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService ps = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
            {
                if (ps == null)
                {
                    throw new Exception("print service not found.");
                }

                ps.Put2CentralPrintWithContent(descriptor, GetPrintingData());
            }
        }
        #endregion

        #region Export()
        internal bool Export()
        {
            bool retValue = false;

            if (_Data == null)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(SR.Print_NoData);
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                // Semicolon-separated header with twelve column names. Each data line below ends
                // with a trailing semicolon after the last field.
                sb.AppendLine(@"Patientenname;Geburtsdatum;Versichertennummer;Erstellt;Name;PZN;ATC-Code;Größe;Preis;Hersteller;Gedruckt;Rezeptart");
                // Writes one line per prescription row, repeating the patient columns on every
                // line. A patient without rows produces no line.
                for (int pI = 0; pI < _Data.Data.Count; pI++)
                {
                    PrescriptionStatisticPatient _longView = (PrescriptionStatisticPatient)_Data.Data[pI];
                    foreach (PrescriptionStatisticRow _longlView in _longView.Data)
                    {
                        sb.Append(_longView.StatisticPatientName);
                        sb.Append(";");
                        // Unlike the grid, the export writes getBirthDayDateString(false) and
                        // falls back to the raw BirthDate.
                        if (!string.IsNullOrEmpty(_longView.getBirthDayDateString(false)))
                            sb.Append(_longView.getBirthDayDateString(false));
                        else
                            sb.Append(_longView.BirthDate);
                        sb.Append(";");
                        sb.Append(_longView.MemberShipId);
                        sb.Append(";");
                        sb.Append(_longlView.Created.Date.ToString("dd.MM.yyyy"));
                        sb.Append(";");
                        sb.Append(_longlView.PackageName);
                        sb.Append(";");
                        sb.Append(_longlView.PCN);
                        sb.Append(";");
                        sb.Append(_longlView.ATC);
                        sb.Append(";");
                        sb.Append(_longlView.PackageSize);
                        sb.Append(";");
                        sb.Append(_longlView.PriceAsString);
                        sb.Append(";");
                        sb.Append(_longlView.ProduceName);
                        sb.Append(";");
                        // A Printed value of DateTime.MinValue leaves the printed field empty.
                        // Both dates use the dd.MM.yyyy pattern.
                        if (_longlView.Printed > DateTime.MinValue)
                            sb.Append(_longlView.Printed.Date.ToString("dd.MM.yyyy"));
                        sb.Append(";");
                        sb.Append(Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(_longlView.FormularType));
                        sb.Append(";");
                        sb.AppendLine();
                    }
                }

                // The dialog suggests "Verordnungsliste.csv" and filters for .csv files.
                // Cancelling writes nothing.
                System.Windows.Forms.SaveFileDialog sDialog = new System.Windows.Forms.SaveFileDialog();
                sDialog.DefaultExt = ".csv";
                sDialog.Filter = "CSV-Datei (*.csv)|*.csv";
                sDialog.SupportMultiDottedExtensions = true;
                sDialog.Title = "Dateiname für den Export";
                sDialog.FileName = "Verordnungsliste.csv";

                if (sDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string filename = sDialog.FileName;
                    // Encoding.UTF8 writes a UTF-8 byte order mark before the text, and an
                    // existing file is overwritten.
                    System.IO.File.WriteAllText(filename, sb.ToString(), System.Text.Encoding.UTF8);
                }
            }
            catch (Exception exc)
            {
                // A failure while building the text or writing the file shows the print error text
                // followed by the exception message.
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(SR.PrintError + System.Environment.NewLine + exc.Message);
            }
            return retValue;
        }
        #endregion

        #endregion

        #region EVENTS

        #region GENERATED CODE
        #region _CountControl_ExpandAll(object sender, EventArgs e)
        /// <summary>
        /// Expands every row of the grid, including nested bands, when the paging control asks for
        /// it.
        /// </summary>
        private void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            this.ugPatients.Rows.ExpandAll(true);
        }
        #endregion

        #region _CountControl_CollapseAll(object sender, EventArgs e)
        /// <summary>
        /// Collapses every row of the grid, including nested bands.
        /// </summary>
        private void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            this.ugPatients.Rows.CollapseAll(true);
        }
        #endregion

        #region _CountControl_PagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs e)
        /// <summary>
        /// Receives the 1-based, inclusive bounds of the new page and the page size the user chose.
        /// </summary>
        private void _CountControl_PagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> key = new KeyValuePair<int, int>(
                e.PageStartIndex,
                e.PageEndIndex);

            // A changed page size is stored at once, so the next Init loads it for this user.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;

                SavePagingMaxRowCount();
            }

            // A range with end at or after start is filled normally. The pair (1, 0) marks an
            // empty result and clears the grid and the count in the caption. Any other reversed
            // pair leaves the grid as it is.
            if (key.Value >= key.Key)
                FillGrid(key);
            else
                if (key.Key == 1 && key.Value == 0)
                {
                    this.ugPatients.DataSource = null;

                    #region Update документа с информацией
                    if (this.Document != null)
                    {
                        this.Document.ChildWindow.ChangeSubViewCaption(this.Key, string.Concat(SR.PatientPrescriptionView));
                    }
                    #endregion
                }
        }
        #endregion

        #region _dtpStartDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        /// <summary>
        /// Validation is delegated to StatisticHelper.DateTimeValidating with both editors. The
        /// flag tells it the start editor is being validated, and it may cancel e to keep focus.
        /// </summary>
        private void _dtpStartDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, true);
        }
        #endregion

        #region _dtpMaxDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        /// <summary>
        /// Same check for the end editor, with the flag set to false.
        /// </summary>
        private void _dtpMaxDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, false);
        }
        #endregion
        #region btStart_Click(object sender, System.EventArgs e)
        /// <summary>
        /// Builds the request from the filter controls and runs LoadData. OnRefresh calls it with
        /// null arguments, which it never reads.
        /// </summary>
        private void btStart_Click(object sender, System.EventArgs e)
        {
            PrescriptionStatisticRequest r = new Dorrezo.Evlerio.Beo.Analyses.PrescriptionStatisticRequest();

            long selectedCareProviderId = 0;
            // A selected value of -1 or 0 sends -1 as the care-provider id. Example: a selected
            // value of 42 sends 42. The cast requires the selected value to be a boxed long.
            if ((long)comboBoxCareProviders.SelectedValue != -1)
                selectedCareProviderId = (long)comboBoxCareProviders.SelectedValue;
            r.CareProviderId = selectedCareProviderId != 0 ? selectedCareProviderId : -1;
            r.CostCenterId = CostCenter.ID;

            #region Datum
            r.From = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            r.Until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);
            // If the span exceeds the configured maximum of months, From is moved to that many
            // months before Until, and the start picker shows the moved value.
            if (r.From.Value.AddMonths(PrescriptionStatisticRequest.NumberOfMonthStatic) < r.Until.Value)
            {
                r.From = r.Until.Value.AddMonths(-PrescriptionStatisticRequest.NumberOfMonthStatic); //konfigurierte maximale Zeitspanne einhalten
                _dtpStartDate.DateTime = r.From.Value;
            }
            #endregion

            // The "all" entry, NotSet, leaves FormularType unset in the request. Any other entry
            // sends its enum value.
            if (!((PrescriptionFormularType)comboBoxPrescriptionType.SelectedValue == PrescriptionFormularType.NotSet))
            {
                r.FormularType = (PrescriptionFormularType)comboBoxPrescriptionType.SelectedValue;
            }

            // Only AbrechnungsArtIV cost centers with a selection send a rebate category, and the
            // combo's display text is what is sent.
            if (CostCenter.AbrechnungsArtIV && comboBoxRebateCategories.SelectedIndex > -1)
                r.RebateCategory = comboBoxRebateCategories.Text;

            r.SearchTerm = tbSearchTerm.Text.Trim();

            LoadData(r);
        }
        #endregion

        /// <summary>
        /// Ribbon cancel command: closes the document window that holds this view.
        /// </summary>
        private void CloseDocument(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            base.Document.ChildWindow.Close();
        }

        #region cmsContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        /// <summary>
        /// Opens only over an active patient master row; otherwise the menu is cancelled. When it
        /// opens, its print and delete items are disabled.
        /// </summary>
        private void cmsContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PrescriptionStatisticPatient aPage = getSelectedPatient();
            if (aPage != null)
            {
                this.tsmiPrint.Enabled = false;
                this.tsmiDelete.Enabled = false;
            }
            else
                e.Cancel = true;
        }
        #endregion

        #region GridInitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        /// <summary>
        /// Configures the grid every time a new DataSet is bound. Any exception is only written to
        /// the trace, leaving the grid with the settings applied up to that point.
        /// </summary>
        private void GridInitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            try
            {
                #region основные настройки
                // The grid is read-only. A click selects the whole row, and header clicks allow
                // sorting by several columns.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                #endregion

                // Uses the same grouping button as FillGrid, so the column names addressed below
                // exist in the bound tables.
                if (rbGroupByPatient.Checked)
                {
                    #region band[0]
                    // The footer counts the whole grouping, not the page. Example: one patient
                    // gives "1 " plus the singular text, 57 give "57 " plus the plural. Without
                    // loaded data it shows the no-patient text.
                    e.Layout.Bands[0].SummaryFooterCaption = this._Data != null ? (getCount() == 1 ? "1 " + SR.PatientPrescriptionView_Patient : getCount().ToString() + " " + SR.PatientPrescriptionView_Patients) : SR.PatientPrescriptionView_NoPatient;
                    e.Layout.Bands[0].Columns["container"].Hidden = true;
                    e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                    e.Layout.Bands[0].Columns["placeholder"].Header.Caption = string.Empty;
                    e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.PatientPrescriptionView_Header_Name;
                    e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.PatientPrescriptionView_Header_BirthDate;
                    e.Layout.Bands[0].Columns["membershipid"].Header.Caption = SR.PatientPrescriptionView_Header_MemberShipId;
                    e.Layout.Bands[0].Columns["sum"].Header.Caption = SR.PatientPrescriptionView_Header_Sum;

                    if (true)
                    {
                        e.Layout.Bands[0].Columns["placeholder"].MinWidth = 150;
                        e.Layout.Bands[0].Columns["placeholder"].MaxWidth = 150;
                        e.Layout.Bands[0].Columns["patient"].MinWidth = 650;
                        e.Layout.Bands[0].Columns["patient"].MaxWidth = 650;
                        // The patient column sorts with AnalysesPatientSortComparer instead of
                        // plain text comparison.
                        e.Layout.Bands[0].Columns["patient"].SortComparer = new AnalysesPatientSortComparer();
                        e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                        e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 100;
                        e.Layout.Bands[0].Columns["patient"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.WrapText;
                        // The initial sort is by patient, then birth date, both ascending. Sorting
                        // applies to the rows on the current page only.
                        e.Layout.Bands[0].SortedColumns.Clear();
                        e.Layout.Bands[0].SortedColumns.Add("patient", false);
                        e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
                    }
                    #endregion
                    #region band[1]

                    // The hidden link and object columns stay in the DataSet for code access only.
                    e.Layout.Bands[1].Columns["container"].Hidden = true;
                    e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                    e.Layout.Bands[1].Columns["membershipid"].Hidden = true;
                    e.Layout.Bands[1].Columns["created"].Header.Caption = SR.PatientPrescriptionView_Header_Created;
                    e.Layout.Bands[1].Columns["formulartype"].Header.Caption = SR.PatientPrescriptionView_Header_FormularType;
                    e.Layout.Bands[1].Columns["atc"].Header.Caption = SR.PatientPrescriptionView_Header_ATC;
                    e.Layout.Bands[1].Columns["pcn"].Header.Caption = SR.PatientPrescriptionView_Header_PCN;
                    e.Layout.Bands[1].Columns["packagename"].Header.Caption = @"Medikament/DiGA-Verordnungseinheit";
                    e.Layout.Bands[1].Columns["packagename"].MinWidth = 400;
                    e.Layout.Bands[1].Columns["packagename"].MaxWidth = 400;
                    e.Layout.Bands[1].Columns["packagesize"].Header.Caption = SR.PatientPrescriptionView_Header_PackageSize;
                    e.Layout.Bands[1].Columns["packagetype"].Header.Caption = "Verordnungsart";
                    e.Layout.Bands[1].Columns["packagetype"].MinWidth = 100;
                    e.Layout.Bands[1].Columns["price"].Header.Caption = SR.PatientPrescriptionView_Header_Price;
                    e.Layout.Bands[1].Columns["producername"].Header.Caption = SR.PatientPrescriptionView_Header_Producer;
                    e.Layout.Bands[1].Columns["printed"].Header.Caption = SR.PatientPrescriptionView_Header_Printed;
                    
                    e.Layout.Bands[1].Columns["packagename"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                    e.Layout.Bands[1].Columns["atc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[1].Columns["pcn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[1].Columns["packagesize"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[1].Columns["created"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    e.Layout.Bands[1].Columns["printed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    e.Layout.Bands[1].Columns["price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[1].Columns["created"].Format = "dd.MM.yyyy";
                    e.Layout.Bands[1].Columns["printed"].Format = "dd.MM.yyyy";
                    e.Layout.Bands[1].SortedColumns.Clear();
                    // Prescriptions are sorted newest first, then by package name ascending.
                    e.Layout.Bands[1].SortedColumns.Add("created", true);
                    e.Layout.Bands[1].SortedColumns.Add("packagename", false);
                    #endregion
                }
                else
                {
                    #region band[0]
                    // Same footer rule as in the patient view, with the medicament texts.
                    e.Layout.Bands[0].SummaryFooterCaption = this._Data != null ? (getCount() == 1 ? "1 " + SR.PatientPrescriptionView_Medicament : getCount().ToString() + " " + SR.PatientPrescriptionView_Medicaments) : SR.PatientPrescriptionView_NoMedicament;
                    e.Layout.Bands[0].Columns["container"].Hidden = true;
                    e.Layout.Bands[0].Columns["membershipid"].Hidden = true;
                    e.Layout.Bands[0].Columns["atc"].Header.Caption = SR.PatientPrescriptionView_Header_ATC;
                    e.Layout.Bands[0].Columns["pcn"].Header.Caption = SR.PatientPrescriptionView_Header_PCN;
                    e.Layout.Bands[0].Columns["packagename"].Header.Caption = @"Medikament/DiGA-Verordnungseinheit";
                    e.Layout.Bands[0].Columns["packagename"].MinWidth = 100;
                    e.Layout.Bands[0].Columns["packagename"].MaxWidth = 600;
                    e.Layout.Bands[0].Columns["packagesize"].Header.Caption = SR.PatientPrescriptionView_Header_PackageSize;
                    e.Layout.Bands[0].Columns["packagetype"].Header.Caption = "Verordnungsart";
                    e.Layout.Bands[0].Columns["packagetype"].MinWidth = 100;
                    e.Layout.Bands[0].Columns["price"].Header.Caption = SR.PatientPrescriptionView_Header_Price;
                    e.Layout.Bands[0].Columns["quantity"].Header.Caption = SR.PatientPrescriptionView_Header_Quantity;

                    e.Layout.Bands[0].Columns["packagename"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
                    e.Layout.Bands[0].Columns["atc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Columns["pcn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Columns["packagesize"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Columns["price"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].SortedColumns.Clear();
                    // Medicament rows are initially sorted by package name, ascending.
                    e.Layout.Bands[0].SortedColumns.Add("packagename", false);
                    #endregion

                    #region band[1]
                    // The patient key and pcn link columns are hidden in the detail band.
                    e.Layout.Bands[1].Columns["container"].Hidden = true;
                    e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                    e.Layout.Bands[1].Columns["pcn"].Hidden = true;
                    e.Layout.Bands[1].Columns["patient"].Header.Caption = SR.PatientPrescriptionView_Header_Name;
                    e.Layout.Bands[1].Columns["birthdate"].Header.Caption = SR.PatientPrescriptionView_Header_BirthDate;
                    e.Layout.Bands[1].Columns["membershipid"].Header.Caption = SR.PatientPrescriptionView_Header_MemberShipId;

                    e.Layout.Bands[1].Columns["patient"].MinWidth = 100;
                    e.Layout.Bands[1].Columns["patient"].MaxWidth = 600;
                    e.Layout.Bands[1].Columns["birthdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    e.Layout.Bands[1].Columns["birthdate"].MinWidth = 100;
                    e.Layout.Bands[1].Columns["birthdate"].MaxWidth = 100;
                    e.Layout.Bands[1].Columns["patient"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.WrapText;
                    e.Layout.Bands[1].SortedColumns.Clear();
                    e.Layout.Bands[1].SortedColumns.Add("patient", false);
                    e.Layout.Bands[1].SortedColumns.Add("birthdate", false);

                    #endregion
                }

                #region col
                // Only top-band columns are auto-sized and locked here; the detail band keeps the
                // widths set above.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    // Автоматически подбираем ширину ячеек
                    c.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                    // disable editing cells
                    c.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                }
                #endregion

                // размер Грида
                e.Layout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
                // Layout sizing hook, also called from GridResize.
                SizeGrid(e.Layout);
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc.Message);
            }
        }
        #endregion

        #region GridAfterCellActivate(object sender, EventArgs e)
        /// <summary>
        /// Clicking a cell in a "patient" column opens that patient's master data. Both views carry
        /// a patientid column in the row that holds the patient column. Cells of other columns are
        /// ignored.
        /// </summary>
        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            if (ugPatients.ActiveCell == null ||
                ugPatients.ActiveCell.Column == null ||
                string.Compare(ugPatients.ActiveCell.Column.Key, "patient") != 0)
                return;

            // The unbox works because patientid is an Int64 column in both schemas.
            long patId = (long)ugPatients.ActiveCell.Row.Cells["patientid"].Value;
            PhrService.OpenPatientDocument(patId, Dorrezo.Evlerio.Beo.PatientManagement.PatientSubviewChoice.MasterData, true);

            ugPatients.ActiveCell.Refresh();
            // Clearing the active cell lets a second click on the same patient cell raise
            // AfterCellActivate again. The row stays selected.
            ugPatients.ActiveCell = null;

            if (ugPatients.ActiveRow != null)
                ugPatients.ActiveRow.Selected = true;
        }
        #endregion

        #region GridResize(object sender, EventArgs e)
        /// <summary>
        /// Re-runs the layout sizing whenever the grid changes size, provided it has a layout.
        /// </summary>
        private void GridResize(object sender, EventArgs e)
        {
            if (ugPatients.DisplayLayout == null)
                return;

            SizeGrid(ugPatients.DisplayLayout);
        }
        #endregion

        #region OnShowUI(EventArgs e)
        /// <summary>
        /// Stellt in der UI die Werte dieser Subview dar
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShowUI(EventArgs e)
        {
            // Binds the ribbon commands to this view. A failure is traced, and the base call,
            // title update and accept-button swap below still run.
            try
            {
                this.UiService.ShowTab("ribbon.main");

                Dorrezo.Evlerio.Client.UI.ApplicationCommand cmd = this.UiService["General.Analyses.Refresh"];
                if (cmd != null)
                {
                    // The shared refresh command is linked to the refresh menu and handled by
                    // OnRefresh, which repeats the search with the current filters.
                    this.UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = cmd;
                    cmd.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnRefresh);
                    cmd.Enabled = true;
                }

                // The cancel command is bound to CloseDocument.
                cmd = this.UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.CloseDocument));
                cmd.Enabled = true;

                // The preview and settings commands are made visible here and hidden again in
                // OnHideUI.
                this.UiService["CPV.Preview"].Visible = true;
                this.UiService["CPV.Settings"].Visible = true;


                this.UiService.BindCommand("ribbon.print", "CPV.Print", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.Print)).Enabled = true;

                this.UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.PrintPreview)).Enabled = true;

                this.UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.PrintSettings)).Enabled = true;

                this.UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.Print2CentralPrint)).Enabled = true;

                if (ugPatients.ActiveRow != null)
                    ugPatients.Focus();
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("OnShowUI (PatientPrescriptionView): {0}", exc.Message));
            }

            // The base class runs after the commands are bound. Then the title switches to this
            // view, and btStart becomes the accept button.
            base.OnShowUI(e);
            ((AnalysesDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.PatientPrescriptionView));
            SetStartButtonAsAcceptButton(true);
        }
        #endregion

        #region OnHideUI(EventArgs e)
        /// <summary>
        /// Nimmt in der UI die Werte der SubView weg
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHideUI(EventArgs e)
        {
            // Disables the commands that OnShowUI enabled and hides preview and settings. The
            // bound handlers stay assigned until another view rebinds them.
            this.UiService["General.Analyses.Refresh"].Enabled = false;
            this.UiService["CPV.Print"].Enabled = false;
            this.UiService["CPV.Preview"].Enabled = false;
            this.UiService["CPV.Settings"].Enabled = false;
            this.UiService["CPV.Preview"].Visible = false;
            this.UiService["CPV.Settings"].Visible = false;
            this.UiService["ribbon.print.centralprint"].Enabled = false;

            // After the base call, the title returns to the general analyses text and the previous
            // accept button is restored.
            base.OnHideUI(e);

            ((AnalysesDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.Analyses));
            SetStartButtonAsAcceptButton(false);
        }
        #endregion

        #region OnRefresh(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        /// <summary>
        /// Update Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRefresh(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            // Runs the same request building and loading as the start button, using the current
            // filter values.
            this.btStart_Click(null, null);
        }
        #endregion

        #region _rbQuarter_CheckedChanged(object sender, EventArgs e)
        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // The quarter list is usable only in quarter mode.
            this._cbQuartal.Enabled = this._rbQuarter.Checked;
        }
        #endregion

        #region _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are usable only in time-span mode.
            this._dtpStartDate.Enabled = this._rbTimeSpan.Checked;
            this._dtpMaxDate.Enabled = this._rbTimeSpan.Checked;
        }
        #endregion

        #region ugPatients_AfterRowActivate(object sender, EventArgs e)
        private void ugPatients_AfterRowActivate(object sender, EventArgs e)
        {

        }
        #endregion

        #region ugPatients_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        private void ugPatients_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        #endregion

        #region ugPatients_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        private void ugPatients_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Rows are tinted only on first initialization; re-initialization keeps their
            // appearance.
            if (e.ReInitialize)
                return;

            try
            {
                //band 1 bei Artikelansicht
                if (e.Row.Band == ugPatients.DisplayLayout.Bands[1] && rbGroupByArticle.Checked)
                {
                    // Medicament view: patient detail rows take the patient's Color unless it is
                    // black or has ARGB value 0.
                    Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticPatient pat = e.Row.Cells["container"].Value as Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticPatient;
                    if (pat != null &&
                        pat.Color != System.Drawing.Color.Black && pat.Color.ToArgb() != 0)
                        e.Row.Appearance.BackColor = pat.Color;
                }
                else if (e.Row.Band == ugPatients.DisplayLayout.Bands[0] && rbGroupByPatient.Checked)
                {
                    // Patient view: master rows are tinted by the same rule.
                    Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticPatient pat = e.Row.Cells["container"].Value as Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticPatient;
                    if (pat != null &&
                        pat.Color != System.Drawing.Color.Black && pat.Color.ToArgb() != 0)
                        e.Row.Appearance.BackColor = pat.Color;
                }
            }
            catch (ArgumentException)
            {
                //nothing
            }
        }
        #endregion

        #region ugPatients_Leave(object sender, EventArgs e)
        private void ugPatients_Leave(object sender, EventArgs e)
        {

        }
        #endregion

        #region ugPatients_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        /// <summary>
        /// Double-clicking a detail row opens the patient. Top-band rows and clicks outside any row
        /// are ignored.
        /// </summary>
        private void ugPatients_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow aRow = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(ugPatients, new System.Drawing.Point(e.X, e.Y));

                if (aRow != null && aRow.Band.Index == 1)
                {
                    // The unbox works because both detail schemas type patientid as Int64.
                    long patId = (long)aRow.Cells["patientid"].Value;

                    if (rbGroupByPatient.Checked)
                    {
                        // In the patient view the detail row is a prescription, so the patient
                        // document opens at the entry identified by its ReferenceKey, converted to
                        // Int64.
                        Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticRow _longView = (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PrescriptionStatisticRow)aRow.Cells["container"].Value;
                        PhrService.OpenPatientDocument(patId, System.Convert.ToInt64(_longView.ReferenceKey), false);
                    }
                    else
                    {
                        // In the medicament view the detail row is a patient, so the patient's
                        // master data opens.
                        PhrService.OpenPatientDocument(patId, Dorrezo.Evlerio.Beo.PatientManagement.PatientSubviewChoice.MasterData);
                    }
                }
            }
        }
        #endregion

        #region ugPatients_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        /// <summary>
        /// A right click selects and activates the row under the pointer first, so
        /// cmsContext_Opening finds it through getSelectedPatient.
        /// </summary>
        private void ugPatients_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow aRow = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(ugPatients, new System.Drawing.Point(e.X, e.Y));

                if (aRow != null)
                {
                    aRow.Selected = true;
                    ugPatients.ActiveRow = aRow;
                }
            }
        }
        #endregion

        #region dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs once. base.Dispose runs in finally even if the cleanup throws.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (UmService != null)
                        {
                            // Removing a new delegate works because delegates for the same target
                            // and method compare equal.
                            UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
                        }

                        // The previous accept button is restored only if btStart is still the
                        // accept button, so a button set by another view is left alone.
                        if (Dorrezo.Evlerio.Client.AppRuntime.MainWindow.AcceptButton == this.btStart) { SetStartButtonAsAcceptButton(false); }

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }

                _Disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Export runs only when data is loaded and contains at least one patient; otherwise an
        /// information message is shown.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            if (_Data != null && _Data.PatientCount > 0)
            {
                this.Export();
            }
            else
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowInformation("Es liegen keine Daten für das Exportieren vor.");
            }
        }
        #endregion
        #endregion

        #region Initialize Components

        #region InitializeComponent()
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientPrescriptionView));
            this.tbSearchTerm = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this._CountControl = new Dorrezo.Evlerio.Module.Patient.Analyses.PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbGroupByArticle = new System.Windows.Forms.RadioButton();
            this.rbGroupByPatient = new System.Windows.Forms.RadioButton();
            this.lblRebateCategory = new System.Windows.Forms.Label();
            this.comboBoxRebateCategories = new System.Windows.Forms.ComboBox();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxPrescriptionType = new System.Windows.Forms.ComboBox();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugPatients = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatients)).BeginInit();
            this.cmsContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSearchTerm
            // 
            resources.ApplyResources(this.tbSearchTerm, "tbSearchTerm");
            this.tbSearchTerm.Name = "tbSearchTerm";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // btnExport
            // 
            this.btnExport.Image = global::Dorrezo.Evlerio.Module.Patient.Analyses.SR.Export_small;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.tbSearchTerm);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblRebateCategory);
            this.groupBox1.Controls.Add(this.comboBoxRebateCategories);
            this.groupBox1.Controls.Add(this._dtpStartDate);
            this.groupBox1.Controls.Add(this._dtpMaxDate);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbTimeSpan);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxPrescriptionType);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbGroupByArticle);
            this.groupBox2.Controls.Add(this.rbGroupByPatient);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbGroupByArticle
            // 
            resources.ApplyResources(this.rbGroupByArticle, "rbGroupByArticle");
            this.rbGroupByArticle.Name = "rbGroupByArticle";
            this.rbGroupByArticle.UseVisualStyleBackColor = true;
            // 
            // rbGroupByPatient
            // 
            resources.ApplyResources(this.rbGroupByPatient, "rbGroupByPatient");
            this.rbGroupByPatient.Checked = true;
            this.rbGroupByPatient.Name = "rbGroupByPatient";
            this.rbGroupByPatient.TabStop = true;
            this.rbGroupByPatient.UseVisualStyleBackColor = true;
            // 
            // lblRebateCategory
            // 
            resources.ApplyResources(this.lblRebateCategory, "lblRebateCategory");
            this.lblRebateCategory.Name = "lblRebateCategory";
            // 
            // comboBoxRebateCategories
            // 
            resources.ApplyResources(this.comboBoxRebateCategories, "comboBoxRebateCategories");
            this.comboBoxRebateCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRebateCategories.FormattingEnabled = true;
            this.comboBoxRebateCategories.Name = "comboBoxRebateCategories";
            // 
            // _dtpStartDate
            // 
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpStartDate_Validating);
            // 
            // _dtpMaxDate
            // 
            resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
            this._dtpMaxDate.Name = "_dtpMaxDate";
            this._dtpMaxDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpMaxDate_Validating);
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbTimeSpan
            // 
            resources.ApplyResources(this._rbTimeSpan, "_rbTimeSpan");
            this._rbTimeSpan.Name = "_rbTimeSpan";
            this._rbTimeSpan.TabStop = true;
            this._rbTimeSpan.UseVisualStyleBackColor = true;
            this._rbTimeSpan.CheckedChanged += new System.EventHandler(this._rbTimeSpan_CheckedChanged);
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            this._cbQuartal.Name = "_cbQuartal";
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxPrescriptionType
            // 
            resources.ApplyResources(this.comboBoxPrescriptionType, "comboBoxPrescriptionType");
            this.comboBoxPrescriptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrescriptionType.FormattingEnabled = true;
            this.comboBoxPrescriptionType.Name = "comboBoxPrescriptionType";
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugPatients
            // 
            resources.ApplyResources(this.ugPatients, "ugPatients");
            this.ugPatients.ContextMenuStrip = this.cmsContext;
            this.ugPatients.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPatients.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugPatients.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugPatients.Name = "ugPatients";
            this.ugPatients.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugPatients.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugPatients.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatients_InitializeRow);
            this.ugPatients.AfterRowActivate += new System.EventHandler(this.ugPatients_AfterRowActivate);
            this.ugPatients.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugPatients_BeforeRowDeactivate);
            this.ugPatients.Leave += new System.EventHandler(this.ugPatients_Leave);
            this.ugPatients.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDoubleClick);
            this.ugPatients.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDown);
            this.ugPatients.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrint});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Name = "tsmiPrint";
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
            // 
            // tsmiPrintAsCopy
            // 
            this.tsmiPrintAsCopy.Name = "tsmiPrintAsCopy";
            resources.ApplyResources(this.tsmiPrintAsCopy, "tsmiPrintAsCopy");
            // 
            // tsmiCreateDunning
            // 
            this.tsmiCreateDunning.Name = "tsmiCreateDunning";
            resources.ApplyResources(this.tsmiCreateDunning, "tsmiCreateDunning");
            // 
            // tsmiRemoveDunning
            // 
            this.tsmiRemoveDunning.Name = "tsmiRemoveDunning";
            resources.ApplyResources(this.tsmiRemoveDunning, "tsmiRemoveDunning");
            // 
            // tsmiCreatePayment
            // 
            this.tsmiCreatePayment.Name = "tsmiCreatePayment";
            resources.ApplyResources(this.tsmiCreatePayment, "tsmiCreatePayment");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugPatients);
            this.Controls.Add(this.panel1);
            this.Name = "PatientPrescriptionView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugPatients)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Initialize Components
    }
}
