/*
 * Hosts the practice fee status screen: a properties control for search input above a result grid
 * control, both sharing one service facade. While the view is shown it binds the ribbon print and
 * preview commands to its handlers, and it switches the commands off again when hidden. Printing
 * joins the grid rows with the facade's last search results by practice fee id and fills a
 * six-column DataTable. It renders that table to bytes through PracticeFeeStatusPrintDocument,
 * then either opens them in a PDF viewer or prints them with settings obtained from the print
 * service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using System.IO;
using Dorrezo.Evlerio.Client.UI;
using PrintingSettings = Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{    
    [ToolboxItem(false)]
    public partial class PracticeFeeStatusView : SubView, IPracticeFeeStatus
    {
        #region private variables
        /// <summary>
        /// Grid column holding the practice fee id, the key that matches grid rows to overview
        /// rows; it must match the result grid's column layout.
        /// </summary>
        private const int PracticeFeeIdColumnIndex = 6;
        /// <summary>
        /// Set only by SetServiceFacade; the constructor leaves it unset.
        /// </summary>
        private IPracticeFeeStatusPresenter _Presenter;
        private PracticeFeeStatusServiceFacade _Facade;
        /// <summary>
        /// Resolved by the field initializer, which runs before the constructor body.
        /// </summary>
        private IPdfHandlingService _PdfService = ServiceManager.GetService <IPdfHandlingService>();
        /// <summary>
        /// Gets the default key.
        /// </summary>
        /// <value>The default key.</value>
        public static string DefaultKey
        {
            get { return "PGStaus"; }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PracticeFeeStatusView" /> class.
        /// </summary>
        /// <param name="facade">The facade.</param>
        public PracticeFeeStatusView(PracticeFeeStatusServiceFacade facade)
        {
            // Must run first, because it creates the two sub-controls that the following calls
            // use.
            InitializeComponent();

            InitializeSubControls(facade);

            _Facade = facade;

            // Focus starts on the properties control's start button.
            ActiveControl = _PracticeFeeStatusPropertiesControl.GetStartButton();
        }

        #region public methods
        /// <summary>
        /// Sets the service facade.
        /// </summary>
        /// <param name="facade">The facade.</param>
        public void SetServiceFacade(PracticeFeeStatusServiceFacade facade)
        {
            // Creates a presenter bound to this view; calling again replaces the previous
            // presenter.
            _Presenter = new PracticeFeeStatusPresenter(this, facade);
        }

        /// <summary>
        /// Automatics the select patients for cost center.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        public void AutoSelectPatientsForCostCenter(long costCenterId)
        {
            _PracticeFeeStatusPropertiesControl.AutoSelectPatientsForCostCenter(costCenterId);
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Called when [show UI].
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // The UI service comes from the facade stored by the constructor, so the view must
            // have been built with a facade.
            var uiService = _Facade.GetIUISerivce();
            var doc = Document as PracticeFeeStatusDocument;
            
            //This method is to bind and create the menu toolbar button and its action 
            uiService.BindCommand("ribbon.print", "CPV.Print", OnPrintClick).Enabled = true;
            // The print entry is switched to segmented mode, so its button and its drop-down arrow
            // act as separate parts.
            uiService.GetMenu("ribbon.print", "ribbon.defaultgroup").SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            uiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", OnPrintPreviewClick).Enabled = true;
            // Central print is bound to its handler but left disabled.
            uiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", OnCentralPrint).Enabled = false;
            uiService["CPV.Refresh.Refresh"].Enabled = true;
            uiService["CPV.Preview"].Visible = true;

            // doc is null when the hosting document is not a PracticeFeeStatusDocument, and the
            // title is then left unchanged.
            if (doc != null)
            {
                doc.ForceUpdateTitle("Praxisgebührstatus");
            }
        }

        /// <summary>
        /// Called when [hide UI].
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            var uiService = _Facade.GetIUISerivce();

            // Disables every command the view touches, including settings and refresh entries that
            // OnShowUI never enables, so none stay active once the view is hidden.
            uiService["CPV.Print"].Enabled = false;
            uiService["CPV.Preview"].Enabled = false;
            uiService["CPV.Settings"].Enabled = false;
            uiService["CPV.Preview"].Visible = false;
            uiService["CPV.Settings"].Visible = false;
            uiService["ribbon.print.centralprint"].Enabled = false;
            uiService["ribbon.cpv.refresh"].Enabled = false;
            uiService["CPV.Refresh.Refresh"].Enabled = false;
        }

        /// <summary>
        /// Raises the <see cref="E:Closing"/> event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // The sub-controls are disposed only after the base closing logic has run.
            base.OnClosing(e);

            _PracticeFeeStatusPropertiesControl.Dispose();
            _PracticeFeeStatusResultControl.Dispose();
        }
        #endregion

        #region private methods
        
        /// <summary>
        /// Gets the schein type description.
        /// </summary>
        /// <param name="scheinTypeId">Type of the schein.</param>
        /// <returns>The displayed schein type.</returns>
        private string GetScheinTypeDescription(int scheinTypeId)
        {
            // Enum.GetValues returns the values sorted by their binary value, and scheinTypeId is
            // used as a position in that array, not as the enum value; an id outside the array
            // throws IndexOutOfRangeException.
            Array scheinTypes = Enum.GetValues(typeof(ScheinType));

            switch ((ScheinType)scheinTypes.GetValue(scheinTypeId))
            {
                case ScheinType.AmbulanteBehandlung:
                    return SR.ShortDescriptionAmbulanteBehandlung;
                case ScheinType.Ueberweisung:
                    return SR.ShortDescriptionUeberweisung;
                case ScheinType.BelegaerztlicheBehandlung:
                    return SR.ShortDescriptionBelegaerztlicheBehandlung;
                case ScheinType.Notfall:
                    return SR.ShortDescriptionNotfall;
                case ScheinType.IvSchein:
                    return SR.ShortDescriptionIvSchein;
                case ScheinType.Kostenerstattung:
                    return SR.ShortDescriptionKostenerstattung;
            }
            // Any schein type not listed above yields an empty description.
            return string.Empty;
        }

        /// <summary>
        /// Initializes the sub controls.
        /// </summary>
        /// <param name="facade">The facade.</param>
        private void InitializeSubControls(PracticeFeeStatusServiceFacade facade)
        {
            // Both sub-controls get the same facade instance, so they share its search results and
            // lookup lists.
            _PracticeFeeStatusPropertiesControl.AssignServiceFacade(facade);
            _PracticeFeeStatusResultControl.AssignServiceFacade(facade);
        }

        private void PrintPracticeFeeStateList(bool preview)
        {
            // With no search results or an empty grid, the table is null and nothing is printed,
            // without any message.
            DataTable dt = FetchStatisticList();
            if (dt == null)
            {
                return;
            }

            // Header texts come from the properties control and the total from the result control;
            // the selected accounting type and status are dereferenced, so both must be set.
            PracticeFeeStatusPrintDocument document = new PracticeFeeStatusPrintDocument(dt, _PracticeFeeStatusPropertiesControl.GetCostCenterNameForListedStatus(),
                _PracticeFeeStatusPropertiesControl.GetPeriodDisplayString(), _PracticeFeeStatusResultControl.TotalFeeAmount, _PracticeFeeStatusPropertiesControl.SelectedAccountingType.DisplayedValue,
                    _PracticeFeeStatusPropertiesControl.SelectedPracticeFeeStatus.DisplayValue);

            Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult result = null;
            // The name embeds today's date formatted with the current culture's default DateTime
            // format, which includes a midnight time part.
            string documentName = string.Format("Praxisgebührstatus vom {0}", DateTime.Today.Date);
            try
            {
                // Any exception from the print service is shown as an error message, and printing
                // stops.
                result = GetPrintSettings("PDF", "1.0", documentName, 0);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
                return;
            }

            // A null result, or one that does not allow printing, ends the method without
            // rendering.
            if (result != null && result.IsPrintingAllowed)
            {
                byte[] data = document.Print();

                if (preview)
                {
                    _PdfService.ShowPDFInAnyViewer(data, documentName, false);
                }
                else
                {
                    // Print takes a file path, so the bytes go to a temporary file first; the
                    // finally block deletes it even when printing throws.
                    string path = Path.GetTempFileName();
                    try
                    {
                        File.WriteAllBytes(path, data);
                        _PdfService.Print(path, result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings);
                    }
                    finally
                    {
                        File.Delete(path);
                    }
                }
            }

        }

        private DataTable FetchStatisticList()
        {
            // Results of the last search, held by the facade.
            PracticeFeeStateOverView[] overViews = _Facade.PracticeFeeStateOverview;

            if (overViews == null || overViews.Length == 0)
            {
                return null;
            }

            DataGridView gridView = _PracticeFeeStatusResultControl.ResultsGridView;

            if (gridView == null || gridView.Rows == null || gridView.Rows.Count == 0)
            {
                return null;
            }

            // Maps practice fee id to overview row; Add throws ArgumentException if two rows share
            // the same id.
            Dictionary<Int64, PracticeFeeStateOverView> dictonary = new Dictionary<Int64, PracticeFeeStateOverView>();

            for (int i = 0; i < overViews.Length; i++)
            {
                dictonary.Add(Convert.ToInt64(overViews[i].PracticeFeeId), overViews[i]);
            }

            var dataTable = GetPracticeFeeStatusTable();
            // Walks the grid rows, not the overview rows, so the table keeps the grid's current
            // order; grid rows whose id has no overview entry are skipped.
            for (int i = 0; i < gridView.Rows.Count; i++)
            {

                if (dictonary.ContainsKey(Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)))
                {
                    DataRow drNew = dataTable.NewRow();
                    drNew["State"] = dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].State;
                    drNew["PatientNumber"] = dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].PatientNumber;
                    drNew["ScheinType"] = GetScheinTypeDescription(dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].ScheinTyp);
                    drNew["Name"] = dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].PatientName;
                    // The birth date goes through the result control's formatter, giving the
                    // dotted form.
                    drNew["BirthDate"] = _PracticeFeeStatusResultControl.GetDisplayBirthdateFromString(dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].Birthdate);
                    // Details longer than 40 characters are cut: a 55-character text prints as its
                    // first 40 characters followed by "...", 43 characters in all.
                    drNew["StateDetail"] = dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].StateDetail.Length > 40 ? string.Format("{0}...", dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].StateDetail.Substring(0, 40)) : dictonary[Convert.ToInt64(gridView.Rows[i].Cells[PracticeFeeIdColumnIndex].Value)].StateDetail;
                    dataTable.Rows.Add(drNew);
                }
            }
            return dataTable;
        }

        private DataTable GetPracticeFeeStatusTable()
        {
            // Column names are the keys FetchStatisticList writes to; the captions hold the German
            // header texts.
            DataTable table = new DataTable("PracticeFeeStatusTable");

            DataColumn cn = new DataColumn("State");
            cn.Caption = "Status";
            table.Columns.Add(cn);

            cn = new DataColumn("PatientNumber");
            cn.Caption = "Nr.";
            table.Columns.Add(cn);

            cn = new DataColumn("ScheinType");
            cn.Caption = "Scheinart";
            table.Columns.Add(cn);

            cn = new DataColumn("Name");
            cn.Caption = "Name";
            table.Columns.Add(cn);

            cn = new DataColumn("BirthDate");
            cn.Caption = "Geburtsdatum";
            table.Columns.Add(cn);

            cn = new DataColumn("StateDetail");
            cn.Caption = "Praxisgebührstatus";
            table.Columns.Add(cn);

            return table;
        }

        internal PrintingSettings.ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        {
            var ps = ServiceManager.GetService<IPrintService>();
            // Builds a central print item from the given id, name, type and version; the print
            // service turns it into profile settings and may throw, which
            // PrintPracticeFeeStateList catches.
            CentralPrintItem item = new CentralPrintItem(new Guid().ToString(), documentId, documentName);
            item.DocumentType = documentType;
            item.DocumentVersion = documentVersion;

            return ps.CreatePrintSettings(item);
        }

        #endregion

        #region some of the event handling

        private void OnPrintClick(object sender, CommandEventArgs e)
        {
            // Print and preview share one path; the flag only chooses the output at the end.
            PrintPracticeFeeStateList(false);
        }

        private void OnPrintPreviewClick(object sender, CommandEventArgs e)
        {
            PrintPracticeFeeStateList(true);
        }

        private void OnCentralPrint(object sender, CommandEventArgs e)
        {
        }

        private void OnPrintSettingsClick(object sender, CommandEventArgs e)
        {
        }

        #endregion
    }
}
