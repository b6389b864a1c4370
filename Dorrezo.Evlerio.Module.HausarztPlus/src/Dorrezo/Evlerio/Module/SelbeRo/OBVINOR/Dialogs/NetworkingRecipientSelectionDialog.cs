/*
 * Lets the user search recipients for an OBVINOR message and pick either one site, with its doctor
 * in eRezept, or one or more recipient groups. The context fixed at construction drives captions,
 * grid columns, the search call and how results become rows. pbSearch_Click builds a request from
 * the criteria boxes, the selected cost center and care provider, and FillGrid binds the result to
 * ugData, laid out by InitializeGrid. SetSelected validates the selected rows and fills the public
 * selection properties; OK and a left double-click close only when it succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.SelbeRo.OBVINOR.Dialogs
{
    /// <summary>
    /// Dialog zur Eingabe der Kriterien für die Suche nach einer Empfanger Betriebsstätte.
    /// </summary>
    [ComVisible(false)]
    public class NetworkingRecipientSelectionDialog : DialogBase
    {
        #region - [ Member ] -
        private CareProvider  _CareProvider;
        private string        _Password;
        /// <summary>
        /// Chooses captions, columns and search; forced to eRezept when the constructor's third
        /// argument is true.
        /// </summary>
        private OBVINORContext   _Context;
        private Boolean       _SecNetworkRecipient;
        #endregion

        #region - [ Constructors ] -
        public NetworkingRecipientSelectionDialog(CareProvider cp, OBVINORContext context, Boolean secNetworkRecipient)
        {
            InitializeComponent();
            _CareProvider = cp;
            _Password = string.Empty;

            _Context = context;
            _SecNetworkRecipient = secNetworkRecipient;

            // With secNetworkRecipient set, the passed context is ignored and the dialog works in
            // eRezept mode.
            if (_SecNetworkRecipient)
            {
                _Context = OBVINORContext.eRezept;
            }

            // rbBSNR is checked in InitializeComponent before its CheckedChanged handler is
            // attached, so that handler never ran; this call sets up the enabled, empty criteria
            // fields for that default.
            EnableAndClearCriteria(true);
            // Only eRezept, Einweisungsbrief and Telemedizin change the title; Einweisungsbrief
            // also relabels the criteria field and both radio buttons, and other contexts keep the
            // designer texts.
            switch (_Context)
            {
                case OBVINORContext.eRezept:
                    this.Text                 = "Empfängerauswahl";
                    break;
                case OBVINORContext.Einweisungsbrief:
                    this.Text                 = "Empfängerauswahl eEinweisungsbrief";
                    lblRecipientGroup.Text    = "Institutskennzeichen";
                    rbBSNR.Text               = "Krankenhaus";
                    rbEGrp.Text               = "Krankenhausgruppe";
                    break;
                case OBVINORContext.Telemedizin:
                    this.Text                 = "Empfängerauswahl TeleScan Dermatologie";
                    break;
            }
        }
        #endregion

        #region - [ Methods ] -
        /// <summary>
        /// Die Grid Daten im Ergebnis Grid auffüllen.
        /// </summary>
        private void FillGrid(List<OBVINORNetworkingSearchResult> list)
        {
            SetWaitCursor(true);

            // A fresh DataSet is built on each search and replaces the grid's data source, so
            // earlier results disappear.
            DataSet _dsCCG = new DataSet("List");
            DataTable _dt = new DataTable("nsr");
            _dt.Columns.Add("container", typeof(OBVINORNetworkingSearchResult));
            // Einweisungsbrief gets the IK and address columns; every other context, Telemedizin
            // included, uses the site/doctor schema. Both schemas have container and groupid,
            // which SetSelected reads.
            switch (_Context)
            {
                default:
                    _dt.Columns.Add("doctor", typeof(OBVINORNetworkingDoctor));
                    _dt.Columns.Add("bsnr",typeof(String));
                    _dt.Columns.Add("description",typeof(String));
                    _dt.Columns.Add("lanr",typeof(String));
                    _dt.Columns.Add("groupid", typeof(Int64));
                    break;
                case OBVINORContext.Einweisungsbrief:
                    _dt.Columns.Add("ik",typeof(System.Int32));
                    _dt.Columns.Add("name",typeof(String));
                    _dt.Columns.Add("street",typeof(String));
                    _dt.Columns.Add("zip",typeof(String));
                    _dt.Columns.Add("city",typeof(String));
                    _dt.Columns.Add("groupid", typeof(Int64));
                    break;
            }

            if (list != null && list.Count > 0)
            {
                foreach (OBVINORNetworkingSearchResult ns in list)
                {
                    // RecipientGroupId 0 marks a single recipient, any other value a group; single
                    // results with errors show their message and add no row.
                    if (ns.RecipientGroupId == 0)
                    {
                        if (ns.HasErrors)
                        {
                            MessageDialog.ShowInformation(ns.ErrorMessage);
                            continue;
                        }
                        // Only eRezept and Einweisungsbrief turn single recipients into rows; in
                        // any other context such results add none.
                        switch (_Context)
                        {
                            case OBVINORContext.eRezept:
                                // One row per doctor, all sharing the same container: a site with
                                // three doctors yields three rows, a site with no doctors yields
                                // none. The lanr cell reads like "LANR (Name)".
                                foreach (OBVINORNetworkingDoctor doc in ns.Doctors)
                                {
                                    DataRow dr = _dt.NewRow();
                                    dr["container"] = ns;
                                    dr["doctor"] = doc;
                                    dr["bsnr"] = ns.BSNR;
                                    dr["description"] = ns.Description + ", " + ns.Address;
                                    dr["lanr"] = doc.LANR + " (" + doc.Name + ")";
                                    _dt.Rows.Add(dr);
                                }
                                break;
                            case OBVINORContext.Einweisungsbrief:
                                {
                                    DataRow dr = _dt.NewRow();
                                    dr["container"] = ns;
                                    dr["ik"] = ns.IK;
                                    dr["name"] = ns.Name;
                                    dr["street"] = ns.Street;
                                    dr["zip"] = ns.ZIP;
                                    dr["city"] = ns.City;
                                    _dt.Rows.Add(dr);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // Group rows leave the per-recipient columns as DBNull and carry the group
                        // id, which is how SetSelected tells them from site rows.
                        DataRow dr = _dt.NewRow();
                        dr["container"] = ns;
                        if (_Context == OBVINORContext.Einweisungsbrief)
                        {
                            dr["name"] = ns.Description;
                        }
                        else
                        {
                            dr["bsnr"] = "9999999999";
                            dr["description"] = ns.Description;
                        }
                        dr["groupid"] = ns.RecipientGroupId;
                        _dt.Rows.Add(dr);
                    }
                }
            }
            else
            {
                // The grid is still bound below, so an empty list clears earlier results.
                MessageDialog.ShowInformation("Für die angegebenen Kriterien konnten keine Empfänger ermittelt werden.!");
            }

            _dsCCG.Tables.Add(_dt);

            // InitializeGrid is attached to this grid's InitializeLayout event and applies
            // captions, widths and sorting for the new source.
            ugData.DataSource = _dsCCG;

            // Preselecting and activating the first row lets OK accept it without a click.
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
            SetWaitCursor(false);
        }

        /// <summary>
        /// Die vom Anwender selektierte Empfängergruppen. es kann nur entweder eine Betriebsstätte oder aber eine oder mehrere Empfängergruppen ausgewählt werden.
        /// </summary>
        public List<OBVINORNetworkingSearchResult> SelectedRecipientGroups { get; set; }

        /// <summary>
        /// Die vom Anwender ausgewählte Betriebsstätte
        /// </summary>
        public OBVINORNetworkingSearchResult SelectedEntry { get; set; }
        /// <summary>
        /// Der vom Anwender ausgewählte weiterbehandelnde Arzt
        /// </summary>
        public OBVINORNetworkingDoctor SelectedDoctor { get; set; }
        /// <summary>
        /// Die in der Grid ausgewählten Einträge als Ergebnis setzen.
        /// </summary>
        /// <returns></returns>
        private bool SetSelected()
        {
            // Counts each selected row as a group when groupid holds a positive value, otherwise
            // as a site (null or DBNull). Mixed selections or more than one site warn and return
            // false; one site sets SelectedEntry, plus SelectedDoctor in eRezept; groups alone
            // fill SelectedRecipientGroups with each row's container. Example: two group rows
            // selected give grpCount 2, recCount 0 and a list of two results.
            bool retVal = false;
            int recCount = 0;
            int grpCount = 0;
            List<UltraGridRow> gridrows = new List<UltraGridRow>();
            foreach (UltraGridRow ugr in ugData.Rows)
            {
                if (ugr.Selected == true)
                {
                    gridrows.Add(ugr);
                    // The Int64 cast matches the groupid column type set in FillGrid.
                    if (ugr.Cells["groupid"].Value != null && !(ugr.Cells["groupid"].Value is DBNull) && (Int64)(ugr.Cells["groupid"].Value) > 0)
                    {
                        grpCount++;
                    }
                    else
                    {
                        recCount++;
                    }
                }
            }

            if (recCount > 0 && grpCount > 0)
            {
                MessageDialog.ShowWarning("Sie können entweder nur eine Betriebsstätte oder aber eine oder mehrere Empfängergruppen auswählen." + Environment.NewLine + "Eine Kombination ist nicht möglich!");
            }
            else if (recCount > 1)
            {
                MessageDialog.ShowWarning("Sie können nur genau eine Betriebsstätte als Empfänger auswählen." + Environment.NewLine + "Mehrere Betriebsstätten sind nicht möglich!");
            }
            else if (recCount == 1 && gridrows.Count == 1)
            {
                SelectedEntry = (OBVINORNetworkingSearchResult)gridrows[0].Cells["container"].Value;
                if (_Context == OBVINORContext.eRezept)
                {
                    SelectedDoctor = (OBVINORNetworkingDoctor)gridrows[0].Cells["doctor"].Value;
                }
                retVal = true;
            }
            else if (grpCount > 0 && gridrows.Count > 0)
            {
                SelectedRecipientGroups = new List<OBVINORNetworkingSearchResult>();
                foreach (var group in gridrows)
                {
                    SelectedRecipientGroups.Add((OBVINORNetworkingSearchResult)group.Cells["container"].Value);
                }
                retVal = true;
            }
            else
            {
                // Nothing selected: the site and doctor are cleared and false keeps the dialog
                // open.
                SelectedEntry = null;
                SelectedDoctor = null;
            }
            return retVal;
        }
        /// <summary>
        /// FillGrid calls this around binding; pbSearch_Click sets the same cursor state directly.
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
        #endregion

        #region - [ Eventhandling ] -
        /// <summary>
        /// Die Grid für die Ergebnisse des Empfängersuche einrichten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InitializeGrid(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Rows are read-only, clicking a cell selects its row, and Extended row selection
                // lets several group rows be picked at once.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow  = SelectType.Extended;

                e.Layout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                // The container column holds the result object SetSelected reads and is never
                // shown; in eRezept the doctor object column is hidden too.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                // Contexts other than these two only hide container and keep the default headers
                // and order.
                switch (_Context)
                {
                    case OBVINORContext.eRezept:
                        e.Layout.Bands[0].Columns["doctor"].Hidden = true;
                         e.Layout.Bands[0].Columns["bsnr"].Header.Caption = "BSNR";
                        e.Layout.Bands[0].Columns["bsnr"].MinWidth = 50;
                        e.Layout.Bands[0].Columns["bsnr"].MaxWidth = 50;
                        e.Layout.Bands[0].Columns["description"].Header.Caption = "Beschreibung";
                        e.Layout.Bands[0].Columns["lanr"].Header.Caption = "LANR";
                        e.Layout.Bands[0].Columns["lanr"].MinWidth = 50;
                        e.Layout.Bands[0].Columns["lanr"].MaxWidth = 250;
                        e.Layout.Bands[0].Columns["groupid"].Header.Caption = "Empfängergruppe";
                        e.Layout.Bands[0].Columns["groupid"].MinWidth = 50;
                        e.Layout.Bands[0].Columns["groupid"].MaxWidth = 100;
                        e.Layout.Bands[0].SortedColumns.Clear();
                        // Sorts by bsnr, then lanr, both ascending.
                        e.Layout.Bands[0].SortedColumns.Add("bsnr", false);
                        e.Layout.Bands[0].SortedColumns.Add("lanr", false);
                        break;
                    case OBVINORContext.Einweisungsbrief:
                        e.Layout.Bands[0].Columns["ik"].Header.Caption = "IK";
                        e.Layout.Bands[0].Columns["ik"].MinWidth = 50;
                        e.Layout.Bands[0].Columns["ik"].MaxWidth = 50;
                        e.Layout.Bands[0].Columns["name"].Header.Caption = "Name";
                        e.Layout.Bands[0].Columns["street"].Header.Caption = "Strasse";
                        e.Layout.Bands[0].Columns["zip"].Header.Caption = "PLZ";
                        e.Layout.Bands[0].Columns["city"].Header.Caption = "Ort";
                        e.Layout.Bands[0].Columns["groupid"].Header.Caption = "Empfängergruppe";
                        e.Layout.Bands[0].Columns["groupid"].MinWidth = 50;
                        e.Layout.Bands[0].Columns["groupid"].MaxWidth = 100;
                        e.Layout.Bands[0].SortedColumns.Clear();
                        e.Layout.Bands[0].SortedColumns.Add("ik", false);
                        e.Layout.Bands[0].SortedColumns.Add("name", false);
                        break;
                }

                // Every column is sized to its visible rows and made non-editable.
                foreach (UltraGridColumn ugc in e.Layout.Bands[0].Columns)
                {
                    ugc.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    ugc.CellActivation = Activation.NoEdit;
                }
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                // Layout errors, such as a missing column key, are only traced, leaving the rest
                // of the layout unapplied.
                Trace.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// MouseDoubleClick Event behandlung vom Ergebnis Grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click on a top-band row commits; if SetSelected rejects the
            // selection its warning shows and the dialog stays open.
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null && row.Band.Index == 0 && SetSelected())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// MouseDown Event behandlung vom Ergebnis Grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Clicks outside any row change nothing.
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        /// <summary>
        /// Aktion beim OK Button.
        /// Es werden die in der Grid ausgewählten Einträge für die weitere Verarbeitung bereitgestellt.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
            if (!SetSelected())
            {
                // Keeps the dialog open while SetSelected rejects the current selection.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Starten der Empfängersuche.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbSearch_Click(object sender, EventArgs e)
        {
            List<OBVINORNetworkingSearchResult> list = new List<OBVINORNetworkingSearchResult>();
            var ths = ServiceManager.GetService<IHausarztPlusService>();
            var contextService = ServiceManager.GetService<IUserManagementService>();
            var pservice = ServiceManager.GetService<IPatientRecordService>();
            long costCenterId = 0;
            long careProviderId = 0;
            long patientId = 0;
            // Search runs only when all three services, a selected cost center and a current
            // patient exist; otherwise the click does nothing.
            if (contextService != null && ths != null && pservice != null && contextService.GetSelectedCostCenter() != null && pservice.CurrentPatient != null)
            {
                patientId = pservice.CurrentPatient.PatientID;
                if (contextService.GetSelectedCostCenter() != null)
                {
                    costCenterId = contextService.GetSelectedCostCenter().ID;
                }
                // careProviderId stays 0 when no care provider is selected for the patient.
                if (contextService.GetCareProviderSelectionValue(patientId) != null)
                {
                    careProviderId = contextService.GetCareProviderSelectionValue(patientId).ID;
                }
                OBVINORNetworkingSearchRequest request = new OBVINORNetworkingSearchRequest();
                request.City       = tbCity.Text;
                request.Name       = tbName.Text;
                request.Street     = tbStreet.Text;
                request.ZipCode    = tbZip.Text;
                request.CostCenterId = costCenterId;
                request.CareProviderId = careProviderId;
                request.TestRun    = false;
                request.RecipientGroups = cbRecipientGroups.Checked;
                request.Context    = _Context;
                // The same text box feeds RecipientGroupId in eRezept and IK in Einweisungsbrief;
                // "123" sets 123, while empty or non-numeric text such as "12a" leaves the
                // request's default.
                switch (_Context)
                {
                    case OBVINORContext.eRezept:
                        int rgId = 0;
                        if (!string.IsNullOrEmpty(tbRecipientGroup.Text) && int.TryParse(tbRecipientGroup.Text, out rgId))
                        {
                            request.RecipientGroupId = rgId;
                        }
                        break;
                    case OBVINORContext.Einweisungsbrief:
                        int ik = 0;
                        if (!string.IsNullOrEmpty(tbRecipientGroup.Text) && int.TryParse(tbRecipientGroup.Text, out ik))
                        {
                            request.IK = ik;
                        }
                        break;
                }

                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
                // Site search is only wired for eRezept; Telemedizin shows an error, and in any
                // other context list stays empty, so FillGrid reports no recipients.
                if (rbBSNR.Checked)
                {
                    switch (_Context)
                    {
                        case OBVINORContext.eRezept:
                            list = ths.SearchOBVINORNetworking(request);
                            break;
                        case OBVINORContext.Telemedizin:
                            MessageDialog.ShowError("noch nicht integriert");
                            break;
                    }
                }
                else
                {
                    // Group search runs for any context; since rbEGrp clears and disables the text
                    // boxes, only context, cost center, care provider and the checkbox shape this
                    // request.
                    list = ths.SearchOBVINORRecipientGroups(request);
                }
                // A null service result leaves the grid as it was.
                if (list != null)
                {
                    FillGrid(list);
                }
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Auswahl als Eingrenzungskriterium Betriebsstätte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbBSNR_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every Checked change of rbBSNR, checked or unchecked, since Checked is not
            // tested.
            EnableAndClearCriteria(true);
        }

        /// <summary>
        /// Auswahl von Empfängergruppe als Eingrenzungskriterium
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbEGrp_CheckedChanged(object sender, EventArgs e)
        {
            // Like the rbBSNR handler, runs whether rbEGrp became checked or unchecked.
            EnableAndClearCriteria(false);
        }

        /// <summary>
        /// Anpassung und löschen Felder Postleitzahl, Firmenname, Stadt, Straße
        /// abhängig von Auswahl ob Eingrenzung nach Betriebsstätte oder Empfängergruppe gemöchte wird
        /// </summary>
        /// <param name="enable"></param>
        private void EnableAndClearCriteria(Boolean enable)
        {
            // Clears all five criteria boxes, the recipient group / IK field included, on every
            // mode change; cbRecipientGroups keeps its state.
            tbCity.Text                 = string.Empty;
            tbName.Text                 = string.Empty;
            tbRecipientGroup.Text       = string.Empty;
            tbStreet.Text               = string.Empty;
            tbZip.Text                  = string.Empty;
            tbCity.Enabled              = enable;
            tbName.Enabled              = enable;
            tbRecipientGroup.Enabled    = enable;
            tbStreet.Enabled            = enable;
            tbZip.Enabled               = enable;
        }

        #endregion

        #region - [ Designer ] -
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer components such as toolTip1; child controls are disposed
            // by base.Dispose through the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private  IContainer components;
        private TextBox tbName;
        private ToolTip toolTip1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private TextBox tbCity;
        private TextBox tbZip;
        private TextBox tbStreet;
        private TextBox tbRecipientGroup;
        private Label lblRecipientGroup;
        private Button pbSearch;
        private UltraGrid ugData;
        private CheckBox cbRecipientGroups;
        private GroupBox groupBox1;
        private RadioButton rbEGrp;
        /// <summary>
        /// Starts checked, so the dialog opens in site search mode.
        /// </summary>
        private RadioButton rbBSNR;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkingRecipientSelectionDialog));
            this.tbName = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbStreet = new System.Windows.Forms.TextBox();
            this.tbZip = new System.Windows.Forms.TextBox();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.tbRecipientGroup = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRecipientGroup = new System.Windows.Forms.Label();
            this.pbSearch = new System.Windows.Forms.Button();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cbRecipientGroups = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbEGrp = new System.Windows.Forms.RadioButton();
            this.rbBSNR = new System.Windows.Forms.RadioButton();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this.tbRecipientGroup);
            this.ContentPanel.Controls.Add(this.lblRecipientGroup);
            this.ContentPanel.Controls.Add(this.tbCity);
            this.ContentPanel.Controls.Add(this.tbZip);
            this.ContentPanel.Controls.Add(this.tbStreet);
            this.ContentPanel.Controls.Add(this.label4);
            this.ContentPanel.Controls.Add(this.label3);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.tbName);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.toolTip1.SetToolTip(this.tbName, resources.GetString("tbName.ToolTip"));
            // 
            // tbStreet
            // 
            resources.ApplyResources(this.tbStreet, "tbStreet");
            this.tbStreet.Name = "tbStreet";
            this.toolTip1.SetToolTip(this.tbStreet, resources.GetString("tbStreet.ToolTip"));
            // 
            // tbZip
            // 
            resources.ApplyResources(this.tbZip, "tbZip");
            this.tbZip.Name = "tbZip";
            this.toolTip1.SetToolTip(this.tbZip, resources.GetString("tbZip.ToolTip"));
            // 
            // tbCity
            // 
            resources.ApplyResources(this.tbCity, "tbCity");
            this.tbCity.Name = "tbCity";
            this.toolTip1.SetToolTip(this.tbCity, resources.GetString("tbCity.ToolTip"));
            // 
            // tbRecipientGroup
            // 
            resources.ApplyResources(this.tbRecipientGroup, "tbRecipientGroup");
            this.tbRecipientGroup.Name = "tbRecipientGroup";
            this.toolTip1.SetToolTip(this.tbRecipientGroup, resources.GetString("tbRecipientGroup.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblRecipientGroup
            // 
            resources.ApplyResources(this.lblRecipientGroup, "lblRecipientGroup");
            this.lblRecipientGroup.Name = "lblRecipientGroup";
            // 
            // pbSearch
            // 
            resources.ApplyResources(this.pbSearch, "pbSearch");
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.UseVisualStyleBackColor = true;
            this.pbSearch.Click += new System.EventHandler(this.pbSearch_Click);
            // 
            // ugData
            // 
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.Name = "ugData";
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.InitializeGrid);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            // 
            // cbRecipientGroups
            // 
            resources.ApplyResources(this.cbRecipientGroups, "cbRecipientGroups");
            this.cbRecipientGroups.Name = "cbRecipientGroups";
            this.cbRecipientGroups.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbEGrp);
            this.groupBox1.Controls.Add(this.rbBSNR);
            this.groupBox1.Controls.Add(this.cbRecipientGroups);
            this.groupBox1.Controls.Add(this.pbSearch);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbEGrp
            // 
            resources.ApplyResources(this.rbEGrp, "rbEGrp");
            this.rbEGrp.Name = "rbEGrp";
            this.rbEGrp.UseVisualStyleBackColor = true;
            this.rbEGrp.CheckedChanged += new System.EventHandler(this.rbEGrp_CheckedChanged);
            // 
            // rbBSNR
            // 
            resources.ApplyResources(this.rbBSNR, "rbBSNR");
            this.rbBSNR.Checked = true;
            this.rbBSNR.Name = "rbBSNR";
            this.rbBSNR.TabStop = true;
            this.rbBSNR.UseVisualStyleBackColor = true;
            this.rbBSNR.CheckedChanged += new System.EventHandler(this.rbBSNR_CheckedChanged);
            // 
            // NetworkingRecipientSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Name = "NetworkingRecipientSelectionDialog";
            this.Controls.SetChildIndex(this.ContentPanel, 0);
            this.Controls.SetChildIndex(this.ugData, 0);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
