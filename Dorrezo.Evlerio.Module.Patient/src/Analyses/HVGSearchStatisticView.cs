/*
 * Presents a statistics and mailbox subview of an analyses document, in which the user picks one
 * of four search types. Each type is offered only when the selected cost center has integrated
 * care contracts with that type's function code. The start button turns the filter controls into a
 * DailyListRequest, and LoadData fetches the result into _Data, plus imported documents for
 * eLetters; the paging control's handler then calls FillGrid, which builds a DataSet of patients
 * with related child tables. For eLetters a mailbox tree selects one of four areas, FillLetters
 * lists that area's documents, and activating a row shows its PDF and may mark it read. _SetByPrg
 * silences combo handlers while code fills them, and _AKA holds the current function code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using System.Data;
using System.Diagnostics;
using System.IO;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.Forms;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Win;
using System.Drawing;
using Vintasoft.Imaging.Codecs.Decoders;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using Diagnosis = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Diagnosis;
    /// <summary>
    /// Subview control hosted by an analyses document; ToolboxItem(false) keeps it out of the
    /// designer toolbox. Its constructor subscribes to cost center changes. Dispose removes that
    /// subscription, saves the letter pane splitters and restores the main window's accept button.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class HVGSearchStatisticView : AnalysesSubView, IDisposable
    {
        // Properties

        private string _AnalysesListKey = "/System/HVGSearchStatisticView/";
        /// <summary>
        /// Key of the rows-per-page value inside the per-user property container whose path is
        /// derived from _AnalysesListKey; LoadPagingMaxRowCount reads it and SavePagingMaxRowCount
        /// writes it.
        /// </summary>
        private string _PagingKey = "PagingRowCount";

        /// <summary>
        /// Rows per page handed to the paging control in Init. It is loaded from user properties
        /// with a default of 10, and replaced and saved whenever PagingChanged reports a different
        /// page size.
        /// </summary>
        private int _PagingMaxRowCount;
        /// <summary>
        /// Result of the latest LoadData call, read by FillGrid, FillLetters, CountEntries,
        /// GetPrintingData and the grid footer. It stays null until the first search, and the print
        /// commands refuse to print while it is null.
        /// </summary>
        private DailyList _Data;
        /// <summary>
        /// Imported documents fetched only for the eLetters search type; they fill mailbox area "3"
        /// and its counts, and a null list yields no rows and a count of 0.
        /// </summary>
        private List<OBVINORImportedDocument> _DataImportedDocuments;

        /// <summary>
        /// True while code itself changes the search type or care provider combo boxes, so their
        /// SelectedIndexChanged handlers return at once instead of refilling dependent controls.
        /// </summary>
        private bool _SetByPrg = false;
        /// <summary>
        /// Function code of the current search type, set in Init and in the search-type handler.
        /// ValidContracts uses it to list the contracts offered in the care provider and contract
        /// combos and sent with a search.
        /// </summary>
        private string _AKA = string.Empty;

        /// <summary>
        /// Builds the child controls first, then listens for cost center changes so the view can
        /// rebuild its search types for the new cost center.
        /// </summary>
        public HVGSearchStatisticView()
        {
            InitializeComponent();
            // Subscribes only when the user service exists; Dispose unsubscribes under the same
            // check, so the two stay paired.
            if (this.UmService != null)
            {
                UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
            }
        }

        /// <summary>
        /// Any cost center change reruns Init, because the offered search types and contracts are
        /// read for the selected cost center.
        /// </summary>
        void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            Init();
        }
        /// <summary>
        /// Cost center of the hosting document, used for the search request, the care provider list
        /// and the printout; the cast requires the Document to be an AnalysesDocument.
        /// </summary>
        public Dorrezo.Evlerio.Security.CostCenterBase CostCenter
        {
            get
            {
                return ((AnalysesDocument)this.Document).CostCenter;
            }
        }
        #region Static properties
        /// <summary>
        /// Der Sub View Key der Startansicht.</summary>
        public static string DefaultSubViewKey
        {
            // Fixed key passed to StatisticHelper.CreateCentralPrintdocument by every print
            // command of this view.
            get
            {
                return "HVGSearchStatisticView";
            }
        }
        #endregion

        /// <summary>
        /// Reads the selected item's Tag, since Init binds the combo with ValueMember "Tag". With
        /// no selection, for example when no contract enabled any type, VEL is returned.
        /// </summary>
        public HVGStatistic_SearchType SearchType
        {
            get 
            {
                HVGStatistic_SearchType st = HVGStatistic_SearchType.VEL;
                if (cmbSearchType.SelectedValue != null)
                    st = (HVGStatistic_SearchType)cmbSearchType.SelectedValue;
                return st;
            }
        }

        /// <summary>
        /// Builds the grid DataSet for one page. index.Key is the 1-based first patient and
        /// index.Value the 1-based last patient of the page, as given by the paging control.
        /// Patients become band 0 rows. For VEL and VERAH their Scheine and record entries become
        /// two child bands, and for eAU their documents become one child band. eLetters only
        /// refreshes the mailbox tree here, because FillLetters fills the grid later. The search
        /// type is read once, so every switch below agrees.
        /// </summary>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            SetWaitCursor(true);

            HVGStatistic_SearchType st = SearchType;

            // The grid identifies columns by the keys added below, and GridInitializeLayout looks
            // up those same keys.
            DataSet ds = new DataSet("DailyList");
            DataTable patients = new DataTable("Patient");
            DataTable scheine = new DataTable("Schein");
            DataTable patientRecordEntries = new DataTable("PatientRecordEntry");

            // Band 0 columns per type. "container" holds the DailyListPatientContainer itself and
            // is hidden by GridInitializeLayout; getSelectedPatientContainer and
            // ugData_InitializeRow read it back. "patientid" is the relation key for VEL and
            // VERAH, while eAU adds "patientcareprovider" as its key.
            switch (st)
            {
                case HVGStatistic_SearchType.VEL:
                    patients.Columns.Add("container", typeof(DailyListPatientContainer));
                    patients.Columns.Add("placeholder", typeof(string));
                    patients.Columns.Add("patientid", typeof(long));
                    patients.Columns.Add("patient", typeof(string));
                    patients.Columns.Add("birthdate", typeof(string));
                    break;
                case HVGStatistic_SearchType.VERAH:
                    patients.Columns.Add("container", typeof(DailyListPatientContainer));
                    patients.Columns.Add("placeholder", typeof(string));
                    patients.Columns.Add("patientid", typeof(long));
                    patients.Columns.Add("patient", typeof(string));
                    patients.Columns.Add("birthdate", typeof(string));
                    patients.Columns.Add("diagnoses", typeof(string));
                    break;
                case HVGStatistic_SearchType.eAU:
                    patients.Columns.Add("container", typeof(DailyListPatientContainer));
                    patients.Columns.Add("placeholder", typeof(string));
                    patients.Columns.Add("patientid", typeof(long));
                    patients.Columns.Add("patient", typeof(string));
                    patients.Columns.Add("birthdate", typeof(string));
                    patients.Columns.Add("patientcareprovider", typeof(string));
                    break;
                // eLetters uses no patient table. Instead the mailbox tree is rebuilt with four
                // nodes whose Tags "1" to "4" are the area codes read by FillLetters,
                // CountEntries, SetEntryCount, the grid layout and the context menu. SetEntryCount
                // writes its counts into the node keys draft, entry, entryu and exit.
                case HVGStatistic_SearchType.eLetters:
                    tvMailBox.Nodes.Clear();
                    tvMailBox.Nodes.Add("draft", SR.HVGSearchStatisticView_MailboxDraft);
                    tvMailBox.Nodes.Add("entry", SR.HVGSearchStatisticView_MailboxEntry);
                    tvMailBox.Nodes.Add("entryu", SR.HVGSearchStatisticView_MailboxEntryU);
                    tvMailBox.Nodes.Add("exit", SR.HVGSearchStatisticView_MailboxExit);
                    tvMailBox.Nodes["draft"].Tag = "1";
                    tvMailBox.Nodes["entry"].Tag = "2";
                    tvMailBox.Nodes["entryu"].Tag = "3";
                    tvMailBox.Nodes["exit"].Tag = "4";
                    break;
            }

            // Parent and child key columns, reused by the relation switches further down.
            DataColumn pd, sd;
            // Child table columns. VEL and VERAH get one row per Schein and one per record entry,
            // both keyed by patientid. eAU reuses the Schein table for one row per document, keyed
            // by the combined patient and care provider string.
            switch (st)
            {
                case HVGStatistic_SearchType.VEL:
                case HVGStatistic_SearchType.VERAH:
                    scheine.Columns.Add("patientid", typeof(long));
                    scheine.Columns.Add("schein", typeof(Schein));
                    scheine.Columns.Add("creationdate", typeof(DateTime));
                    scheine.Columns.Add("quarterscheintype", typeof(string));
                    scheine.Columns.Add("isapproved", typeof(bool));
                    patientRecordEntries.Columns.Add("patientrecordentry", typeof(Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry));
                    patientRecordEntries.Columns.Add("patientid", typeof(long));
                    patientRecordEntries.Columns.Add("inserted", typeof(DateTime));
                    patientRecordEntries.Columns.Add("detailtextlong", typeof(string));
                    patientRecordEntries.Columns.Add("typelong", typeof(string));
                    break;
                case HVGStatistic_SearchType.eAU:
                    scheine.Columns.Add("patientid", typeof(long));
                    scheine.Columns.Add("patientcareprovider", typeof(string));
                    scheine.Columns.Add("rowid", typeof(long));
                    scheine.Columns.Add("insurance", typeof(string));
                    scheine.Columns.Add("careprovider", typeof(string));
                    scheine.Columns.Add("lanr", typeof(string));
                    scheine.Columns.Add("created", typeof(string));
                    scheine.Columns.Add("sigdate", typeof(string));
                    scheine.Columns.Add("senddate", typeof(string));
                    scheine.Columns.Add("documentidentificator", typeof(string));
                    break;
            }

            // Rows are built only for the three patient-based types; eLetters takes the branch
            // further down.
            switch (st)
            {
                case HVGStatistic_SearchType.VEL:
                case HVGStatistic_SearchType.VERAH:
                case HVGStatistic_SearchType.eAU:

                    // Converts the 1-based start to a 0-based index and stops before the 1-based
                    // end, so the end is inclusive. Example: page 2 with 10 rows per page arrives
                    // as (11, 20) and reads _Data.Patients[10] through [19].
                    int i = index.Key - 1;
                    for (; i < index.Value; i++)
                    {
                        // Indices at or past the patient count are skipped, so a range of (21, 30)
                        // over 25 patients adds five rows.
                        if (i < _Data.Patients.Count)
                        {
                            DailyListPatientContainer pc = _Data.Patients[i];
                            DataRow pr;
                            switch (st)
                            {
                                case HVGStatistic_SearchType.eAU:
                                    pr = patients.NewRow();
                                    pr["container"] = pc;
                                    pr["patientid"] = pc.Patient.PatientId;
                                    pr["placeholder"] = string.Empty;
                                    pr["birthdate"] = pc.Patient.getBirthDayDateString(true);
                                    // Relation key built from the patient and care provider IDs,
                                    // each formatted to 12 digits and concatenated. Example:
                                    // patient 42 with care provider 7 gives
                                    // "000000000042000000000007". Document rows in the eAU child
                                    // table use the same format.
                                    pr["patientcareprovider"] = pc.Patient.PatientId.ToString("000000000000")
                                        + pc.Patient.CareproviderId.ToString("000000000000");
                                    pr["patient"] = pc.Patient.StatisticPatientNameAndNumber;
                                    patients.Rows.Add(pr);
                                    break;
                                case HVGStatistic_SearchType.VEL:
                                    pr = patients.NewRow();
                                    pr["container"] = pc;
                                    pr["patientid"] = pc.Patient.PatientId;
                                    pr["placeholder"] = string.Empty;
                                    pr["birthdate"] = pc.Patient.getBirthDayDateString(true);
                                    // VEL shows only the patient name, while eAU and VERAH use the
                                    // name-and-number text.
                                    pr["patient"] = pc.Patient.StatisticPatientName;
                                    patients.Rows.Add(pr);
                                    break;
                                case HVGStatistic_SearchType.VERAH:
                                    pr = patients.NewRow();
                                    pr["container"] = pc;
                                    pr["patientid"] = pc.Patient.PatientId;
                                    pr["placeholder"] = string.Empty;
                                    pr["birthdate"] = pc.Patient.getBirthDayDateString(true);
                                    pr["patient"] = pc.Patient.StatisticPatientNameAndNumber;
                                    // Diagnoses are joined with ", ", so two diagnoses A and B
                                    // become "A, B"; a patient without diagnoses gets an empty
                                    // string.
                                    string diagnoses = string.Empty;
                                    if (pc.Diagnoses.Count > 0)
                                    {
                                        foreach (Diagnosis d in pc.Diagnoses)
                                            diagnoses = diagnoses + (diagnoses.Length > 0 ? ", " : string.Empty) + d.ToString();
                                    }
                                    pr["diagnoses"] = diagnoses;
                                    patients.Rows.Add(pr);
                                    break;
                            }

                            switch (st)
                            {
                                case HVGStatistic_SearchType.VEL:
                                case HVGStatistic_SearchType.VERAH:

                                    // One child row per Schein of the patient; "isapproved" is
                                    // read from the Schein's KVK.
                                    if (pc.Scheine.Count > 0)
                                    {
                                        foreach (Schein s in pc.Scheine)
                                        {
                                            DataRow sr = scheine.NewRow();
                                            sr["schein"] = s;
                                            sr["patientid"] = s.PatientId;
                                            sr["creationdate"] = s.CreationDate;
                                            sr["quarterscheintype"] = s.QuarterScheinType;
                                            sr["isapproved"] = s.KVK.IsApproved;
                                            scheine.Rows.Add(sr);
                                        }
                                    }
                                    // One row per record entry. "typelong" comes from the entry's
                                    // type, and the row keeps the entry object for the
                                    // double-click and row color handlers.
                                    if (pc.PHR.Count > 0)
                                    {
                                        foreach (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry e in pc.PHR)
                                        {
                                            DataRow er = patientRecordEntries.NewRow();
                                            er["patientrecordentry"] = e;
                                            er["patientid"] = e.PatientId;
                                            er["inserted"] = e.Inserted;
                                            er["detailtextlong"] = e.DetailTextLong;
                                            er["typelong"] = e.EntryType.TypeLong;
                                            patientRecordEntries.Rows.Add(er);
                                        }
                                    }
                                    break;
                                case HVGStatistic_SearchType.eAU:

                                    // Each eAU document is matched to the patient's Schein whose
                                    // validity range contains the document's creation date, both
                                    // ends inclusive. A row is written only when such a Schein and
                                    // the patient's care provider are both found; otherwise the
                                    // document does not appear in the grid.
                                    if (pc.Documents.Count > 0)
                                    {
                                        foreach (OBVINORDocument d in pc.Documents)
                                        {
                                            Schein s = pc.Scheine.Find(p => p.ValidFrom <= d.Created && p.ValidUntil >= d.Created);
                                            CareProvider cp = CareProvider.FindByID(pc.Patient.CareproviderId);
                                            if (s != null && cp != null)
                                            {
                                                DataRow sr = scheine.NewRow();
                                                // The key uses the document's own patient and care
                                                // provider IDs; the relation below pairs it with the
                                                // parent row built from the patient's IDs.
                                                sr["patientcareprovider"] = d.PatientId.ToString("000000000000")
                                                    + d.CareProviderId.ToString("000000000000");
                                                sr["patientid"] = d.PatientId;
                                                sr["rowid"] = d.RowId;
                                                sr["insurance"] = s.KVK.KVName;
                                                sr["careprovider"] = cp.ToString("t F L");
                                                // The LANR column shows the first entry of the care
                                                // provider's number list.
                                                sr["lanr"] = cp.CareProviderNumbers.Items[0];
                                                sr["created"] = d.Created;
                                                // A missing date and DateTime.MinValue are both
                                                // treated as no signature date; the send date on the
                                                // next line follows the same rule.
                                                sr["sigdate"] = (d.SignatureDate.HasValue ? (d.SignatureDate.Value.Equals(DateTime.MinValue) ? (DateTime?)null : d.SignatureDate) : (DateTime?)null);
                                                sr["senddate"] = (d.SendDate.HasValue ? (d.SendDate.Value.Equals(DateTime.MinValue) ? (DateTime?)null : d.SendDate) : (DateTime?)null);
                                                sr["documentidentificator"] = d.DocumentIdentificator;
                                                scheine.Rows.Add(sr);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    break;
                // For eLetters no rows are built here. The four mailbox counts are refreshed and
                // the viewer is cleared, and the grid stays empty until a mailbox node is
                // selected.
                case HVGStatistic_SearchType.eLetters:

                    SetEntryCount("1");
                    SetEntryCount("2");
                    SetEntryCount("3");
                    SetEntryCount("4");
                    _Viewer.Images.Clear();
                    break;
            }

            // Tables are added to the DataSet and linked; for eLetters neither table is added, so
            // the DataSet stays empty.
            switch (st)
            {
                case HVGStatistic_SearchType.eAU:
                    pd = patients.Columns["patientcareprovider"];
                    sd = scheine.Columns["patientcareprovider"];
                    // The DataRelation is created with constraints: the parent key must be unique,
                    // and every child key must exist among the parent rows, otherwise
                    // Relations.Add throws. Child rows are built only for patients on this page.
                    DataRelation drpatientcp = new DataRelation("drPatientSchein", pd, sd);
                    ds.Tables.Add(patients);
                    ds.Tables.Add(scheine);
                    ds.Relations.Add(drpatientcp);
                    break;
                case HVGStatistic_SearchType.eLetters:
                    // nothing
                    break;
                default:
                    pd = patients.Columns["patientid"];
                    sd = scheine.Columns["patientid"];
                    // Uses the same relation name as the eAU branch. For VEL and VERAH the Schein
                    // rows link by patientid and form the first child band, Bands[1] in
                    // GridInitializeLayout.
                    DataRelation drpatient = new DataRelation("drPatientSchein", pd, sd);
                    ds.Tables.Add(patients);
                    ds.Tables.Add(scheine);
                    ds.Relations.Add(drpatient);
                    break;
            }

            // A second relation from patients makes record entries a sibling child band after the
            // Schein band. GridInitializeLayout and ugData_InitializeRow address it as Bands[2].
            switch (st)
            {
                case HVGStatistic_SearchType.VEL:
                case HVGStatistic_SearchType.VERAH:
                    ds.Tables.Add(patientRecordEntries);

                    pd = patients.Columns["patientid"];
                    DataColumn phr = patientRecordEntries.Columns["patientid"];
                    DataRelation drpatientpre = new DataRelation("drPatientPRE", pd, phr);
                    ds.Relations.Add(drpatientpre);
                    break;
            }

            // The tab caption shows the total number of loaded patients, not the page size. 25
            // patients add " (25)" after the view title, and an empty result adds no count.
            if (this.Document != null)
            {
                Document.ChildWindow.ChangeSubViewCaption(Key, SR.HVGSearchStatisticView
                    + (_Data.Patients.Count > 0 ? " (" + _Data.Patients.Count.ToString() + ")" : ""));
            }

            // eLetters detaches the grid so no patient page shows under the mailbox. In the other
            // types, binding the DataSet raises the grid's InitializeLayout and InitializeRow
            // handlers, after which the first row is selected and activated.
            switch (st)
            {
                case HVGStatistic_SearchType.eLetters:
                    ugData.DataSource = null;
                    if (ugData.Rows.Count > 0)
                    {
                        ugData.Rows[0].Selected = true;
                        ugData.ActiveRow = ugData.Rows[0];
                    }
                    break;
                default:
                    ugData.DataSource = ds;
                    if (ugData.Rows.Count > 0)
                    {
                        ugData.Rows[0].Selected = true;
                        ugData.ActiveRow = ugData.Rows[0];
                    }
                    break;
            }

            SetWaitCursor(false);
        }
        /// <summary>
        /// Fills the grid for one mailbox area, given as the tree node Tag "1" to "4". Areas other
        /// than "3" walk every document of every loaded patient, not only the current page. An eAB
        /// without send date belongs to "1", an eAB with send date to "4", an eEAB to "2", and any
        /// other type to no area. Area "3" lists the imported documents instead. Each row keeps its
        /// document object in a hidden column for the selection helpers.
        /// </summary>
        private void FillLetters(string area)
        {
            // The previous PDF no longer matches any row of the new list, so the viewer is emptied
            // first.
            _Viewer.Images.Clear();

            DataSet ds = new DataSet("DailyList");
            DataTable documents = new DataTable("Documents");

            documents.Columns.Add("container", typeof(DailyListPatientContainer));
            documents.Columns.Add("document", typeof(OBVINORDocument));
            documents.Columns.Add("impdocument", typeof(OBVINORImportedDocument));
            documents.Columns.Add("datatype", typeof(int));
            documents.Columns.Add("patientid", typeof(long));
            documents.Columns.Add("patient", typeof(string));
            documents.Columns.Add("birthdate", typeof(string));
            documents.Columns.Add("sender", typeof(string));
            documents.Columns.Add("receiver", typeof(string));
            documents.Columns.Add("date", typeof(DateTime));
            documents.Columns.Add("documentidentificator", typeof(string));
            documents.Columns.Add("state", typeof(string));
            documents.Columns.Add("error", typeof(string));

            ds.Tables.Add(documents);
            if (area != "3")
            {
                foreach (DailyListPatientContainer pc in _Data.Patients)
                {
                    if (pc.Documents.Count > 0)
                    {
                        foreach (OBVINORDocument d in pc.Documents)
                        {
                            string entryArea = string.Empty;
                            // Today is only a fallback; both handled types replace it, and
                            // documents of other types are dropped by the area check below.
                            DateTime date = DateTime.Today;
                            string recipient = string.Empty;
                            string sender = string.Empty;
                            string errorText = string.Empty;
                            switch (d.DataType)
                            {
                                case OBVINORDataType.eAB:
                                    if (!d.SendDate.HasValue)
                                    {
                                        date = d.Created;
                                        entryArea = "1";
                                    }
                                    else
                                    {
                                        date = d.SendDate.Value;
                                        entryArea = "4";
                                    }
                                    // The recipient text lists the recipient, each recipient group
                                    // and the recipient doctor on separate lines. Example: a
                                    // recipient and one group give two lines, "Description (BSNR)"
                                    // then "Group (Id)".
                                    if (d.Recipient != null)
                                        recipient = d.Recipient.Description + " (" + d.Recipient.BSNR + ")";
                                    if (d.RecipientGroups != null)
                                    {
                                        if (d.RecipientGroups.Count > 0)
                                        {
                                            foreach (OBVINORNetworkingSearchResult v in d.RecipientGroups)
                                            {
                                                if (!string.IsNullOrEmpty(recipient))
                                                    recipient += System.Environment.NewLine;
                                                recipient +=
                                                    v.Description + " (" + v.RecipientGroupId.ToString() + ")";
                                            }
                                        }
                                    }
                                    if (d.RecipientDoctor != null)
                                    {
                                        if (!string.IsNullOrEmpty(recipient))
                                            recipient += System.Environment.NewLine;
                                        recipient += d.RecipientDoctor.Name + "( " + d.RecipientDoctor.LANR + ")";
                                    }
                                    // The sender text joins the cost center name and BSNR with the
                                    // care provider name and first number. The cost center part is
                                    // omitted when its lookup returns null, and the care provider
                                    // part, with its leading ", ", when that lookup does.
                                    CareProvider cp = CareProvider.FindByID(d.CareProviderId);
                                    Dorrezo.Evlerio.Security.CostCenter cc = Dorrezo.Evlerio.Security.CostCenter.FindByID(d.CostCenterId);
                                    if (cc != null)
                                        sender = cc.Name + " (" + cc.BSNR + ")";
                                    if (cp != null)
                                    {
                                        sender += ", " + cp.ToString("t F L") + " (" + cp.CareProviderNumbers.Items[0] + ")";
                                    }
                                    errorText = d.ErrorMessage;
                                    break;
                                // Incoming eEAB documents use their creation date and the sender's
                                // BSNR; they get no recipient or error text.
                                case OBVINORDataType.eEAB:
                                    date = d.Created;
                                    sender = d.SenderBSNR;
                                    entryArea = "2";
                                    break;
                            }

                            // Only documents whose derived area equals the requested one become
                            // rows; an empty entryArea never matches any of the four codes.
                            if (area.Equals(entryArea))
                            {
                                DataRow r = documents.NewRow();
                                r["container"] = pc;
                                r["document"] = d;
                                r["datatype"] = (int)d.DataType;
                                r["patientid"] = pc.Patient.PatientId;
                                r["patient"] = pc.Patient.StatisticPatientNameAndNumber;
                                r["birthdate"] = pc.Patient.getBirthDayDateString(true);
                                r["sender"] = sender;
                                r["receiver"] = recipient;
                                r["date"] = date;
                                r["documentidentificator"] = d.DocumentIdentificator;
                                string val = ContainerTools.GetDisplayText(d.State, null);
                                // A WELDELOR state, if set, replaces the general document state in
                                // the status column.
                                if (d.WELDELORState != OBVINORDocumentWELDELORState.NoState)
                                    val = ContainerTools.GetDisplayText(d.WELDELORState, null);
                                r["state"] = val;
                                r["error"] = errorText;
                                documents.Rows.Add(r);
                            }
                        }
                    }
                }
            }
            else // 3
            {
                // Eingänge
                if (area == "3")
                {
                    // Imported rows carry no container, document or patient values, so only the
                    // imported-document paths apply to them.
                    if (_DataImportedDocuments != null)
                    {
                        foreach (OBVINORImportedDocument d in _DataImportedDocuments)
                        {
                            string sender = string.Empty;
                            string recipient = string.Empty;
                            // Only eEAB imports show a sender; MRPSaved, MMPSaved and any other
                            // type leave it empty.
                            switch (d.DataType)
                            {
                                case OBVINORDataType.MRPSaved:
                                case OBVINORDataType.MMPSaved:
                                    break;
                                case OBVINORDataType.eEAB:
                                    sender = d.SenderBSNR;
                                    break;
                            }

                            DataRow r = documents.NewRow();
                            r["impdocument"] = d;
                            r["datatype"] = (int)d.DataType;
                            r["sender"] = sender;
                            r["date"] = d.Created;
                            r["documentidentificator"] = d.DocumentIdentificator;
                            OBVINORImportedDocumentState ss = d.State;
                            // ImportedAndReaded is shown as Imported, so documents that were opened once
                            // still show the same status text as unread ones.
                            if (ss == OBVINORImportedDocumentState.ImportedAndReaded)
                                ss = OBVINORImportedDocumentState.Imported;
                            r["state"] = ContainerTools.GetDisplayText(ss, null);
                            documents.Rows.Add(r);
                        }
                    }
                }
            }
            // After binding no row is active, so no PDF is shown and no document is marked read
            // until the user activates a row.
            ugData.DataSource = ds;
            if (ugData.Rows.Count > 0)
            {
                ugData.ActiveRow = null;
            }
        }

        /// <summary>
        /// Counts the documents of one mailbox area for the tree labels. With readed false it
        /// counts every document of the area. With readed true it counts only read ones for areas
        /// "2" (eEAB with Readed set) and "3" (state ImportedAndReaded). For the eAB areas "1" and
        /// "4" the flag changes nothing, so both calls return the same number.
        /// </summary>
        private int CountEntries(string area, bool readed = false)
        {
            int count = 0;
            DateTime date;
            if (area != "3")
            {
                foreach (DailyListPatientContainer pc in _Data.Patients)
                {
                    if (pc.Documents.Count > 0)
                    {
                        foreach (OBVINORDocument d in pc.Documents)
                        {
                            date = DateTime.Today;
                            switch (d.DataType)
                            {
                                case OBVINORDataType.eAB:
                                    // Drafts are eAB documents without a send date and sent items
                                    // are those with one, the same split FillLetters uses.
                                    if (!d.SendDate.HasValue && area == "1")
                                    {
                                        count++;
                                    }
                                    else if (d.SendDate.HasValue && area == "4")
                                    {
                                        count++;
                                    }
                                    break;
                                case OBVINORDataType.eEAB:
                                    if (area == "2")
                                        if ((readed && d.Readed) || !readed)
                                            count++;
                                    break;
                            }
                        }
                    }
                }
            }
            else // 3
            {
                // Eingänge
                if (area == "3")
                {
                    if (_DataImportedDocuments != null)
                    {
                        // For area "3" the total covers states Imported and ImportedAndReaded, and
                        // the read count only ImportedAndReaded; imports in any other state are
                        // not counted. Example: 3 Imported plus 2 ImportedAndReaded give a total
                        // of 5 and a read count of 2.
                        if (!readed && _DataImportedDocuments.Exists(p => p.State == OBVINORImportedDocumentState.Imported || p.State == OBVINORImportedDocumentState.ImportedAndReaded))
                            count = _DataImportedDocuments.FindAll(p => p.State == OBVINORImportedDocumentState.Imported || p.State == OBVINORImportedDocumentState.ImportedAndReaded).Count;
                        else if (readed && _DataImportedDocuments.Exists(p => p.State == OBVINORImportedDocumentState.ImportedAndReaded))
                            count = _DataImportedDocuments.FindAll(p => p.State == OBVINORImportedDocumentState.ImportedAndReaded).Count;
                    }
                }
            }
            return count;
        }
        /// <summary>
        /// Writes the area text plus its count into the area's tree node. The count is the total,
        /// followed by " / unread" only when some but not all entries are read. Example: a total of
        /// 5 with 2 read gives "5 / 3"; 0 read or 5 read gives just "5".
        /// </summary>
        private void SetEntryCount(string area)
        {
            string areaKey = string.Empty;
            string areaText = string.Empty;
            switch (area)
            {
                case "1":
                    areaKey = "draft";
                    areaText = SR.HVGSearchStatisticView_MailboxDraft;
                    break;
                case "2":
                    areaKey = "entry";
                    areaText = SR.HVGSearchStatisticView_MailboxEntry;
                    break;
                case "3":
                    areaKey = "entryu";
                    areaText = SR.HVGSearchStatisticView_MailboxEntryU;
                    break;
                case "4":
                    areaKey = "exit";
                    areaText = SR.HVGSearchStatisticView_MailboxExit;
                    break;
            }
            // Two passes over the same data: first all entries of the area, then only the read
            // ones.
            int countTotal = CountEntries(area, false);
            int countReaded = CountEntries(area, true);
            string val = countTotal.ToString();
            if (countTotal > countReaded && countReaded > 0)
                val += " / " + (countTotal - countReaded).ToString();
            tvMailBox.Nodes[areaKey].Text = areaText
                + string.Format(SR.HVGSearchStatisticView_MailboxCount, val);
        }

        /// <summary>
        /// Renders the document's PDF bytes in the image viewer at 300 by 300 dpi and zooms to fit.
        /// The viewer is cleared first, so a null document or one without PDF bytes leaves it
        /// empty.
        /// </summary>
        private void ShowPDF(OBVINORDocument doc)
        {
            _Viewer.Images.Clear();
            if (doc != null)
                if (doc.DataPDF != null)
                {
                    _Viewer.ImageRenderingSettings = new PdfRenderingSettings();
                    _Viewer.ImageRenderingSettings.Resolution = new Vintasoft.Imaging.Resolution(300, 300);
                    MemoryStream ms = new MemoryStream(doc.DataPDF);
                    _Viewer.Images.Add(ms, true);
                    _Viewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.Zoom;
                }
        }
        /// <summary>
        /// Same rendering for an imported document; both overloads clear the viewer before checking
        /// for data.
        /// </summary>
        private void ShowPDF(OBVINORImportedDocument doc)
        {
            _Viewer.Images.Clear();
            if (doc != null)
                if (doc.DataPDF != null)
                {
                    _Viewer.ImageRenderingSettings = new PdfRenderingSettings();
                    _Viewer.ImageRenderingSettings.Resolution = new Vintasoft.Imaging.Resolution(300, 300);
                    MemoryStream ms = new MemoryStream(doc.DataPDF);
                    _Viewer.Images.Add(ms, true);
                    _Viewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.Zoom;
                }
        }

        /// <summary>
        /// Returns the patient container of the active band-0 row. It returns null when no row is
        /// active, when a child row is active, or when the row's container cell holds no container,
        /// as on imported-document rows.
        /// </summary>
        internal DailyListPatientContainer getSelectedPatientContainer()
        {
            DailyListPatientContainer pc = null;
            UltraGridRow row = ugData.ActiveRow;
            if (row != null)
                if (row.Band.Index == 0)
                    if (row.Cells["container"].Value is DailyListPatientContainer)
                    {
                        pc = (DailyListPatientContainer)row.Cells["container"].Value;
                    }
            return pc;
        }
        /// <summary>
        /// Returns the outgoing or incoming document behind the active band-0 row; only rows built
        /// by FillLetters carry a "document" value.
        /// </summary>
        internal OBVINORDocument getSelectedDocument()
        {
            OBVINORDocument doc = null;
            UltraGridRow row = ugData.ActiveRow;
            if (row != null)
                if (row.Band.Index == 0)
                    if (row.Cells["document"].Value is OBVINORDocument)
                    {
                        doc = (OBVINORDocument)row.Cells["document"].Value;
                    }
            return doc;
        }
        /// <summary>
        /// Returns the imported document of the active band-0 row, which exists only on area "3"
        /// rows built by FillLetters.
        /// </summary>
        internal OBVINORImportedDocument getSelectedImportedDocument()
        {
            OBVINORImportedDocument doc = null;
            UltraGridRow row = ugData.ActiveRow;
            if (row != null)
                if (row.Band.Index == 0)
                    if (row.Cells["impdocument"].Value is OBVINORImportedDocument)
                    {
                        doc = (OBVINORImportedDocument)row.Cells["impdocument"].Value;
                    }
            return doc;
        }

        /// <summary>
        /// Opens the patient of the selected document in the OBVINOR anamnesis subview. eAB
        /// documents are looked up as entry type OBVINORDocument and eEAB documents as
        /// OBVINORDocumentAnswer. When a record entry with that ID and type exists, it is shown
        /// after the patient opens. Nothing happens when no document row is active.
        /// </summary>
        internal void EditEntry()
        {
            OBVINORDocument doc = getSelectedDocument();
            if (doc != null)
            {
                SystemEntryType set = SystemEntryType.OBVINORDocument;
                switch (doc.DataType)
                {
                    case OBVINORDataType.eAB:
                        break;
                    case OBVINORDataType.eEAB:
                        set = SystemEntryType.OBVINORDocumentAnswer;
                        break;
                }
                // With no positive ID there is no record entry to look up, so only the patient's
                // OBVINOR view is opened.
                if (doc.ID > 0)
                {
                    Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry pre = this.PhrService.GetPatientRecordEntryByIdEntryDetail(doc.ID,
                        set, this);
                    if (pre != null)
                    {
                        PhrService.OpenPatientDocument(doc.PatientId, PatientSubviewChoice.Anamnesis_OBVINOR, false);
                        PhrService.ShowPatientRecordEntry(pre, string.Empty);
                    }
                    else
                        PhrService.OpenPatientDocument(doc.PatientId, PatientSubviewChoice.Anamnesis_OBVINOR, false);
                }
                else
                {
                    PhrService.OpenPatientDocument(doc.PatientId, PatientSubviewChoice.Anamnesis_OBVINOR, false);
                }
            }
        }

        /// <summary>
        /// True when the active band-0 row holds either an outgoing or an imported document; the
        /// context menu and PrintPDF use it as their entry check.
        /// </summary>
        internal bool IsDocumentSelected()
        {
            bool isIt = false;
            UltraGridRow row = ugData.ActiveRow;
            if (row != null)
                if (row.Band.Index == 0)
                    if (row.Cells["document"].Value is OBVINORDocument ||
                        row.Cells["impdocument"].Value is OBVINORImportedDocument)
                        isIt = true;
            return isIt;
        }

        /// <summary>
        /// Resets the whole filter panel; it runs on first show and after every cost center change.
        /// It loads the page size and offers each search type whose function code has at least one
        /// contract for the selected cost center valid today. It then resets the period, care
        /// provider and contract controls, sets the pane layout for the first type and restores
        /// splitter distances. Last, it runs the search-type handler itself.
        /// </summary>
        internal void Init()
        {
            // Keeps the combo handlers quiet while the data sources and selections below are
            // replaced; the flag is cleared again before the explicit handler call at the end.
            _SetByPrg = true;

            LoadPagingMaxRowCount();
            _CountControl.RowCountPerPage = _PagingMaxRowCount;
            _CountControl.ShowExpandCollapse = true;

            BindingList<ComboBoxItem> lst = new BindingList<ComboBoxItem>();
            ComboBoxItem cbi = null;

            // ArbeitsgruppenVEL
            List<IntegratedCareContract> lICC = null;
            // The four checks run in order VEL, VERAH, eAU, eLetters, so the combo lists the
            // offered types in that order and index 0 selects the first one. With no offered type
            // the list is empty and SearchType falls back to VEL.
            lICC = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(
                this.UmService.GetSelectedCostCenter(), "ABRG961", DateTime.Today, true);
            if (lICC != null && lICC.Count > 0)
            {
                cbi = new ComboBoxItem(ContainerTools.GetDisplayText(HVGStatistic_SearchType.VEL, null), HVGStatistic_SearchType.VEL);
                lst.Add(cbi);
            }

            // Integriertes VERAH
            lICC = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(
                this.UmService.GetSelectedCostCenter(), "VSST1574", DateTime.Today, true);
            if (lICC != null && lICC.Count > 0)
            {
                cbi = new ComboBoxItem(ContainerTools.GetDisplayText(HVGStatistic_SearchType.VERAH,
                    null), HVGStatistic_SearchType.VERAH);
                lst.Add(cbi);
            }

            // eAU
            lICC = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(
                this.UmService.GetSelectedCostCenter(), "OBVINOR1604", DateTime.Today, true);
            if (lICC != null && lICC.Count > 0)
            {
                cbi = new ComboBoxItem(ContainerTools.GetDisplayText(HVGStatistic_SearchType.eAU,
                    null), HVGStatistic_SearchType.eAU);
                lst.Add(cbi);
            }

            // Briefe
            lICC = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(
                this.UmService.GetSelectedCostCenter(), "OBVINOR1627", DateTime.Today, true);
            if (lICC != null && lICC.Count > 0)
            {
                cbi = new ComboBoxItem(ContainerTools.GetDisplayText(HVGStatistic_SearchType.eLetters,
                    null), HVGStatistic_SearchType.eLetters);
                lst.Add(cbi);
            }

            cmbSearchType.DataSource = lst;
            cmbSearchType.DisplayMember = "Text";
            cmbSearchType.ValueMember = "Tag";
            if (lst.Count > 0)
                cmbSearchType.SelectedIndex = 0;
            // The combo is enabled only when it has at least two types to choose from.
            cmbSearchType.Enabled = cmbSearchType.Items.Count > 1;

            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;

            cmbContracts.DataSource = null;
            cmbContracts.Enabled = false;

            _rbQuarter.Checked = true;
            // Quarter items are cleared before they are added, so each call to Init shows a single
            // set in the list.
            _cbQuartal.Items.Clear();
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8, 0));
            _cbQuartal.SelectedIndex = 0;

            _dtpStartDate.Value = DateTime.Today;
            _dtpStartDate.Enabled = false;
            _dtpMaxDate.Value = DateTime.Today;
            _dtpMaxDate.Enabled = false;

            ugData.DataSource = null;

            // The mailbox tree and PDF viewer panes are collapsed for every type and reopened only
            // for eLetters below.
            splitContainer1.Panel1Collapsed = true;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer2.Panel2Collapsed = true;
            splitContainer2.FixedPanel = FixedPanel.Panel2;
            // Uses the same function codes as the contract checks above, so _AKA matches the
            // preselected type.
            switch (SearchType)
            {
                case HVGStatistic_SearchType.VEL:
                    _AKA = "ABRG961";
                    break;
                case HVGStatistic_SearchType.VERAH:
                    _AKA = "VSST1574";
                    break;
                case HVGStatistic_SearchType.eAU:
                    _AKA = "OBVINOR1604";
                    break;
                case HVGStatistic_SearchType.eLetters:
                    _AKA = "OBVINOR1627";
                    splitContainer1.Panel1Collapsed = false;
                    splitContainer1.FixedPanel = FixedPanel.None;
                    splitContainer2.Panel2Collapsed = false;
                    splitContainer2.FixedPanel = FixedPanel.None;
                    break;
            }
            // Restored for every type, even when the letter panes are collapsed.
            LoadSplitter();

            _SetByPrg = false;

            // Called directly because the handler returned early for every change made while
            // _SetByPrg was true. This run hides and shows the type-specific controls and fills
            // the care provider and contract lists.
            cmbSearchType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs the base control setup first, so the filter panel is filled only after the base
        /// view has initialized its controls.
        /// </summary>
        public override void InitializeControls()
        {
            base.InitializeControls();
            Init();
        }

        /// <summary>
        /// Fetches the search result for the selected type and hands its patient count to the
        /// paging control; FillGrid builds the grid rows later from the paging handler. eAU and
        /// eLetters use the same list call, and eLetters also loads imported documents.
        /// </summary>
        internal void LoadData(DailyListRequest r)
        {
            SetWaitCursor(true);

            // The using block disposes the analyses service once the data is fetched.
            using (IAnalysesService AnalysesService =
                ServiceManager.GetService<IAnalysesService>())
            {
                switch (SearchType)
                {
                    case HVGStatistic_SearchType.VEL:
                        _Data = AnalysesService.GetDailyList(r);
                        break;
                    case HVGStatistic_SearchType.VERAH:
                        _Data = AnalysesService.GetVERAHList(r);
                        break;
                    case HVGStatistic_SearchType.eAU:
                        _Data = AnalysesService.GetOBVINORList(r);
                        break;
                    case HVGStatistic_SearchType.eLetters:
                        _Data = AnalysesService.GetOBVINORList(r);
                        // For eLetters a second query loads the imported documents. BOOL1 and ID1
                        // are set on the same request object after GetOBVINORList has already used
                        // it.
                        Client.Services.IHausarztPlusService hap = Client.Services.ServiceManager.GetService<Client.Services.IHausarztPlusService>();
                        if (hap != null)
                        {
                            r.BOOL1 = true;
                            r.ID1 = 1;
                            _DataImportedDocuments = hap.ImportedDocumentFromDB(r);
                        }
                        break;
                }
            }

            // The count of all loaded patients, not of one page, sets the paging range.
            SetPagingTotalRowCount(_Data.Patients.Count);

            ugData.Focus();
            ugData.Select();

            SetWaitCursor(false);
        }

        /// <summary>
        /// Reads the page size from the current user's property container. A missing container
        /// raises ArgumentNullException, and a missing value yields 10 rows.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = Client.AppRuntime.PropertyService.GetPropertyContainer(
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(
                    Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(_AnalysesListKey)), false);
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            this._PagingMaxRowCount =
                pc.GetInt32(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey(_PagingKey), 10);
        }

        /// <summary>
        /// Rebuilds the current page from the paging control's present start and end, then selects
        /// and activates the first row.
        /// </summary>
        internal void RefreshGrid()
        {
            FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));

            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
        }

        /// <summary>
        /// The main window's accept button, saved while this view's start button takes its place.
        /// </summary>
        System.Windows.Forms.IButtonControl _FormerAcceptButton;
        /// <summary>
        /// With enable true, the main window's Enter key triggers btStart and the former accept
        /// button is saved; with false it is restored. Calls must alternate, because a second
        /// enable in a row would save btStart itself as the former button. OnShowUI, OnHideUI and
        /// Dispose pair these calls.
        /// </summary>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                _FormerAcceptButton = Client.AppRuntime.MainWindow.AcceptButton;
                Client.AppRuntime.MainWindow.AcceptButton = this.btStart;
                this.btStart.Focus();
                this.btStart.Select();
            }
            else
            {
                Client.AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }

        /// <summary>
        /// Stores the page size in the same per-user container LoadPagingMaxRowCount reads, then
        /// saves the container; a missing container raises ArgumentNullException.
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc = Client.AppRuntime.PropertyService.GetPropertyContainer(
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(
                    Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(_AnalysesListKey)), false);
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            pc.SetInt32(_PagingKey, _PagingMaxRowCount);

            Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// Stores both splitter distances in a separate container under _AnalysesListKey plus
        /// "eLetters/", which keeps the letter layout apart from the page size.
        /// </summary>
        private void SaveSplitter()
        {
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc =
                Client.AppRuntime.PropertyService.GetPropertyContainer(
                    Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                    Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(
                    Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(_AnalysesListKey + "eLetters/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            pc.SetInt32("Splitter1", this.splitContainer1.SplitterDistance);
            pc.SetInt32("Splitter2", this.splitContainer2.SplitterDistance);
            Client.AppRuntime.PropertyService.SaveProperties(pc);
        }
        /// <summary>
        /// Restores both splitter distances from that container, falling back to 251 and 209 pixels
        /// when nothing is stored.
        /// </summary>
        private void LoadSplitter()
        {
            Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pc =
                Client.AppRuntime.PropertyService.GetPropertyContainer(
                    Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                    Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(
                    Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractPath(_AnalysesListKey + "eLetters/")), false);
            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }
            this.splitContainer1.SplitterDistance = pc.GetInt32("Splitter1", 251);
            this.splitContainer2.SplitterDistance = pc.GetInt32("Splitter2", 209);
        }

        /// <summary>
        /// Passes the total to the base view and to the paging control, which computes the page
        /// ranges from it.
        /// </summary>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            base.SetPagingTotalRowCount(totalRowCount);

            _CountControl.TotalRowCount = totalRowCount;
        }

        /// <summary>
        /// Sets both the control cursor and UseWaitCursor, so child controls show the wait cursor
        /// too; callers pair true and false around long work.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        private void SizeGrid(UltraGridLayout layout)
        {
            // width in percent
            SortedList<string, int> columns = new SortedList<string, int>();

            // Hauptebene
            columns.Add("patient", 11);
            columns.Add("birthdate", 8);
            columns.Add("scheinquarter", 8);

            // Leistungsebene
            columns.Add("leistungdate", 8);
            columns.Add("leistung", 20);
            columns.Add("careprovider", 10);

            Client.Tools.GridHelper.StyleUltraGridLayout(layout, columns);
        }

        /// <summary>
        /// Opens the bytes in an external PDF viewer only when there is at least one byte.
        /// </summary>
        internal void ShowPdfViewer(byte[] data, string title)
        {
            if (data != null && data.Length > 0)
            {
                PdfService.ShowPDFInAnyViewer(data, title, false);
            }
        }

        /// <summary>
        /// Returns the IdentifyingName of every contract with the given function code for the
        /// selected cost center and valid today, in the order returned.
        /// </summary>
        private List<string> ValidContracts(string aka)
        {
            List<string> myObj = new List<string>();
            List<IntegratedCareContract> lICC = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(
                this.UmService.GetSelectedCostCenter(), aka, DateTime.Today, true);
            foreach (IntegratedCareContract icc in lICC)
                myObj.Add(icc.IdentifyingName);
            return myObj;
        }

        /// <summary>
        /// Erstellt das zu druckende Byte-Array eines PDFs
        /// </summary>
        private byte[] GetPrintingData()
        {
            // A combo value of -1 keeps careProviderId at 0, and 0 passes no care provider to the
            // printout.
            long careProviderId = 0;
            if ((long)comboBoxCareProviders.SelectedValue != -1)
                careProviderId = (long)comboBoxCareProviders.SelectedValue;
            // Start and end come from the selected quarter or from the two date pickers, depending
            // on the quarter radio button.
            DateTime beginDate = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            DateTime endDate = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

            // Extra text on the printout: the selected contract for VEL, the trimmed document
            // identifier for eAU and eLetters, and nothing for VERAH.
            string delayNumbers = string.Empty;
            switch (SearchType)
            {
                case HVGStatistic_SearchType.VEL:
                    delayNumbers = (string)cmbContracts.SelectedValue;
                    break;
                case HVGStatistic_SearchType.eAU:
                    delayNumbers = tbDocumentIdentificator.Text.Trim();
                    break;
                case HVGStatistic_SearchType.eLetters:
                    delayNumbers = tbDocumentIdentificator.Text.Trim();
                    break;
            }

            // Limits the printed range to DailyListRequest.NumberOfMonthStatic months ending at
            // endDate. With a limit of N months, any longer span keeps only its last N months.
            if ((beginDate.AddMonths(DailyListRequest.NumberOfMonthStatic)) < endDate)
            {
                beginDate = endDate.AddMonths(-DailyListRequest.NumberOfMonthStatic);
            }

            // The PDF is built from _Data as loaded by the last search, while care provider,
            // period and contract are read from the filter controls at print time.
            AnalysesPrintHVGStatistic aPrint = new AnalysesPrintHVGStatistic();
            aPrint.CreatePrintingData(this.CostCenter,
                careProviderId > 0 ? CareProvider.FindByID(careProviderId) : null,
                beginDate,
                endDate,
                SearchType,
                _Data,
                delayNumbers);
            return aPrint.Print();
        }

        #region central print
        /// <summary>
        /// Shared print path for the print, preview and settings commands. Without loaded data it
        /// shows an error and returns null. Otherwise it writes the PDF to the temp folder, then
        /// either opens it in a viewer for preview or prints it with the profile settings, after
        /// the settings dialog if requested. Any exception marks the descriptor as not printed and
        /// shows an error.
        /// </summary>
        internal Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor Print(
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor,
            bool showPreview, bool showSettings)
        {
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long id = descriptor.DocumentID;

            try
            {
                byte[] data = GetPrintingData();

                // The file name is fixed, so each call overwrites the previous temp file.
                string filename = Path.Combine(Path.GetTempPath(), "HÄVGStatistik.pdf");
                File.WriteAllBytes(filename, data);

                Client.Services.IPdfHandlingService handler = Client.Services.ServiceManager.GetService<Client.Services.IPdfHandlingService>();

                using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printing = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                {
                    if (printing == null)
                    {
                        throw new Exception("print service not found.");
                    }
                    // Profile settings for the descriptor; showSettings replaces them with the
                    // dialog's result.
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult result = printing.CreatePrintSettings(descriptor);

                    // A preview counts as a successful print once the viewer has been opened.
                    if (showPreview)
                    {
                        handler.ShowPDFInAnyViewer(filename, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            result = printing.ShowPrintSettings(descriptor);
                        }

                        // When the settings forbid printing, nothing is printed and
                        // SuccessfulPrinted keeps its previous value.
                        if (result.IsPrintingAllowed)
                        {
                            handler.Print(filename,
                                          result.PrintingSettings.ProfilePrinterSettings,
                                          result.PrintingSettings.ProfilePageSettings);

                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure ends here, including a missing print service.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            return descriptor;
        }

        /// <summary>
        /// Print command handler: prints directly, without preview or settings dialog.
        /// </summary>
        internal void Print(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor =
                StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey,
                SR.HVGSearchStatisticView);

            Print(descriptor, false, false);
        }
        /// <summary>
        /// Preview handler; it sets the descriptor's DocumentVersion to "1.0" before printing with
        /// preview.
        /// </summary>
        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor =
                StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey,
                SR.HVGSearchStatisticView);

            descriptor.DocumentVersion = "1.0";

            Print(descriptor, true, false);
        }
        /// <summary>
        /// Settings handler: shows the print settings dialog before printing.
        /// </summary>
        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor =
                StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey,
                SR.HVGSearchStatisticView);

            Print(descriptor, false, true);
        }

        /// <summary>
        /// Sends the generated PDF bytes straight to central print, with no temp file as in Print.
        /// The descriptor is created before the data check, and a missing print service raises an
        /// exception that this method does not catch.
        /// </summary>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.IPrintDocumentDescriptor descriptor =
                StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey,
                SR.HVGSearchStatisticView);

            // Printing is refused when nothing has been loaded yet, as in Print.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null) throw new ArgumentNullException("NULL");

            using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printing = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
            {
                if (printing == null)
                {
                    throw new Exception("print service not found.");
                }
                // The PDF bytes are generated here, after the print service has been obtained.
                printing.Put2CentralPrintWithContent(descriptor, GetPrintingData());
            }
        }

        /// <summary>
        /// Workaround, dass Drucken nicht über Druckcenter laufen darf
        /// </summary>
        internal void PrintPDF()
        {
            // Prints the PDF of the selected letter without central print. An outgoing document
            // without stored PDF gets one generated from its CDA XML through the hap service,
            // while an imported document's bytes are used as they are. Nothing is printed for
            // missing or empty bytes, or when no PDF handling service exists.
            if (this.IsDocumentSelected())
            {
                byte[] data = null;
                if (getSelectedDocument() != null)
                {
                    data = getSelectedDocument().DataPDF;
                    if (data == null)
                    {
                        Client.Services.IHausarztPlusService hap = Client.Services.ServiceManager.GetService<Client.Services.IHausarztPlusService>();
                        if (hap != null)
                        {
                            OBVINORDocument doc = getSelectedDocument();
                            doc = hap.GetPdfFromCDAXML(doc.CostCenterId, doc.CareProviderId, doc);
                            data = doc.DataPDF;
                        }
                    }
                }
                // A row carries either a document or an imported document, so at most one of the
                // two branches supplies data.
                if (getSelectedImportedDocument() != null)
                {
                    data = getSelectedImportedDocument().DataPDF;
                }
                if (data != null)
                {
                    if (data.Length > 0)
                    {
                        Client.Services.IPdfHandlingService printPdfService = Client.Services.ServiceManager.GetService<Client.Services.IPdfHandlingService>();
                        if (printPdfService != null)
                            printPdfService.Print(data);
                    }
                }
            }
        }
        #endregion

        #region event handler

        #region General

        /// <summary>
        /// Expand and collapse act on all rows recursively, so both child bands open or close
        /// together.
        /// </summary>
        private void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            ugData.Rows.ExpandAll(true);
        }

        private void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            ugData.Rows.CollapseAll(true);
        }

        /// <summary>
        /// Builds the search request from the filter controls and loads it. Care provider, cost
        /// center, period and contracts apply to every type, and the switch adds the type-specific
        /// fields. The period is shortened before loading when too long, and the start picker is
        /// updated to match.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            DailyListRequest r = new DailyListRequest();

            long careProviderId = 0;
            if ((long)comboBoxCareProviders.SelectedValue != -1)
                careProviderId = (long)comboBoxCareProviders.SelectedValue;

            // A combo value of -1 leaves careProviderId at 0, and 0 is sent as -1.
            r.CareProviderId = careProviderId != 0 ? careProviderId : -1;
            r.CostCenterId = this.CostCenter.ID;
            r.From = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            r.Until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

            r.AccountingMode = Dorrezo.Evlerio.Security.AccountingMode.None;

            // VEL restricts entries to IKKFeatureRelevantEntry, and VERAH adds nothing. eAU and
            // eLetters pass the untrimmed identifier text as AdditionalCriteria and set ID1,
            // eLetters to the numeric eAB value.
            switch (SearchType)
            {
                case HVGStatistic_SearchType.VEL:
                    r.SystemEntryType = SystemEntryType.IKKFeatureRelevantEntry;
                    break;
                case HVGStatistic_SearchType.VERAH:
                    break;
                case HVGStatistic_SearchType.eAU:
                    r.AdditionalCriteria = tbDocumentIdentificator.Text;
                    r.ID1 = 1;
                    break;
                case HVGStatistic_SearchType.eLetters:
                    r.AdditionalCriteria = tbDocumentIdentificator.Text;
                    r.ID1 = (int)OBVINORDataType.eAB;
                    break;
            }

            // A single contract is sent only when the combo has more than one item and an item
            // after the first is selected. Otherwise all valid contracts for _AKA are sent
            // comma-separated: contracts "A" and "B" give "A,B".
            if (cmbContracts.Items.Count > 1 && cmbContracts.SelectedIndex > 0)
                r.IdentifyingNames = (string)cmbContracts.SelectedValue;
            else
            {
                r.IdentifyingNames = string.Empty;
                foreach (string s in ValidContracts(this._AKA))
                    r.IdentifyingNames += (r.IdentifyingNames.Length == 0 ? string.Empty : ",") + s;
            }
            // The limit here is PatientListByLeistungRequest.NumberOfMonthStatic. A span longer
            // than that many months is cut to the last that many months before Until, and the
            // start picker shows the new start.
            if (r.From.Value.AddMonths(PatientListByLeistungRequest.NumberOfMonthStatic) < r.Until.Value)
            {
                r.From = r.Until.Value.AddMonths(-PatientListByLeistungRequest.NumberOfMonthStatic);
                this._dtpStartDate.DateTime = r.From.Value;
            }
            LoadData(r);
        }

        /// <summary>
        /// Switches the filter panel to the selected type unless _SetByPrg is set. It hides all
        /// type-specific controls, stores the splitter distances, collapses the letter panes and
        /// disables the eABGet command. It then shows what the chosen type needs and sets _AKA; for
        /// eLetters it also reopens the panes and enables the command. Last, it clears the grid and
        /// refills care providers and contracts for the new function code.
        /// </summary>
        private void cmbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_SetByPrg)
            {
                cmbContracts.Visible = false;
                lvlVSST1574.Visible = false;
                lblSwitch.Visible = false;
                lblDocIdent.Visible = false;
                tbDocumentIdentificator.Visible = false;

                // Saved while the panes still have their previous layout, before they are
                // collapsed.
                SaveSplitter();

                splitContainer1.Panel1Collapsed = true;
                splitContainer1.FixedPanel = FixedPanel.Panel1;
                splitContainer2.Panel2Collapsed = true;
                splitContainer2.FixedPanel = FixedPanel.Panel2;

                // The eABGet ribbon command stays enabled only while eLetters is selected; the
                // lookup may return null, so each use is guarded.
                ApplicationCommand ac = UiService["cmd.analyses.eABGet"];

                _Viewer.Images.Clear();
                if (ac != null) ac.Enabled = false;

                if (cmbSearchType.SelectedIndex > -1)
                {
                    switch (SearchType)
                    {
                        case HVGStatistic_SearchType.VEL:
                            lblSwitch.Text = SR.HVGSearchStatisticView_Contract;
                            lblSwitch.Visible = true;
                            cmbContracts.Visible = true;
                            _AKA = "ABRG961";
                            break;
                        case HVGStatistic_SearchType.VERAH:
                            lblSwitch.Text = SR.HVGSearchStatisticView_Contract;
                            lblSwitch.Visible = true;
                            cmbContracts.Visible = true;
                            lvlVSST1574.Visible = true;
                            _AKA = "VSST1574";
                            break;
                        case HVGStatistic_SearchType.eAU:
                            lblDocIdent.Visible = true;
                            tbDocumentIdentificator.Visible = true;
                            _AKA = "OBVINOR1604";
                            break;
                        case HVGStatistic_SearchType.eLetters:
                            lblDocIdent.Visible = true;
                            tbDocumentIdentificator.Visible = true;
                            _AKA = "OBVINOR1627";
                            splitContainer1.Panel1Collapsed = false;
                            splitContainer1.FixedPanel = FixedPanel.None;
                            splitContainer2.Panel2Collapsed = false;
                            splitContainer2.FixedPanel = FixedPanel.None;

                            LoadSplitter();

                            if (ac != null) ac.Enabled = true;
                            break;
                    }
                }

                // Silences the care provider handler while its list is refilled, so the contracts
                // are filled only once, just below.
                _SetByPrg = true;

                ugData.DataSource = null;

                comboBoxCareProviders.DataSource = null;
                comboBoxCareProviders.Enabled = false;
                StatisticHelper.FillCareProviders(this.CostCenter, comboBoxCareProviders, true, ValidContracts(this._AKA));
                _SetByPrg = false;

                cmbContracts.DataSource = null;
                cmbContracts.Enabled = false;
                // The contract list depends on the care provider now selected and on the contracts
                // valid for _AKA; the cast needs the care provider combo to hold a selected long
                // value.
                StatisticHelper.FillContracts(cmbContracts, (long)comboBoxCareProviders.SelectedValue, ValidContracts(this._AKA));
            }
        }

        /// <summary>
        /// Refills the contract combo for the newly selected care provider, unless code set the
        /// selection.
        /// </summary>
        private void comboBoxCareProviders_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_SetByPrg)
            {
                long careProviderId = 0;
                if (comboBoxCareProviders.Items.Count > 1 && comboBoxCareProviders.SelectedIndex > -1)
                {
                    careProviderId = (long)comboBoxCareProviders.SelectedValue;
                    if (careProviderId < 0)
                        careProviderId = 0;
                }

                CareProvider cp = null;
                if (careProviderId > 0)
                    cp = CareProvider.FindByID(careProviderId);
                string careProviderKvSpecs = string.Empty;

                cmbContracts.DataSource = null;
                cmbContracts.Enabled = false;
                StatisticHelper.FillContracts(cmbContracts, (long)comboBoxCareProviders.SelectedValue, ValidContracts(this._AKA));
            }
        }

        /// <summary>
        /// Closes the document's child window; OnShowUI binds it to the ribbon cancel command.
        /// </summary>
        private void CloseDocument(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
        }

        /// <summary>
        /// Reacts to page changes of the paging control. A changed page size is stored first, then
        /// FillGrid rebuilds any range whose end is at least its start. The range (1, 0) clears the
        /// grid and resets the caption without a count.
        /// </summary>
        private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> i = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }

            // A range with its end below its start, other than (1, 0), leaves the grid as it is.
            if (i.Value >= i.Key)
            {
                FillGrid(i);
            }
            else
            {
                if (i.Key == 1 && i.Value == 0)
                {
                    ugData.DataSource = null;
                    if (this.Document != null)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(Key, SR.HVGSearchStatisticView);
                    }
                }
            }
        }

        /// <summary>
        /// Both validators pass the two pickers to StatisticHelper.DateTimeValidating; the last
        /// argument is true for the start date and false for the end date.
        /// </summary>
        private void _dtpStartDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, true);
        }
        private void _dtpMaxDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, false);
        }

        #endregion

        #region grid handling

        /// <summary>
        /// Applies the grid layout whenever a new DataSource is bound: read-only cells, row
        /// selection on click, multi-column sort, merged cells, auto-sized rows of up to three
        /// lines, alternating row color and single selection. It hides technical columns and sets
        /// captions, widths and sort orders per band and search type, and for eLetters per mailbox
        /// area. Any exception is only traced, and the remaining layout steps are then skipped.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single; // verhindert Selektion von mehreren Zeilen

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                // Band 0 shows no row selectors. The footer caption below uses the total loaded
                // patient count: exactly 1 gives the singular text, and any other count gives the
                // count with the plural text.
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;


                // Hauptebene
                e.Layout.Bands[0].SummaryFooterCaption =
                    (_AnalysesListKey != null ?
                    (_Data.Patients.Count == 1 ?
                    "1 " + SR.HVGSearchStatisticView_Patient :
                    _Data.Patients.Count + " " + SR.HVGSearchStatisticView_Patients) :
                    SR.HVGSearchStatisticView_NoPatient);

                // Band 0 columns differ per type, so each hide or caption is guarded by Exists.
                if (e.Layout.Bands[0].Columns.Exists("patientcareprovider"))
                    e.Layout.Bands[0].Columns["patientcareprovider"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("container"))
                    e.Layout.Bands[0].Columns["container"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("document"))
                    e.Layout.Bands[0].Columns["document"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("impdocument"))
                    e.Layout.Bands[0].Columns["impdocument"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("patientid"))
                    e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("viewid"))
                    e.Layout.Bands[0].Columns["viewid"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("datatype"))
                    e.Layout.Bands[0].Columns["datatype"].Hidden = true;
                if (e.Layout.Bands[0].Columns.Exists("diagnoses"))
                    e.Layout.Bands[0].Columns["diagnoses"].Header.Caption =
                        SR.HVGSearchStatisticView_Header_Diagnoses;
                // The empty placeholder column is kept between 200 and 400 pixels wide.
                if (e.Layout.Bands[0].Columns.Exists("placeholder"))
                {
                    e.Layout.Bands[0].Columns["placeholder"].Header.Caption = string.Empty;
                    e.Layout.Bands[0].Columns["placeholder"].MinWidth = 200;
                    e.Layout.Bands[0].Columns["placeholder"].MaxWidth = 400;
                }
                if (e.Layout.Bands[0].Columns.Exists("patient"))
                {
                    e.Layout.Bands[0].Columns["patient"].Header.Caption =
                        SR.HVGSearchStatisticView_Header_Name;
                    e.Layout.Bands[0].Columns["patient"].MinWidth = 450;
                    e.Layout.Bands[0].Columns["patient"].MaxWidth = 650;
                    // Patient names sort with AnalysesPatientSortComparer and render as links;
                    // activating such a cell opens the patient in GridAfterCellActivate.
                    e.Layout.Bands[0].Columns["patient"].SortComparer = new AnalysesPatientSortComparer();
                    e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.URL;
                }
                if (e.Layout.Bands[0].Columns.Exists("birthdate"))
                {
                    e.Layout.Bands[0].Columns["birthdate"].Header.Caption =
                        SR.HVGSearchStatisticView_Header_BirthDate;
                    e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                    e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 100;
                }

                // The default sort is patient, then birth date, both ascending, and applies only
                // when a patient column exists.
                e.Layout.Bands[0].SortedColumns.Clear();
                if (e.Layout.Bands[0].Columns.Exists("patient"))
                {
                    // nach Namen sortieren
                    e.Layout.Bands[0].SortedColumns.Add("patient", false);
                    e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
                }

                switch (SearchType)
                {
                    case HVGStatistic_SearchType.VEL:
                    case HVGStatistic_SearchType.VERAH:
                        // VEL and VERAH have two child bands. Bands[1] holds Schein rows sorted by
                        // quarter Schein type descending. Bands[2] holds record entries sorted by
                        // insertion date descending, then by type and text ascending.
                        e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                        e.Layout.Bands[1].Columns["schein"].Hidden = true;

                        // Scheindaten
                        e.Layout.Bands[1].Columns["quarterscheintype"].Header.Caption =
                            SR.HVGSearchStatisticView_Header_Schein;
                        e.Layout.Bands[1].Columns["creationdate"].Header.Caption =
                            SR.HVGSearchStatisticView_Header_CreationDate;
                        e.Layout.Bands[1].Columns["isapproved"].Header.Caption =
                            SR.HVGSearchStatisticView_Header_IsApproved;
                        e.Layout.Bands[1].Columns["creationdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[1].Columns["isapproved"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[1].Columns["creationdate"].Format = "dd.MM.yyyy";

                        e.Layout.Bands[1].SortedColumns.Clear();
                        e.Layout.Bands[1].SortedColumns.Add("quarterscheintype", true);

                        // Patient's record entry's
                        e.Layout.Bands[2].Columns["patientrecordentry"].Hidden = true;
                        e.Layout.Bands[2].Columns["patientid"].Hidden = true;
                        e.Layout.Bands[2].Columns["detailtextlong"].Header.Caption =
                            SR.HVGSearchStatisticView_Header_DetailTextLong;
                        e.Layout.Bands[2].Columns["inserted"].Header.Caption =
                            SR.HVGSearchStatisticView_Header_Inserted;
                        e.Layout.Bands[2].Columns["typelong"].Header.Caption =
                            SR.HVGSearchStatisticView_Header_Type;
                        e.Layout.Bands[2].Columns["typelong"].MinWidth = 150;
                        e.Layout.Bands[2].Columns["typelong"].MaxWidth = 150;
                        e.Layout.Bands[2].Columns["detailtextlong"].CellMultiLine =
                            Infragistics.Win.DefaultableBoolean.True;
                        e.Layout.Bands[2].Columns["inserted"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[2].Columns["inserted"].Format = "dd.MM.yyyy";

                        e.Layout.Bands[2].SortedColumns.Clear();
                        e.Layout.Bands[2].SortedColumns.Add("inserted", true);
                        e.Layout.Bands[2].SortedColumns.Add("typelong", false);
                        e.Layout.Bands[2].SortedColumns.Add("detailtextlong", false);
                        break;
                    case HVGStatistic_SearchType.eAU:
                        // eAU has one child band of document rows. Its key and row ID columns are
                        // hidden, dates show as dd.MM.yyyy, and rows are sorted by send date
                        // descending.
                        e.Layout.Bands[1].Columns["patientcareprovider"].Hidden = true;
                        e.Layout.Bands[1].Columns["rowid"].Hidden = true;
                        e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                        // Scheindaten
                        e.Layout.Bands[1].Columns["insurance"].Header.Caption = "Versicherung";
                        e.Layout.Bands[1].Columns["careprovider"].Header.Caption = "Behandler";
                        e.Layout.Bands[1].Columns["lanr"].Header.Caption = "LANR";
                        e.Layout.Bands[1].Columns["created"].Header.Caption = "Erstellt";
                        e.Layout.Bands[1].Columns["sigdate"].Header.Caption = "Signiert";
                        e.Layout.Bands[1].Columns["senddate"].Header.Caption = "Gesendet";
                        e.Layout.Bands[1].Columns["documentidentificator"].Header.Caption = "Identifikator";
                        e.Layout.Bands[1].Columns["created"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[1].Columns["sigdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[1].Columns["senddate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                        e.Layout.Bands[1].Columns["created"].Format = "dd.MM.yyyy";
                        e.Layout.Bands[1].Columns["sigdate"].Format = "dd.MM.yyyy";
                        e.Layout.Bands[1].Columns["senddate"].Format = "dd.MM.yyyy";
                        e.Layout.Bands[1].Columns["created"].MinWidth = 220;
                        e.Layout.Bands[1].Columns["created"].MaxWidth = 220;
                        e.Layout.Bands[1].Columns["sigdate"].MinWidth = 220;
                        e.Layout.Bands[1].Columns["sigdate"].MaxWidth = 220;
                        e.Layout.Bands[1].Columns["senddate"].MinWidth = 220;
                        e.Layout.Bands[1].Columns["senddate"].MaxWidth = 220;
                        e.Layout.Bands[1].Columns["documentidentificator"].MinWidth = 300;
                        e.Layout.Bands[1].Columns["documentidentificator"].MaxWidth = 300;

                        e.Layout.Bands[1].SortedColumns.Clear();
                        e.Layout.Bands[1].SortedColumns.Add("senddate", true);
                        break;
                    // Letter columns depend on the selected mailbox area; the node Tags are
                    // reassigned to the same codes FillGrid set.
                    case HVGStatistic_SearchType.eLetters:
                        string area = tvMailBox.SelectedNode.Tag.ToString();
                        tvMailBox.Nodes["draft"].Tag = "1";
                        tvMailBox.Nodes["entry"].Tag = "2";
                        tvMailBox.Nodes["entryu"].Tag = "3";
                        tvMailBox.Nodes["exit"].Tag = "4";

                        // Sender and identifier are hidden only for drafts ("1"), and the receiver
                        // for areas "2" and "3". The error column is shown only for drafts.
                        if (e.Layout.Bands[0].Columns.Exists("sender"))
                        {
                            if (area != "1")
                            {
                                e.Layout.Bands[0].Columns["sender"].Hidden = false;
                                e.Layout.Bands[0].Columns["sender"].Header.Caption = "Absender";
                                e.Layout.Bands[0].Columns["sender"].MinWidth = 200;
                                e.Layout.Bands[0].Columns["sender"].MaxWidth = 600;
                            }
                            else
                                e.Layout.Bands[0].Columns["sender"].Hidden = true;
                        }
                        if (e.Layout.Bands[0].Columns.Exists("receiver"))
                        {
                            if (area != "2" && area != "3")
                            {
                                e.Layout.Bands[0].Columns["receiver"].Hidden = false;
                                e.Layout.Bands[0].Columns["receiver"].Header.Caption = "Empfänger";
                                e.Layout.Bands[0].Columns["receiver"].MinWidth = 200;
                                e.Layout.Bands[0].Columns["receiver"].MaxWidth = 600;
                            }
                            else
                                e.Layout.Bands[0].Columns["receiver"].Hidden = true;
                        }
                        if (e.Layout.Bands[0].Columns.Exists("documentidentificator"))
                        {
                            if (area != "1")
                            {
                                e.Layout.Bands[0].Columns["documentidentificator"].Hidden = false;
                                e.Layout.Bands[0].Columns["documentidentificator"].Header.Caption = "Identifikator";
                                e.Layout.Bands[0].Columns["documentidentificator"].MinWidth = 300;
                                e.Layout.Bands[0].Columns["documentidentificator"].MaxWidth = 600;
                            }
                            else
                                e.Layout.Bands[0].Columns["documentidentificator"].Hidden = true;
                        }
                        if (e.Layout.Bands[0].Columns.Exists("state"))
                        {
                            e.Layout.Bands[0].Columns["state"].Header.Caption = "Status";
                            e.Layout.Bands[0].Columns["state"].MinWidth = 200;
                            e.Layout.Bands[0].Columns["state"].MaxWidth = 600;
                        }
                        if (e.Layout.Bands[0].Columns.Exists("error"))
                        {
                            if (area == "1")
                            {
                                e.Layout.Bands[0].Columns["error"].Hidden = false;
                                e.Layout.Bands[0].Columns["error"].Header.Caption = "Fehler";
                            }
                            else
                                e.Layout.Bands[0].Columns["error"].Hidden = true;
                        }
                        // The date caption follows the area: creation date for drafts, receipt
                        // date for areas "2" and "3", send date for area "4". Values show both
                        // date and time.
                        if (e.Layout.Bands[0].Columns.Exists("date"))
                        {
                            string txt = "Datum";
                            switch (area)
                            {
                                case "1":
                                    txt = "Erstelldatum";
                                    break;
                                case "2":
                                    txt = "Empfangsdatum";
                                    break;
                                case "3":
                                    txt = "Empfangsdatum";
                                    break;
                                case "4":
                                    txt = "Versanddatum";
                                    break;
                            }
                            e.Layout.Bands[0].Columns["date"].Header.Caption = txt;
                            e.Layout.Bands[0].Columns["date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                            e.Layout.Bands[0].Columns["date"].Format = "dd.MM.yyyy HH:mm:ss";
                            e.Layout.Bands[0].Columns["date"].MinWidth = 220;
                            e.Layout.Bands[0].Columns["date"].MaxWidth = 220;
                        }

                        // Letters are sorted newest first, replacing the patient sort set above.
                        e.Layout.Bands[0].SortedColumns.Clear();
                        e.Layout.Bands[0].SortedColumns.Add("date", true);
                        break;
                }

                // fit columns width to band
                foreach (UltraGridColumn colum in e.Layout.Bands[0].Columns)
                {
                    // Band 0 columns are sized to their visible content and made non-editable.
                    colum.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    colum.CellActivation = Activation.NoEdit;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception exp)
            {
                Trace.WriteLine(exp.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
        }

        #endregion

        #region initialisation

        /// <summary>
        /// Binds the ribbon when the view is shown. Refresh reruns the search, cancel closes the
        /// document, the print commands call this view's handlers, and eABGet is enabled only for
        /// eLetters. Binding errors are only traced and do not stop the base call, the title update
        /// or the accept-button switch.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                UiService.ShowTab("ribbon.main");

                ApplicationCommand op = UiService["General.Analyses.Refresh"];
                if (op != null)
                {
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = op;
                    op.CommandHandler = new CommandEventHandler(this.OnRefresh);
                    op.Enabled = true;
                }
                ApplicationCommand subOp = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
                subOp.Enabled = true;

                op = UiService["cmd.analyses.eABGet"];
                if (op != null)
                {
                    op.Enabled = this.SearchType == HVGStatistic_SearchType.eLetters;
                }

                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;

                subOp = UiService.BindCommand("ribbon.print", "CPV.Print", this.Print);
                subOp.Enabled = true;

                subOp = UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", this.PrintPreview);
                subOp.Enabled = true;

                subOp = UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", this.PrintSettings);
                subOp.Enabled = true;

                subOp = UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", this.Print2CentralPrint);
                subOp.Enabled = true;

                if (this.ugData.ActiveRow != null)
                    this.ugData.Focus();

            }
            catch (Exception exc)
            {
                Trace.WriteLine(string.Format("OnShowUI (HVGSearchStatisticView): {0}", exc.Message));
            }

            base.OnShowUI(e);
            // Update Document title (and thus ChildWindow title)
            ((AnalysesDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.HVGSearchStatisticView));

            // Set accounting start button as accept button:
            this.SetAccountingStartButtonAsAcceptButton(true);
        }

        /// <summary>
        /// Undoes OnShowUI: disables refresh, eABGet and the print commands, hides preview and
        /// settings, resets the document title and restores the former accept button.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            UiService["General.Analyses.Refresh"].Enabled = false;

            ApplicationCommand op = UiService["cmd.analyses.eABGet"];
            if (op != null)
            {
                op.Enabled = false;
            }

            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;
            UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
            // Update Document title (and thus ChildWindow title)
            ((AnalysesDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.Analyses));

            this.SetAccountingStartButtonAsAcceptButton(false);
        }

        /// <summary>
        /// Refresh reruns the search with the current filter values, as the start button does.
        /// </summary>
        private void OnRefresh(object sender, CommandEventArgs e)
        {
            btStart_Click(null, null);
        }

        #endregion

        #region row handling
        /// <summary>
        /// Acts only on cells of the "patient" column. It opens the patient record for the row's
        /// patientid, then clears the active cell and reselects the row, so the next click on a
        /// patient cell activates it again.
        /// </summary>
        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            if (ugData.ActiveCell == null || ugData.ActiveCell.Column == null ||
                string.Compare(ugData.ActiveCell.Column.Key, "patient") != 0)
            {
                return;
            }

            long patId = (long)ugData.ActiveCell.Row.Cells["patientid"].Value;
            PhrService.OpenPatientDocument(patId);

            ugData.ActiveCell.Refresh();
            ugData.ActiveCell = null;
            if (ugData.ActiveRow != null)
                ugData.ActiveRow.Selected = true;
        }

        /// <summary>
        /// Shows the PDF of the activated letter row and marks unread incoming letters as read.
        /// Outside area "3", a document without PDF bytes first gets one generated from CDA XML. In
        /// area "2" an unread document is matched to its imported record by document identifier,
        /// and only an exact single match is set to ImportedAndReaded, saved, and reflected in the
        /// tree count and font. In area "3" an Imported document is set to ImportedAndReaded
        /// directly. Non-letter grids have no "document" column, so nothing happens there.
        /// </summary>
        private void ugData_AfterRowActivate(object sender, EventArgs e)
        {
            if (ugData.ActiveRow != null)
            {
                string currArea = string.Empty;
                if (tvMailBox.SelectedNode != null)
                    currArea = tvMailBox.SelectedNode.Tag.ToString();

                Client.Services.IHausarztPlusService hap = Client.Services.ServiceManager.GetService<Client.Services.IHausarztPlusService>();

                if (hap != null)
                {
                    if (currArea != "3" && ugData.ActiveRow.Cells.Exists("document"))
                    {
                        OBVINORDocument doc = ugData.ActiveRow.Cells["document"].Value as OBVINORDocument;
                        if (doc != null)
                        {
                            if (doc.DataPDF == null || doc.DataPDF.Length == 0)
                            {
                                doc = hap.GetPdfFromCDAXML(doc.CostCenterId, doc.CareProviderId, doc);
                            }

                            ShowPDF(doc);

                            if (currArea == "2" && !doc.Readed)
                            {
                                DailyListRequest r = new DailyListRequest();
                                r.AdditionalCriteria = doc.DocumentIdentificator;
                                List<OBVINORImportedDocument> lDoc = hap.ImportedDocumentFromDB(r);
                                // Zero or several matches leave the document unread and its row
                                // bold.
                                if (lDoc != null && lDoc.Count == 1)
                                {
                                    lDoc[0].State = OBVINORImportedDocumentState.ImportedAndReaded;
                                    hap.ImportedDocumentToDB(lDoc[0]);
                                    doc.Readed = true;
                                    SetEntryCount("2");
                                    ugData.ActiveRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                                }
                            }
                        }
                    }
                    else if (currArea == "3" && ugData.ActiveRow.Cells.Exists("impdocument") &&
                        ugData.ActiveRow.Cells["impdocument"].Value is OBVINORImportedDocument)
                    {
                        OBVINORImportedDocument doc = ugData.ActiveRow.Cells["impdocument"].Value as OBVINORImportedDocument;
                        ShowPDF(doc);
                        if (doc.State == OBVINORImportedDocumentState.Imported)
                        {
                            doc.State = OBVINORImportedDocumentState.ImportedAndReaded;
                            hap.ImportedDocumentToDB(doc);
                            SetEntryCount("3");
                            ugData.ActiveRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
                        }
                    }
                }
            }
        }

        private void ugData_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Styles each row once, when it is first initialized. Band 0 rows take the patient's color
        /// when PatientColor is nonzero. They turn bold for unread letters: imported documents
        /// still in state Imported, and incoming documents not yet read while area "2" is selected.
        /// Band 2 rows color their row selector from the record entry. An ArgumentException, as
        /// from a missing cell key, is ignored and leaves the row unstyled.
        /// </summary>
        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.ReInitialize)
                return;

            try
            {
                if (e.Row.Band == this.ugData.DisplayLayout.Bands[0])
                {
                    // Hauptebene

                    // Hintergrund färben
                    DailyListPatientContainer pc = e.Row.Cells["container"].Value as DailyListPatientContainer;
                    if (pc != null && pc.Patient != null && pc.Patient.PatientColor != 0)
                        e.Row.Appearance.BackColor = pc.Patient.Color;
                    if (e.Row.Cells.Exists("impdocument") &&
                        e.Row.Cells["impdocument"].Value is OBVINORImportedDocument)
                    {
                        OBVINORImportedDocument iDoc = e.Row.Cells["impdocument"].Value as OBVINORImportedDocument;
                        if (iDoc != null && iDoc.State == OBVINORImportedDocumentState.Imported)
                            e.Row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else if (e.Row.Cells.Exists("document") &&
                        e.Row.Cells["document"].Value is OBVINORDocument)
                    {
                        OBVINORDocument ad = e.Row.Cells["document"].Value as OBVINORDocument;
                        if (ad != null && !ad.Readed && tvMailBox.SelectedNode != null && tvMailBox.SelectedNode.Tag.ToString() == "2")
                            e.Row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                    }
                }
                else if (e.Row.Band == this.ugData.DisplayLayout.Bands[2])
                {
                    // Befinde ich mich auf der dritten Ebene?
                    Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry pe =
                        (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry)e.Row.Cells["patientrecordentry"].Value;
                    e.Row.RowSelectorAppearance.BackColor = pe.getColor();
                }

            }
            catch (ArgumentException) { }
        }

        private void ugData_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A left double-click opens the record behind the row. Band 1 rows, and band 0 letter rows
        /// in eLetters, need a long patientid. VEL and VERAH then open the WELDELOR anamnesis view
        /// and select the row's Schein. eAU opens the record entry of type Arbeitsunfaehigkeit
        /// found by rowid, or falls back to the WELDELOR view. eLetters calls EditEntry. Band 2
        /// rows open their record entry.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                HVGStatistic_SearchType st = SearchType;
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null && (row.Band.Index == 1 || ((st == HVGStatistic_SearchType.eLetters) && row.Band.Index == 0)))
                {
                    // patientid must hold a boxed long; imported letter rows hold DBNull there and
                    // fail this check.
                    if (row.Cells["patientid"].Value is long)
                    {
                        long patId = (long)row.Cells["patientid"].Value;
                        switch (st)
                        {
                            case HVGStatistic_SearchType.VEL:
                            case HVGStatistic_SearchType.VERAH:
                                PhrService.OpenPatientDocument(patId, PatientSubviewChoice.Anamnesis_WELDELOR, false);
                                Schein sc = (Schein)row.Cells["schein"].Value;
                                SmService.SelectScheinInView(sc.ScheinId, true);
                                break;
                            case HVGStatistic_SearchType.eAU:
                                Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry pre = this.PhrService.GetPatientRecordEntryByIdEntryDetail((long)row.Cells["rowid"].Value,
                                    SystemEntryType.Arbeitsunfaehigkeit, this);
                                if (pre != null)
                                    PhrService.OpenPatientDocument(patId, pre.IdEntry, false);
                                else
                                    PhrService.OpenPatientDocument(patId, PatientSubviewChoice.Anamnesis_WELDELOR, false);
                                break;
                            case HVGStatistic_SearchType.eLetters:
                                EditEntry();
                                break;
                        }
                    }
                }
                else if (row != null && row.Band.Index == 2) // PRE
                {
                    // Band 2 rows carry both patientid and the record entry object, set in
                    // FillGrid.
                    long patId = (long)row.Cells["patientid"].Value;
                    Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry pre = (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry)row.Cells["patientrecordentry"].Value;
                    PhrService.OpenPatientDocument(patId, pre.IDEntry, false);
                }
            }
        }

        /// <summary>
        /// A right-click activates the row under the cursor, so the context menu and its entry
        /// checks work on that row.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        #endregion

        #region Letters
        /// <summary>
        /// Selecting a mailbox node lists that area's letters; the node Tag is the area code.
        /// </summary>
        private void tvMailBox_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvMailBox.SelectedNode != null)
                FillLetters(tvMailBox.SelectedNode.Tag.ToString());
        }

        /// <summary>
        /// Cancels the menu unless a patient row or a letter row is active. All letter items are
        /// first disabled and hidden. For eLetters, details and print then follow whether a row is
        /// active, and drafts (area "1") also show edit and send.
        /// </summary>
        private void cmsContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientContainer pe = getSelectedPatientContainer();
            if (pe != null || IsDocumentSelected())
            {
                tsmiPrint.Enabled = false;
                tsmiDelete.Enabled = false;
                tsmiDeleteEntry.Enabled = false;
                tsmiDeleteEntry.Visible = false;

                tsmiEditEntry.Enabled = false;
                tsmiEditEntry.Visible = false;
                tsmiForwardEntry.Enabled = false;
                tsmiForwardEntry.Visible = false;

                tsmiImport.Enabled = false;
                tsmiImport.Visible = false;
                tsmiResendEntry.Visible = false;
                tsmiResendEntry.Enabled = false;

                tsmiSend.Enabled = false;
                tsmiSend.Visible = false;
                tsmiShowDetails.Enabled = false;
                tsmiShowDetails.Visible = false;
                zalviniaEdit.Visible = false;
                zalviniaEntry.Visible = false;

                HVGStatistic_SearchType st = SearchType;
                switch (st)
                {
                    case HVGStatistic_SearchType.eLetters:
                        string currArea = tvMailBox.SelectedNode != null ? tvMailBox.SelectedNode.Tag.ToString() : string.Empty;
                        bool rowSelected = ugData.ActiveRow != null;

                        tsmiShowDetails.Visible = true;
                        tsmiShowDetails.Enabled = rowSelected;
                        tsmiPrint.Enabled = rowSelected;

                        switch (currArea)
                        {
                            case "1":
                                tsmiDeleteEntry.Visible = false;
                                tsmiDeleteEntry.Enabled = rowSelected;

                                tsmiEditEntry.Visible = true;
                                tsmiEditEntry.Enabled = rowSelected;

                                tsmiSend.Visible = true;
                                tsmiSend.Enabled = rowSelected;
                                zalviniaEdit.Visible = true;

                                break;
                            case "2":
                                tsmiForwardEntry.Visible = false;
                                tsmiForwardEntry.Enabled = rowSelected;

                                zalviniaEntry.Visible = false;
                                break;
                            case "3":
                                tsmiForwardEntry.Visible = false;
                                tsmiForwardEntry.Enabled = rowSelected;

                                tsmiImport.Visible = false;
                                tsmiImport.Enabled = rowSelected;

                                zalviniaEntry.Visible = false;
                                break;
                            case "4":
                                tsmiForwardEntry.Visible = false;
                                tsmiForwardEntry.Enabled = rowSelected;

                                tsmiResendEntry.Visible = false;
                                tsmiResendEntry.Enabled = rowSelected;

                                zalviniaEntry.Visible = false;
                                break;
                        }
                        break;
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Disabled items do nothing; print runs PrintPDF, and send and edit both run EditEntry.
        /// </summary>
        private void cmsContext_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Enabled)
            {
                switch (e.ClickedItem.Name)
                {
                    case "tsmiPrint":
                        PrintPDF();
                        break;
                    case "tsmiSend":
                    case "tsmiEditEntry":
                        EditEntry();
                        break;
                }
            }
        }

        /// <summary>
        /// The radio buttons enable the quarter list or the date pickers, so only the active period
        /// source can be edited.
        /// </summary>
        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            _dtpStartDate.Enabled = _rbTimeSpan.Checked;
            _dtpMaxDate.Enabled = _rbTimeSpan.Checked;
        }



        #endregion

        #endregion

        /// <summary>
        /// Prevents a second Dispose from repeating the cleanup.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// Cleanup for an explicit dispose: removes the cost center subscription, drops the loaded
        /// data, saves the splitter distances, hands back the accept button and disposes the
        /// components. The base disposal runs in finally, even when a step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.UmService != null)
                        {
                            UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
                        }
                        _Data = null;

                        SaveSplitter();

                        // The accept button is restored only when this view still holds it, so
                        // another view's setting is kept.
                        if (Client.AppRuntime.MainWindow.AcceptButton == this.btStart) { SetAccountingStartButtonAsAcceptButton(false); }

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

        #region Designer

        /// <summary>
        /// Container of the components created by InitializeComponent; Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
        private PagingControl _CountControl;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbTimeSpan;
        private System.Windows.Forms.RadioButton _rbQuarter;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private System.Windows.Forms.Label lblSwitch;
        private System.Windows.Forms.ComboBox cmbContracts;
        private System.Windows.Forms.ComboBox cmbSearchType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lvlVSST1574;
        private System.Windows.Forms.Label lblDocIdent;
        private System.Windows.Forms.TextBox tbDocumentIdentificator;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView tvMailBox;
        private Vintasoft.Imaging.UI.ImageViewer _Viewer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditEntry;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteEntry;
        private System.Windows.Forms.ToolStripSeparator zalviniaEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiSend;
        private System.Windows.Forms.ToolStripMenuItem tsmiImport;
        private System.Windows.Forms.ToolStripSeparator zalviniaEntry;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiForwardEntry;
        private System.Windows.Forms.ToolStripMenuItem tsmiResendEntry;

        /// <summary>
        /// Creates and wires the controls: a top panel with the filter group, the paging control
        /// and a VSST1574 label. Below it is a split layout with the mailbox tree beside a second
        /// split of grid and PDF viewer. It connects every event handler used above, including the
        /// paging, grid, context menu, mailbox and filter handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HVGSearchStatisticView));
            Vintasoft.Imaging.Utils.WinFormsSystemClipboard winFormsSystemClipboard1 = new Vintasoft.Imaging.Utils.WinFormsSystemClipboard();
            Vintasoft.Imaging.Codecs.Decoders.RenderingSettings renderingSettings1 = new Vintasoft.Imaging.Codecs.Decoders.RenderingSettings();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvlVSST1574 = new System.Windows.Forms.Label();
            this._CountControl = new PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDocumentIdentificator = new System.Windows.Forms.TextBox();
            this.lblDocIdent = new System.Windows.Forms.Label();
            this.cmbSearchType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSwitch = new System.Windows.Forms.Label();
            this.cmbContracts = new System.Windows.Forms.ComboBox();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEditEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSend = new System.Windows.Forms.ToolStripMenuItem();
            this.zalviniaEdit = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiForwardEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiResendEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.zalviniaEntry = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiShowDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvMailBox = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this._Viewer = new Vintasoft.Imaging.UI.ImageViewer();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.cmsContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lvlVSST1574);
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // lvlVSST1574
            // 
            resources.ApplyResources(this.lvlVSST1574, "lvlVSST1574");
            this.lvlVSST1574.Name = "lvlVSST1574";
            // 
            // _CountControl
            // 
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            this._CountControl.CollapseAll += new System.EventHandler(this._CountControl_CollapseAll);
            this._CountControl.ExpandAll += new System.EventHandler(this._CountControl_ExpandAll);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbDocumentIdentificator);
            this.groupBox1.Controls.Add(this.lblDocIdent);
            this.groupBox1.Controls.Add(this.cmbSearchType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblSwitch);
            this.groupBox1.Controls.Add(this.cmbContracts);
            this.groupBox1.Controls.Add(this._dtpStartDate);
            this.groupBox1.Controls.Add(this._dtpMaxDate);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbTimeSpan);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tbDocumentIdentificator
            // 
            resources.ApplyResources(this.tbDocumentIdentificator, "tbDocumentIdentificator");
            this.tbDocumentIdentificator.Name = "tbDocumentIdentificator";
            // 
            // lblDocIdent
            // 
            resources.ApplyResources(this.lblDocIdent, "lblDocIdent");
            this.lblDocIdent.Name = "lblDocIdent";
            // 
            // cmbSearchType
            // 
            resources.ApplyResources(this.cmbSearchType, "cmbSearchType");
            this.cmbSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchType.FormattingEnabled = true;
            this.cmbSearchType.Name = "cmbSearchType";
            this.cmbSearchType.SelectedIndexChanged += new System.EventHandler(this.cmbSearchType_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblSwitch
            // 
            resources.ApplyResources(this.lblSwitch, "lblSwitch");
            this.lblSwitch.Name = "lblSwitch";
            // 
            // cmbContracts
            // 
            resources.ApplyResources(this.cmbContracts, "cmbContracts");
            this.cmbContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContracts.FormattingEnabled = true;
            this.cmbContracts.Name = "cmbContracts";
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
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            this.comboBoxCareProviders.SelectedIndexChanged += new System.EventHandler(this.comboBoxCareProviders_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugData
            // 
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugData_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugData_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugData_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditEntry,
            this.tsmiDeleteEntry,
            this.tsmiSend,
            this.zalviniaEdit,
            this.tsmiImport,
            this.tsmiForwardEntry,
            this.tsmiResendEntry,
            this.zalviniaEntry,
            this.tsmiShowDetails,
            this.toolStripSeparator2,
            this.tsmiPrint});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            this.cmsContext.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsContext_ItemClicked);
            // 
            // tsmiEditEntry
            // 
            this.tsmiEditEntry.Name = "tsmiEditEntry";
            resources.ApplyResources(this.tsmiEditEntry, "tsmiEditEntry");
            // 
            // tsmiDeleteEntry
            // 
            this.tsmiDeleteEntry.Name = "tsmiDeleteEntry";
            resources.ApplyResources(this.tsmiDeleteEntry, "tsmiDeleteEntry");
            // 
            // tsmiSend
            // 
            this.tsmiSend.Name = "tsmiSend";
            resources.ApplyResources(this.tsmiSend, "tsmiSend");
            // 
            // zalviniaEdit
            // 
            this.zalviniaEdit.Name = "zalviniaEdit";
            resources.ApplyResources(this.zalviniaEdit, "zalviniaEdit");
            // 
            // tsmiImport
            // 
            this.tsmiImport.Name = "tsmiImport";
            resources.ApplyResources(this.tsmiImport, "tsmiImport");
            // 
            // tsmiForwardEntry
            // 
            this.tsmiForwardEntry.Name = "tsmiForwardEntry";
            resources.ApplyResources(this.tsmiForwardEntry, "tsmiForwardEntry");
            // 
            // tsmiResendEntry
            // 
            this.tsmiResendEntry.Name = "tsmiResendEntry";
            resources.ApplyResources(this.tsmiResendEntry, "tsmiResendEntry");
            // 
            // zalviniaEntry
            // 
            this.zalviniaEntry.Name = "zalviniaEntry";
            resources.ApplyResources(this.zalviniaEntry, "zalviniaEntry");
            // 
            // tsmiShowDetails
            // 
            this.tsmiShowDetails.Name = "tsmiShowDetails";
            resources.ApplyResources(this.tsmiShowDetails, "tsmiShowDetails");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tvMailBox);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            // 
            // tvMailBox
            // 
            resources.ApplyResources(this.tvMailBox, "tvMailBox");
            this.tvMailBox.HideSelection = false;
            this.tvMailBox.Name = "tvMailBox";
            this.tvMailBox.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMailBox_AfterSelect);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.ugData);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this._Viewer);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // _Viewer
            // 
            this._Viewer.BackColor = System.Drawing.SystemColors.Control;
            this._Viewer.Clipboard = winFormsSystemClipboard1;
            this._Viewer.DisplayMode = (Vintasoft.Imaging.UI.ImageViewerDisplayMode)3;
            resources.ApplyResources(this._Viewer, "_Viewer");
            this._Viewer.ImageRenderingSettings = renderingSettings1;
            this._Viewer.ImageRotationAngle = 0;
            this._Viewer.MultipageDisplayMode = (Vintasoft.Imaging.UI.ImageViewerMultipageDisplayMode)0;
            this._Viewer.Name = "_Viewer";
            // 
            // HVGSearchStatisticView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "HVGSearchStatisticView";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
