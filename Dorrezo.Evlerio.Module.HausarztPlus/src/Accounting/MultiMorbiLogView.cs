/*
 * Shows multimorbidity log rows in a grid and prints them. A MultiMorbiLogPresenter is built
 * around this view. Setting Response hands control to the presenter's InitializeData, and the
 * DataSource setter binds a DataTable to the grid and enables or disables the print buttons. Grid
 * events hide helper columns, color rows by specialcyphercount, open a patient document when a
 * message cell is activated, and pick one of two hint texts by contract. The print, preview,
 * settings and central print handlers are registered in OnShowUI. Each one copies the bound table
 * through FetchPrintData, renders it with MultiMorbiListPrintDocument and sends the resulting
 * bytes on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus.Analyses;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Win.Print;

using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Data;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{

    /// <summary>
    /// multiMorbi
    /// </summary>
    public class MultiMorbiLogView : AccountingSubView, IMultiMorbiLogView
    {
        /// <summary>
        /// Created in the constructor with this view; it receives filter changes, sort and caption
        /// setup, data initialization and patient-open requests.
        /// </summary>
        private MultiMorbiLogPresenter _Presenter;
        /// <summary>
        /// Holds the last list assigned through Response; it stays null until the first assignment.
        /// </summary>
        private List<ClinicalPictureResponse> _Response;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelAuditTimePostfix;
        private System.Windows.Forms.Label labelAuditorName;
        private System.Windows.Forms.Label labelAuditedFor;
        private System.Windows.Forms.Label labelAuditorMemberID;
        private System.Windows.Forms.Label labelAuditDate;
        private System.Windows.Forms.Label labelAuditTime;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The grid's DataSource must be a DataTable, because FetchPrintData and
        /// SynchronizePrintButtons cast it to one.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        /// <summary>
        /// Hint label whose text is switched between the ABRD1015 and ABRD1546 resource texts
        /// depending on the contracts in the grid.
        /// </summary>
        private Label lblABRD966;
        private Label label6;
        /// <summary>
        /// Filter combo whose item Tag holds the value passed to the presenter's ShowNoOf.
        /// </summary>
        private ComboBox cmbNoOf;
     

        #region Fields (2)

        /// <summary>
        /// Resolved once when the view is constructed; used for preview and printing, and its
        /// ServiceID identifies the central print item.
        /// </summary>
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        /// <summary>
        /// Registers this view's four print command handlers and enables or disables the print
        /// buttons.
        /// </summary>
        private PrintHelper _PrintHelper = new PrintHelper();

        #endregion Fields

        #region Properties (2)

        public static string DefaultSubViewKey => "HausarztPlus.Accounting.MultiMorbiLogView";

        public static string DefaultSubViewCaption => SR.MultiMorbiLogView_Caption;

        #endregion Properties

        #region Konstruktor (1)

        public MultiMorbiLogView()
        {
            // InitializeComponent wires cmbNoOf_SelectedIndexChanged, so the presenter must exist
            // before the combo's DataSource and SelectedIndex are set below. Setting them can
            // raise that event, which calls _Presenter.ShowNoOf.
            InitializeComponent();
            _Presenter = new MultiMorbiLogPresenter(this);
            _Response = null;
            var filters = new List<ComboBoxItem>();
            filters.Add(new ComboBoxItem("<alle>", 0));
            filters.Add(new ComboBoxItem("1", 1));
            filters.Add(new ComboBoxItem("2", 2));
            filters.Add(new ComboBoxItem("3", 3));
            // "<alle>" carries 0 and "4+" carries -1. For example, choosing "2" passes 2 to
            // ShowNoOf, and choosing "4+" passes -1.
            filters.Add(new ComboBoxItem("4+", -1));
            cmbNoOf.DataSource = filters;
            cmbNoOf.DisplayMember = "Text";
            cmbNoOf.ValueMember = "Tag";
            cmbNoOf.SelectedIndex = 0;
            // This is the starting hint; GridInitializeLayout replaces it once the grid has rows
            // to inspect.
            lblABRD966.Text = SR.MultiMorbi_Hint_ABRD1015;

        }

        #endregion Konstruktor

        #region Public Methoden (6)

        /// <summary>
        /// Get sorted colums in grid
        /// </summary>
        /// <returns></returns>
        public SortData[] GetSortedColumnNames()
        {
            // Walks band 0's SortedColumns in their sort order and keeps each column key with its
            // ascending or descending indicator; with no sorting the array is empty.
            var sortData = new List<SortData>();
            foreach (UltraGridColumn column in ugData.DisplayLayout.Bands[0].SortedColumns)
            {
                sortData.Add(new SortData(column.Key, column.SortIndicator));
            }

            return sortData.ToArray();
        }

        #endregion Public Methoden

        #region Internal Methoden (3)

        /// <summary>
        /// On showing view we need to fire an event for refreshing central print buttons.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // The print buttons are synchronized after the handlers are registered, so they
            // reflect the data bound at that moment. A later DataSource assignment from the
            // presenter synchronizes them again.
            _PrintHelper.RegisterPrintEventHandler(new CommandEventHandler(this.OnPrint), false, true);
            _PrintHelper.RegisterPrintPreviewEventHandler(new CommandEventHandler(this.OnPrintPreview), false, true);
            _PrintHelper.RegisterCentralPrintEventHandler(new CommandEventHandler(this.OnCentralPrint), false, true);
            _PrintHelper.RegisterPrintSettingsEventHandler(new CommandEventHandler(this.OnPrintSettings), false, true);
            this.SynchronizePrintButtons();
            _Presenter.OnShowUI();

        }

        /// <summary>
        /// Methode zum Anzeigen der Daten für die zusätzliche Filterung
        /// </summary>
        /// <param name="show"></param>
        public void ShowFilter(bool show)
        {

            // Only the combo is toggled; its caption label keeps its visibility.
            cmbNoOf.Visible = show;

        }

        #endregion Internal Methoden

        #region Private Methoden (8)

        private void cmbNoOf_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that case is skipped. If the Tag
            // does not parse, TryParse leaves 0, the same value as "<alle>".
            if (sender is ComboBox control && control.SelectedIndex > -1)
            {
                var item = control.SelectedItem as ComboBoxItem;
                int no = 0;
                int.TryParse(item.Tag.ToString(), out no);
                _Presenter.ShowNoOf(no);
            }
        }

        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            // Only activating a cell in the "message" column opens a patient; activating any other
            // cell does nothing here.
            if (ugData.ActiveCell == null || ugData.ActiveCell.Column == null || String.Compare(ugData.ActiveCell.Column.Key, "message") != 0)
            {
                return;
            }

            // The id comes from the hidden patientId column, and the cast requires its value to be
            // a boxed long.
            var patientId = (long)ugData.ActiveCell.Row.Cells["patientId"].Value;
            this._Presenter.OpenPatientDocument(patientId);

            ugData.ActiveCell.Refresh();
            // Clearing the active cell lets a later click on the same message cell activate it
            // again and raise this handler once more.
            ugData.ActiveCell = null;
        }

        /// <summary>
        /// Establish grid layout, color coding and behavior
        /// </summary>
        /// <param name="layout"></param>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // These columns are hidden but still read: patientId when a patient is opened and
            // specialcyphercount for row coloring.
            e.Layout.Bands[0].Columns["patientId"].Hidden = true;
            e.Layout.Bands[0].Columns["specialcyphercount"].Hidden = true;
            // Rows grow to fit multi-line cell text, up to 5 lines each, and the user can resize
            // them.
            e.Layout.Override.RowSizingArea = RowSizingArea.EntireRow;
            e.Layout.Override.RowSizingAutoMaxLines = 5;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.CellMultiLine = DefaultableBoolean.True;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                // ActivateOnly lets cells be activated, which opens a patient for message cells,
                // but not edited.
                column.CellActivation = Activation.ActivateOnly;
            }

            // set Sorting
            _Presenter.InitializeSortedColumns(e.Layout);

            // set Header Caption
            _Presenter.SetHeaderCaption(e.Layout);

            // set Grid Size
            SizeGrid(e.Layout);

            // alle contracts = awh_01; an empty grid also counts as AWH_01 only.
            lblABRD966.Text = OnlyAWH01() ? SR.MultiMorbi_Hint_ABRD1546 : SR.MultiMorbi_Hint_ABRD1015;
        }

        /// <summary>
        /// a check if the resultlist contains requests from awh_01 not others
        /// </summary>
        /// <returns></returns>
        private bool OnlyAWH01()
        {
            // Starts as true, so an empty grid returns true. The first row whose contract is not
            // exactly "AWH_01" ends the loop with false. For example, AWH_01, AWH_01 gives true,
            // while AWH_01 then any other contract gives false.
            bool only = true;
            foreach(UltraGridRow row in ugData.Rows)
            {
                if (!row.Cells["contract"].Value.ToString().Equals( "AWH_01"))
                {
                    only = false;
                    break;
                }
                        
            }
            
            return only;
        }

        private void SizeGrid(UltraGridLayout layout)
        {
            // Applies the column widths supplied by the presenter to the given layout; it runs
            // both on layout initialization and on every grid resize.
            GridHelper.StyleUltraGridLayout(layout, MultiMorbiLogPresenter.GetGridColumnWidth());
        }


        private void GridResize(object sender, EventArgs e)
        {
            // Resize can be raised while the grid's display layout is not available, and nothing
            // is sized then.
            if (this.ugData.DisplayLayout == null)
            {
                return;
            }
            this.SizeGrid(this.ugData.DisplayLayout);
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Color is set only on a row's first initialization, so a re-initialization of the row
            // skips these checks.
            if (e.ReInitialize)
            {
                return;
            }
            try
            {
                if (e.Row.Band == ugData.DisplayLayout.Bands[0])
                {
                    // A specialcyphercount of "1" turns the row red. Any other non-empty value
                    // except "0", such as "2" or "7", turns it BlueViolet. "0" or an empty value
                    // keeps the default color. An ArgumentException from these lookups leaves the
                    // row uncolored.
                    if (e.Row.Cells["specialcyphercount"].Value.ToString() == "1")
                    {
                        e.Row.Appearance.ForeColor = Color.Red;
                    }
                    else if (!string.IsNullOrEmpty(e.Row.Cells["specialcyphercount"].Value.ToString()) && 
                        e.Row.Cells["specialcyphercount"].Value.ToString() != "0" &&
                        e.Row.Cells["specialcyphercount"].Value.ToString() != "1")
                    {
                        e.Row.Appearance.ForeColor = Color.BlueViolet;
                    }
                }
            }
            catch (System.ArgumentException)
            {
                // ignore
            }
        }

        private void OnCentralPrint(object sender, CommandEventArgs e)
        {

            DataTable printData = FetchPrintData();
            // With no bound table or no rows, nothing is sent to central print.
            if (printData == null || printData.Rows.Count == 0)
            {
                return;
            }

            var costCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            // The hint passed to the printout is chosen by the same contract test that sets the
            // on-screen hint, so both show the same text.
            var doc = new MultiMorbiListPrintDocument(costCenter.ToString(), this.OnlyAWH01() ? SR.MultiMorbi_Hint_ABRD1546 : SR.MultiMorbi_Hint_ABRD1015)
            {
                Table = printData
            };
            var data = doc.Print();
            // The item goes to central print only when rendering returned data.
            if (data != null)
            {
                var documentInformation = new CentralPrintItem(_PdfService.ServiceID.ToString(), 4711, "MultiMorbi");
                documentInformation.UserID = ((Party)World.Instance.CurrentUser).ID;
                // The caption reads as the print caption followed by "für" and the selected cost
                // center.
                documentInformation.DocumentTypeCaption = string.Format("{0} für {1}", SR.MultiMorbiLogView_Print, costCenter.ToString());
                documentInformation.DocumentType = CentralPrintAccountingType.MultiMorbi.ToString();
                documentInformation.CostCenterID = costCenter.ID;
                // PrintService comes from the base view; the print item and the rendered PDF bytes
                // are handed over together.
                var printService = PrintService;

                printService.Put2CentralPrintWithContent(documentInformation, data);
            }
        }

        private void OnPrint(object sender, CommandEventArgs e)
        {
            // Preview, print and settings all share PrintList and differ only in the PrintType
            // they pass.
            this.PrintList(PrintType.Print);
        }

        private void OnPrintPreview(object sender, CommandEventArgs e)
        {
            this.PrintList(PrintType.Preview);
        }

        private void OnPrintSettings(object sender, CommandEventArgs e)
        {
            this.PrintList(PrintType.Settings);
        }

        private void PrintList(PrintType printType)
        {

            DataTable printData = FetchPrintData();
            // Like central print, an empty or unbound grid produces no output.
            if (printData == null || printData.Rows.Count == 0)
            {
                return;
            }

            var costCenter = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter();
            var doc = new MultiMorbiListPrintDocument(costCenter.ToString(), this.OnlyAWH01() ? SR.MultiMorbi_Hint_ABRD1546 : SR.MultiMorbi_Hint_ABRD1015)
            {
                Table = printData
            };
            var data = doc.Print();

            // The name is built from the print caption and the cost center and corrected first;
            // ".pdf" is added afterwards, so the extension itself is not altered.
            var fileName = PdfTextPrintDocument.CorrectFileName(string.Format("{0}_{1}", SR.MultiMorbiLogView_Print, costCenter.ToString()));
            fileName = string.Format("{0}.pdf", fileName);

            switch (printType)
            {
                case PrintType.Preview:
                    _PdfService.ShowPDFInAnyViewer(data, fileName, false);
                    break;
                case PrintType.Print:
                    // Print and Settings call the same method and differ only in its third
                    // argument: false for plain printing, true for the settings path.
                    _PdfService.Print(data, true, false, fileName);
                    break;
                case PrintType.Settings:
                    _PdfService.Print(data, true, true, fileName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a central print descriptor keyed by HpService's id and the given document id and
        /// name, then returns what the print service creates for it.
        /// </summary>
        internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        {
            var printService = ServiceManager.GetService<IPrintService>();
            var descriptor = new CentralPrintItem(HpService.ServiceID.ToString(), documentId, documentName);
            descriptor.DocumentType = documentType;
            descriptor.DocumentVersion = documentVersion;

            return printService.CreatePrintSettings(descriptor);
        }

        private DataTable FetchPrintData()
        {
            // Returns null with no bound data; callers treat null the same as an empty table.
            if (ugData.DataSource == null)
            {
                return null;
            }

            // A fresh table holds only the seven printable columns, each with a caption for the
            // printout. The hidden patientId column is not copied. The source table must contain
            // every one of these column names.
            DataTable printTable = new DataTable();
            var contractColumn = new DataColumn("contract");
            contractColumn.Caption = SR.ErrorLogView_HeaderContract_Caption;
            printTable.Columns.Add(contractColumn);

            var yearQuarterColumn = new DataColumn("yearquarter");
            yearQuarterColumn.Caption = SR.MultiMorbiLogView_Header_YearQuarter;
            printTable.Columns.Add(yearQuarterColumn);

            var patientColumn = new DataColumn("patient");
            patientColumn.Caption = SR.MultiMorbiLogView_Header_Patient;
            printTable.Columns.Add(patientColumn);

            var diagnosesColumn = new DataColumn("diagnoses");
            diagnosesColumn.Caption = SR.MultiMorbiLogView_Header_Diagnoses;
            printTable.Columns.Add(diagnosesColumn);

            var messageColumn = new DataColumn("message");
            messageColumn.Caption = SR.MultiMorbiLogView_Header_ClinicalPictures;
            printTable.Columns.Add(messageColumn);

            var groupsColumn = new DataColumn("groups");
            groupsColumn.Caption = SR.MultiMorbiLogView_Header_Groups;
            printTable.Columns.Add(groupsColumn);
            
            var specialcipherColumn = new DataColumn("specialcyphercount");
            specialcipherColumn.Caption = "Anzahl P4";
            printTable.Columns.Add(specialcipherColumn);

            // Rows are copied in the underlying DataTable's order, so a sort applied in the grid
            // does not change the printed order.
            foreach (DataRow row in ((DataTable)ugData.DataSource).Rows)
            {
                var rowTable = printTable.NewRow();
                rowTable["contract"] = row["contract"];

                rowTable["yearquarter"] = row["yearquarter"];
                rowTable["patient"] = row["patient"];
                rowTable["diagnoses"] = row["diagnoses"];
                rowTable["message"] = row["message"];
                rowTable["groups"] = row["groups"];
                rowTable["specialcyphercount"] = row["specialcyphercount"];

                printTable.Rows.Add(rowTable);
            }
            return printTable;
        }

        private void SynchronizePrintButtons()
        {
            // The buttons are disabled when the grid, its data source or its rows are missing, and
            // enabled only when at least one row is bound.
            if (ugData == null || this.ugData.DataSource == null || ((DataTable)this.ugData.DataSource).Rows.Count <= 0)
            {
                _PrintHelper.DisablePrintButtons();
                return;
            }
            this._PrintHelper.EnablePrintButtons();
        }

        #endregion Private Methoden

        #region IMultiMorbiLogView Members

        #region Properties (13)

        public List<ClinicalPictureResponse> Response
        {
            get
            {
                return _Response;
            }
            // Every assignment, null included, makes the presenter run InitializeData.
            set
            {
                _Response = value;
                _Presenter.InitializeData();
            }
        }

        public DataTable DataSource
        {
            // Write-only: the grid is rebound and the print buttons are re-evaluated on each
            // assignment.
            set
            {
                this.ugData.DataSource = value;
                this.SynchronizePrintButtons();
            }
        }

        /// <summary>
        /// These write-only setters copy presenter-supplied text or visibility straight onto the
        /// audit labels in the upper group box.
        /// </summary>
        public string CreatorName
        {
            set
            {
                labelAuditorName.Text = value;
            }
        }
        public string CreatedFor
        {
            set
            {
                labelAuditedFor.Text = value;
            }
        }
        public string CreatorMemberId
        {
            set
            {
                labelAuditorMemberID.Text = value;
            }
        }
        public string CreationDate
        {
            set
            {
                labelAuditDate.Text = value;
            }
        }
        public string CreationTime
        {
            set
            {
                labelAuditTime.Text = value;
            }
        }
        public bool TimePostfixVisibility
        {
            set
            {
                labelAuditTimePostfix.Visible = value;
            }
        }

        /// <summary>
        /// Plain storage exposed through IMultiMorbiLogView for the presenter.
        /// </summary>
        public long CostCenterId { get; set; }

        public long CareProviderId { get; set; }

        public DateTime LogDate { get; set; }

        public List<long> LoggedCareProvider { get; set; }

        /// <summary>
        /// Exposes the base view's Document through the view interface.
        /// </summary>
        public Dorrezo.Evlerio.Client.DocumentView.Document AccountingDocument => this.Document;

        #endregion Properties
        #endregion

        #region Components Designer generated code

        /// <summary> 
        /// Clean up all used resources
        /// </summary>
        /// <param name="disposing">True, if resources must be disposed,
        /// otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and never from a
            // finalizer call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiMorbiLogView));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAuditTime = new System.Windows.Forms.Label();
            this.labelAuditDate = new System.Windows.Forms.Label();
            this.labelAuditorMemberID = new System.Windows.Forms.Label();
            this.labelAuditedFor = new System.Windows.Forms.Label();
            this.labelAuditorName = new System.Windows.Forms.Label();
            this.labelAuditTimePostfix = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbNoOf = new System.Windows.Forms.ComboBox();
            this.lblABRD966 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelAuditTime);
            this.groupBox1.Controls.Add(this.labelAuditDate);
            this.groupBox1.Controls.Add(this.labelAuditorMemberID);
            this.groupBox1.Controls.Add(this.labelAuditedFor);
            this.groupBox1.Controls.Add(this.labelAuditorName);
            this.groupBox1.Controls.Add(this.labelAuditTimePostfix);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelAuditTime
            // 
            resources.ApplyResources(this.labelAuditTime, "labelAuditTime");
            this.labelAuditTime.Name = "labelAuditTime";
            // 
            // labelAuditDate
            // 
            resources.ApplyResources(this.labelAuditDate, "labelAuditDate");
            this.labelAuditDate.Name = "labelAuditDate";
            // 
            // labelAuditorMemberID
            // 
            resources.ApplyResources(this.labelAuditorMemberID, "labelAuditorMemberID");
            this.labelAuditorMemberID.Name = "labelAuditorMemberID";
            // 
            // labelAuditedFor
            // 
            resources.ApplyResources(this.labelAuditedFor, "labelAuditedFor");
            this.labelAuditedFor.Name = "labelAuditedFor";
            // 
            // labelAuditorName
            // 
            resources.ApplyResources(this.labelAuditorName, "labelAuditorName");
            this.labelAuditorName.Name = "labelAuditorName";
            // 
            // labelAuditTimePostfix
            // 
            resources.ApplyResources(this.labelAuditTimePostfix, "labelAuditTimePostfix");
            this.labelAuditTimePostfix.Name = "labelAuditTimePostfix";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmbNoOf);
            this.groupBox2.Controls.Add(this.lblABRD966);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbNoOf
            // 
            this.cmbNoOf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNoOf.FormattingEnabled = true;
            this.cmbNoOf.Items.AddRange(new object[] {
            resources.GetString("cmbNoOf.Items"),
            resources.GetString("cmbNoOf.Items1"),
            resources.GetString("cmbNoOf.Items2"),
            resources.GetString("cmbNoOf.Items3")});
            resources.ApplyResources(this.cmbNoOf, "cmbNoOf");
            this.cmbNoOf.Name = "cmbNoOf";
            this.cmbNoOf.SelectedIndexChanged += new System.EventHandler(this.cmbNoOf_SelectedIndexChanged);
            // 
            // lblABRD966
            // 
            resources.ApplyResources(this.lblABRD966, "lblABRD966");
            this.lblABRD966.Name = "lblABRD966";
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugData.DisplayLayout.Override.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VisibleRect;
            this.ugData.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            this.ugData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // MultiMorbiLogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "MultiMorbiLogView";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
