/*
 * Lets the user pick a patient in a modal dialog, either from a combo box of open patients that
 * ImportService supplies or from a list filled by a patient search through
 * IPatientManagementService. The two sources are kept mutually exclusive: choosing one clears or
 * resets the other, and after each change SetLabelColors and ValidatePatientSelected recompute the
 * hint-label colours and whether the OK button is enabled. On OK the choice becomes a
 * PatientDocument, with search rows loaded by their patient ID. Callers read SelectedPatient and
 * OkIsClicked after ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Common.Util;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client;

namespace SOLVORO.Evlerio.Module.MediaImport.Forms
{
    /// <summary>
    /// A modal dialog used to search for and select a patient from the msa
    /// </summary>
    public class PatientSelectionDialog : DialogBase
    {
        public PatientSelectionDialog()
        {
            // The accept button the selection enables is the dialog's OK button (nothing else set _acceptBtn).
            _acceptBtn = OkBtn;
            // InitializeUI must run after InitializeComponent, because it fills and focuses
            // controls that InitializeComponent creates.
            InitializeComponent();
            InitializeUI();
        }

        /// <summary>
        /// Shows the dialog modally.
        /// </summary>
        /// <param name="owner">The owner form of this modal dialog.</param>
        public void ShowDialog(Form owner)
        {
            // Passes the owner on, or shows without one when owner is null.
            ShowHelper(owner);
        }

        /// <summary>
        /// Creates a dialog and gives the desired owner form.
        /// </summary>
        /// <param name="owner">The owner form of this modal dialog.</param>
        private void ShowHelper(Form owner)
        {
            if (owner != null)
            {
                base.ShowDialog((IWin32Window)owner);
            }
            else
            {
                base.ShowDialog();
            }
        }

        /// <summary>
        /// Gets the selected patient 
        /// (Can return null if nothing was chosen or no patient in returnArray).
        /// </summary>
        /// <value>The selected patient. </value>
        public PatientDocument SelectedPatient
        {
            // Stays null until OK is accepted with a selection; a new dialog instance starts
            // empty.
            get { return _SelectedPatient; }
        }

        /// <summary>
        /// Determines whether [is ok is clicked].
        /// </summary>
        /// <value><c>true</c> if [is ok is clicked]; otherwise, <c>false</c>.</value>
        internal bool OkIsClicked
        {
            // Set only in OnOkButtonClick, so it stays false when the dialog is cancelled or
            // closed another way.
            get { return _OkIsClicked; }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Cancel"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Ok"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Index 0 is the empty placeholder, so only a real open patient takes precedence over
            // a selected search row.
            if (cbOpenPatients.SelectedIndex > 0)
            {
                //An open patient is selected
                _SelectedPatient = (PatientDocument)cbOpenPatients.SelectedValue;
            }
            else if (_lvSearchResult.SelectedItems.Count > 0)
            {
                //A patient/patient appointment is selected
                long patientID = Convert.ToInt64(_lvSearchResult.SelectedItems[0].Tag);

                IPatientManagementService _service = ServiceManager.GetService<IPatientManagementService>();

                // The row Tag holds the raw PatientID column value from FillSearchResultGrid,
                // converted above to long before this lookup. With neither a combo patient nor a
                // row selected, _SelectedPatient keeps its previous value.
                _SelectedPatient = new PatientDocument(_service.GetPatientByID(patientID, this));
            }

            _OkIsClicked = true;

            base.OnOkButtonClick(e);
            // The result is set and the dialog closed here, after the base handler runs, so a
            // double-click in the list ends the dialog the same way the OK button does.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeUI()
        {
            // Fills the combo first, so the validation it triggers sees the initial selection
            // before any events are wired.
            PopulateOpenPatientsCombo();

            HookDialogControlEvents(true);

            _tbFilterTitel.Focus();
        }

        private void PopulateOpenPatientsCombo()
        {
            // Detaching the old binding first lets the new item list bind cleanly.
            cbOpenPatients.DataSource = null;

            PatientDocument selectedPatient = ImportService.GetSelectedPatientDocument();
            List<PatientDocument> openPatients = ImportService.GetAllopenPatients();

            List<ComboBoxItem> lstComboBoxItems = new List<ComboBoxItem>();

            // The placeholder has a null Tag, so choosing it means no open patient.
            lstComboBoxItems.Add(new ComboBoxItem(string.Empty, null));

            foreach (PatientDocument patient in ImportService.GetAllopenPatients())
            {
                lstComboBoxItems.Add(new ComboBoxItem(patient.SelectedPatient.ToString(), patient));
            }

            cbOpenPatients.DataSource = lstComboBoxItems;
            cbOpenPatients.DisplayMember = "Text";
            cbOpenPatients.ValueMember = "Tag";

            // Example: with three open patients and the preselected one at list index 2, the combo
            // shows index 3. A preselected patient missing from the list gives IndexOf -1, which
            // lands on the placeholder at index 0.
            if (openPatients.Count > 0)
            {
                if (selectedPatient != null)
                {
                    int indexSelectedPatient = openPatients.IndexOf(selectedPatient);

                    if (indexSelectedPatient < cbOpenPatients.Items.Count)
                    {
                        cbOpenPatients.SelectedIndex = indexSelectedPatient + 1; //Element 0 of the combobox is an empty element
                    }
                }
                else
                {
                    cbOpenPatients.SelectedIndex = 0;
                }
            }
            else
            {
                // With no open patients the combo is unusable, and PatientSelectionDialog_Load
                // moves focus to the search box instead.
                cbOpenPatients.Enabled = false;
            }

            // Sets the OK button state for the initial combo selection, since no handler has run
            // yet.
            ValidatePatientSelected();
        }

        private void OnDialogControlModified(Control control)
        {

        }

        private void HookDialogControlEvents(bool hook)
        {
            
        }

        private void _lvSearchResult_ColumnCompare(object sender, ColumnCompareEventArgs e)
        {
            switch (e.Column)
            {
                // Column 3 is the fourth column, the birth date column.
                case 3: // BirthDate
                    //implement custom comparisons:
                    // example date format: 02.04.2009
                    string sStrA = e.StrA;
                    string sStrB = e.StrB;
                    //do not reverse the comparision of A and B
                    if (sStrA.StartsWith("+"))
                    {
                        // TrimStart removes every leading '+', so "++02.04.2009" also becomes a
                        // plain date.
                        sStrA = sStrA.TrimStart(new[] { '+' } );
                    }
                    if (sStrB.StartsWith("+"))
                    {
                        sStrB = sStrB.TrimStart(new[] { '+' });
                    }
                    // Values must be exactly ten characters. An empty birth date, which
                    // FillSearchResultGrid writes for DBNull, fails this check and throws.
                    if (string.IsNullOrEmpty(sStrA) || sStrA.Length != 10)
                    {
                        throw new ApplicationException("invalid length for StrA");
                    }
                    if (string.IsNullOrEmpty(sStrB) || sStrB.Length != 10)
                    {
                        throw new ApplicationException("invalid length for StrB");
                    }
                    // convert the date to a comparable format
                    sStrA = sStrA.Substring(6, 4) + sStrA.Substring(3, 2) + sStrA.Substring(0, 2);
                    // Reorders dd.MM.yyyy into yyyyMMdd so that string order matches date order,
                    // for example "02.04.2009" becomes "20090402".
                    sStrB = sStrB.Substring(6, 4) + sStrB.Substring(3, 2) + sStrB.Substring(0, 2);

                    e.Result = string.Compare(sStrA, sStrB, e.IgnoreCase, e.Culture);
                    break;
                // Any column other than 3 throws.
                default:
                    // do not run any custom sorting for the remaining columns
                    throw new ApplicationException("column not supported for custom comparison");
            }
        }

        private void _lvSearchResult_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
        }

        private void _lvSearchResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click on an existing selection accepts; it runs the same path as
            // OK.
            if (e.Button == MouseButtons.Left && _lvSearchResult.SelectedItems.Count > 0)
            {
                OnOkButtonClick(new CancelEventArgs());
            }
        }

        private void _lvSearchResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_lvSearchResult.SelectedItems.Count > 0)
            {
                // Resetting the combo to the placeholder keeps the two sources exclusive. Its own
                // handler does not clear the list at index 0, so the selected row survives.
                cbOpenPatients.SelectedIndex = 0;
            }

            SetLabelColors();

            ValidatePatientSelected();
        }

        private void _pbClear_Click(object sender, EventArgs e)
        {
            // Also re-enables the filter box, which nothing in this class disables.
            _tbFilterTitel.Text = string.Empty;
            _tbFilterTitel.Enabled = true;

            _lvSearchResult.Items.Clear();

            SetLabelColors();

            ValidatePatientSelected();
        }

        private void _pbSearch_Click(object sender, EventArgs e)
        {
            IPatientManagementService _service = ServiceManager.GetService<IPatientManagementService>();

            // The service result is a map from message keys to DataSets, which
            // RefreshSearchResults interprets.
            RefreshSearchResults(_service.FindPatientsForAppointment(_tbFilterTitel.Text));

            // Restores the normal cursor once the search and any message box have finished.
            Cursor = Cursors.Default;
        }

        private void _tbFilterTitel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The handler ignores its sender and args, so passing null here is enough.
                _pbSearch_Click(null, null);
            }
        }

        private void _tbFilterTitel_TextChanged(object sender, EventArgs e)
        {
            SetLabelColors();

            ValidatePatientSelected();
        }

        private void cbOpenPatients_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOpenPatients.SelectedIndex > 0)
            {
                // Picking a real open patient drops all search rows so that only one source stays
                // selected.
                _lvSearchResult.Items.Clear();
            }

            SetLabelColors();

            ValidatePatientSelected();
        }

        private void FillSearchResultGrid(DataSet ds)
        {
            try
            {
                _lvSearchResult.BeginUpdate();
                _lvSearchResult.Items.Clear();

                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    // This return still runs the finally block, but skips the column auto-size
                    // after it, so auto-sizing only happens when rows were added.
                    return;
                }

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The values follow the eight column headers in order: number, name, first
                        // name, birth date, street, zip, city, phone.
                        ListViewItem item = new ListViewItem(new[]
                                                                 {
                                                                     dr["PatientNumber"].ToString(),
                                                                     dr["Name"].ToString(), 
                                                                     dr["FirstName"].ToString(), 
                                                                     dr["BirthDate"] != DBNull.Value
                                                                         ? ConvertUtil.FormatDateWithDots(
                                                                             dr["BirthDate"].ToString())
                                                                         : string.Empty, dr["Street"].ToString(),
                                                                     dr["ZipCode"].ToString(),
                                                                     dr["City"].ToString(),
                                                                     dr["TelephonePrivate"].ToString(), null
                                                                 });
                        item.Tag = dr["PatientID"];
                        try
                        {
                            int value = 0;
                            // A non-zero Color value tints the whole row as a 32-bit ARGB colour.
                            // Any exception while colouring is swallowed, so the row is still
                            // added without a colour.
                            if ((int.TryParse(dr["Color"].ToString(), out value) && value != 0))
                            {
                                var color = System.Drawing.Color.FromArgb((int)dr["Color"]);
                                item.BackColor = color;
                                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                                {
                                    sub.BackColor = color;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        _lvSearchResult.Items.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure while filling is rethrown wrapped, and the finally block still
                // ends the update.
                throw new ApplicationException("ToDo", ex);
            }
            finally
            {
                _lvSearchResult.EndUpdate();
            }
            _lvSearchResult.AutoSizeColumnWidth(_lvSearchResult.Columns.Count - 1);
        }

        private bool RefreshSearchResults(IDictionary<string, DataSet> result)
        {
            DataSet data = null;

            //Fail if there was an error
            foreach (var key in result.Keys)
            {
                data = result[key];
                // A non-empty key whose DataSet is null is treated as an error, and the key itself
                // is shown as the message. Otherwise data ends up holding the value of the last
                // key visited.
                if (key != string.Empty && data == null)
                {
                    MessageDialog.ShowError(AppRuntime.MainWindow, key);

                    return false;
                }
            }

            //Display the results
            if (data != null && data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
            {
                // Tables[0].DataSet is the same DataSet that data refers to.
                FillSearchResultGrid(data.Tables[0].DataSet);
                _lSearchResults.Text = string.Format(
                    SR.NewImport_ResultsMessage, _tbFilterTitel.Text,
                    data.Tables[0].Rows.Count.ToString());

                return true;
            }
            else
            {
                // Clears the grid before the "no results" message, so stale rows from an earlier
                // search disappear.
                FillSearchResultGrid(null);
                MessageDialog.Show(AppRuntime.MainWindow,
                                   string.Format(SR.NewImport_NoResultsMessage, _tbFilterTitel.Text));
                _lSearchResults.Text = string.Empty;

                return false;
            }
        }

        private void SetLabelColors()
        {
            // Both labels turn red only when nothing at all is chosen or typed, as a hint to pick
            // a source; the designer starts them red.
            if (cbOpenPatients.SelectedIndex == 0 && _tbFilterTitel.Text == string.Empty && _lvSearchResult.SelectedItems.Count == 0)
            {
                _ulTermin.Appearance.ForeColor = System.Drawing.Color.Red;
                lblOpenPatients.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                _ulTermin.Appearance.ForeColor = System.Drawing.Color.Black;
                lblOpenPatients.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ValidatePatientSelected()
        {
            // Uses the same two conditions that OnOkButtonClick uses to pick the patient.
            if (cbOpenPatients.SelectedIndex > 0 || _lvSearchResult.SelectedItems.Count > 0)
            {
                _acceptBtn.Enabled = true;
            }
            else
            {
                _acceptBtn.Enabled = false;
            }
        }

        private void _tbFilterTitel_Enter(object sender, EventArgs e)
        {
            // Without an accept button, Return in the filter box runs the search through the
            // KeyDown handler instead of closing the dialog.
            this.AcceptButton = null;
        }

        private void _tbFilterTitel_Leave(object sender, EventArgs e)
        {
            // Restores OK as the accept button once focus leaves the filter box.
            this.AcceptButton = OkBtn;
        }

        private void PatientSelectionDialog_Load(object sender, EventArgs e)
        {
            // The combo is disabled only when there are no open patients, so in that case the
            // search box is the useful starting point.
            if (!cbOpenPatients.Enabled)
            {
                _tbFilterTitel.Focus();
            }
        }

        #region Windows Form Designer code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Runs before the components are disposed, while the controls still exist.
                HookDialogControlEvents(false);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientSelectionDialog));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._gbPatientSearch = new System.Windows.Forms.GroupBox();
            this._lvSearchResult = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chPatientNumber = new System.Windows.Forms.ColumnHeader();
            this._chName = new System.Windows.Forms.ColumnHeader();
            this._chVorname = new System.Windows.Forms.ColumnHeader();
            this._chBirthDate = new System.Windows.Forms.ColumnHeader();
            this._chStreet = new System.Windows.Forms.ColumnHeader();
            this._chZipCode = new System.Windows.Forms.ColumnHeader();
            this._chCity = new System.Windows.Forms.ColumnHeader();
            this._chPhone = new System.Windows.Forms.ColumnHeader();
            this._gbCommon = new System.Windows.Forms.GroupBox();
            this.pnlAppointment = new System.Windows.Forms.Panel();
            this.pnlSearchPatient = new System.Windows.Forms.Panel();
            this._pbClear = new System.Windows.Forms.PictureBox();
            this._ulTermin = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._pbSearch = new System.Windows.Forms.PictureBox();
            this._tbFilterTitel = new System.Windows.Forms.TextBox();
            this.pnlOpenPatients = new System.Windows.Forms.Panel();
            this.lblOpenPatients = new Infragistics.Win.Misc.UltraLabel();
            this.cbOpenPatients = new System.Windows.Forms.ComboBox();
            this._lSearchResults = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this._gbPatientSearch.SuspendLayout();
            this._gbCommon.SuspendLayout();
            this.pnlAppointment.SuspendLayout();
            this.pnlSearchPatient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbSearch)).BeginInit();
            this.pnlOpenPatients.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this._gbCommon);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this._gbPatientSearch);
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // _gbPatientSearch
            // 
            this._gbPatientSearch.Controls.Add(this._lvSearchResult);
            resources.ApplyResources(this._gbPatientSearch, "_gbPatientSearch");
            this._gbPatientSearch.Name = "_gbPatientSearch";
            this._gbPatientSearch.TabStop = false;
            // 
            // _lvSearchResult
            // 
            this._lvSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chPatientNumber,
            this._chName,
            this._chVorname,
            this._chBirthDate,
            this._chStreet,
            this._chZipCode,
            this._chCity,
            this._chPhone});
            resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
            this._lvSearchResult.FullRowSelect = true;
            this._lvSearchResult.GridLines = true;
            this._lvSearchResult.HideSelection = false;
            this._lvSearchResult.MultiSelect = false;
            this._lvSearchResult.Name = "_lvSearchResult";
            this._lvSearchResult.TooltipEnabled = false;
            this._lvSearchResult.UseCompatibleStateImageBehavior = false;
            this._lvSearchResult.View = System.Windows.Forms.View.Details;
            this._lvSearchResult.ColumnCompare += new Dorrezo.Evlerio.Client.UI.ColumnCompareEventHandler(this._lvSearchResult_ColumnCompare);
            this._lvSearchResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this._lvSearchResult_ColumnWidthChanged);
            this._lvSearchResult.SelectedIndexChanged += new System.EventHandler(this._lvSearchResult_SelectedIndexChanged);
            this._lvSearchResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._lvSearchResult_MouseDoubleClick);
            // 
            // _chPatientNumber
            // 
            resources.ApplyResources(this._chPatientNumber, "_chPatientNumber");
            // 
            // _chName
            // 
            resources.ApplyResources(this._chName, "_chName");
            // 
            // _chVorname
            // 
            resources.ApplyResources(this._chVorname, "_chVorname");
            // 
            // _chBirthDate
            // 
            resources.ApplyResources(this._chBirthDate, "_chBirthDate");
            // 
            // _chStreet
            // 
            resources.ApplyResources(this._chStreet, "_chStreet");
            // 
            // _chZipCode
            // 
            resources.ApplyResources(this._chZipCode, "_chZipCode");
            // 
            // _chCity
            // 
            resources.ApplyResources(this._chCity, "_chCity");
            // 
            // _chPhone
            // 
            resources.ApplyResources(this._chPhone, "_chPhone");
            // 
            // _gbCommon
            // 
            this._gbCommon.Controls.Add(this.pnlAppointment);
            resources.ApplyResources(this._gbCommon, "_gbCommon");
            this._gbCommon.Name = "_gbCommon";
            this._gbCommon.TabStop = false;
            // 
            // pnlAppointment
            // 
            this.pnlAppointment.Controls.Add(this.pnlSearchPatient);
            this.pnlAppointment.Controls.Add(this.pnlOpenPatients);
            this.pnlAppointment.Controls.Add(this._lSearchResults);
            resources.ApplyResources(this.pnlAppointment, "pnlAppointment");
            this.pnlAppointment.Name = "pnlAppointment";
            // 
            // pnlSearchPatient
            // 
            this.pnlSearchPatient.Controls.Add(this._pbClear);
            this.pnlSearchPatient.Controls.Add(this._ulTermin);
            this.pnlSearchPatient.Controls.Add(this.ultraTabControl1);
            this.pnlSearchPatient.Controls.Add(this._pbSearch);
            this.pnlSearchPatient.Controls.Add(this._tbFilterTitel);
            resources.ApplyResources(this.pnlSearchPatient, "pnlSearchPatient");
            this.pnlSearchPatient.Name = "pnlSearchPatient";
            // 
            // _pbClear
            // 
            this._pbClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbClear.Image = global::SOLVORO.Evlerio.Module.MediaImport.SR.Abbrechen2_16;
            resources.ApplyResources(this._pbClear, "_pbClear");
            this._pbClear.Name = "_pbClear";
            this._pbClear.TabStop = false;
            this._pbClear.Click += new System.EventHandler(this._pbClear_Click);
            // 
            // _ulTermin
            // 
            appearance2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "";
            this._ulTermin.Appearance = appearance2;
            resources.ApplyResources(this._ulTermin, "_ulTermin");
            this._ulTermin.BackColorInternal = System.Drawing.Color.Transparent;
            this._ulTermin.Name = "_ulTermin";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2});
            // 
            // ultraTab2
            // 
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // _pbSearch
            // 
            this._pbSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbSearch.Image = global::SOLVORO.Evlerio.Module.MediaImport.SR.Suchen_16_neu;
            resources.ApplyResources(this._pbSearch, "_pbSearch");
            this._pbSearch.Name = "_pbSearch";
            this._pbSearch.TabStop = false;
            this._pbSearch.Click += new System.EventHandler(this._pbSearch_Click);
            // 
            // _tbFilterTitel
            // 
            this._tbFilterTitel.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this._tbFilterTitel, "_tbFilterTitel");
            this._tbFilterTitel.Name = "_tbFilterTitel";
            this._tbFilterTitel.TextChanged += new System.EventHandler(this._tbFilterTitel_TextChanged);
            this._tbFilterTitel.Enter += new System.EventHandler(this._tbFilterTitel_Enter);
            this._tbFilterTitel.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tbFilterTitel_KeyDown);
            this._tbFilterTitel.Leave += new System.EventHandler(this._tbFilterTitel_Leave);
            // 
            // pnlOpenPatients
            // 
            this.pnlOpenPatients.Controls.Add(this.lblOpenPatients);
            this.pnlOpenPatients.Controls.Add(this.cbOpenPatients);
            resources.ApplyResources(this.pnlOpenPatients, "pnlOpenPatients");
            this.pnlOpenPatients.Name = "pnlOpenPatients";
            // 
            // lblOpenPatients
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "|FontData";
            this.lblOpenPatients.Appearance = appearance1;
            resources.ApplyResources(this.lblOpenPatients, "lblOpenPatients");
            this.lblOpenPatients.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblOpenPatients.Name = "lblOpenPatients";
            // 
            // cbOpenPatients
            // 
            this.cbOpenPatients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpenPatients.FormattingEnabled = true;
            resources.ApplyResources(this.cbOpenPatients, "cbOpenPatients");
            this.cbOpenPatients.Name = "cbOpenPatients";
            this.cbOpenPatients.SelectedIndexChanged += new System.EventHandler(this.cbOpenPatients_SelectedIndexChanged);
            // 
            // _lSearchResults
            // 
            resources.ApplyResources(this._lSearchResults, "_lSearchResults");
            this._lSearchResults.Name = "_lSearchResults";
            // 
            // PatientSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatientSelectionDialog";
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.PatientSelectionDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this._gbPatientSearch.ResumeLayout(false);
            this._gbCommon.ResumeLayout(false);
            this.pnlAppointment.ResumeLayout(false);
            this.pnlAppointment.PerformLayout();
            this.pnlSearchPatient.ResumeLayout(false);
            this.pnlSearchPatient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbSearch)).EndInit();
            this.pnlOpenPatients.ResumeLayout(false);
            this.pnlOpenPatients.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Assigned in the constructor before InitializeComponent, and then only enabled or
        /// disabled by ValidatePatientSelected.
        /// </summary>
        private Button _acceptBtn;
        private bool _OkIsClicked;
        private SearchParameter[] _SearchParameter;
        private PatientDocument _SelectedPatient;
        private GroupBox _gbCommon;
        private Panel pnlAppointment;
        private Label _lSearchResults;
        private Panel pnlSearchPatient;
        private PictureBox _pbClear;
        private Infragistics.Win.Misc.UltraLabel _ulTermin;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private GroupBox _gbPatientSearch;
        private SortedListView _lvSearchResult;
        private ColumnHeader _chPatientNumber;
        private ColumnHeader _chName;
        private ColumnHeader _chVorname;
        private ColumnHeader _chBirthDate;
        private ColumnHeader _chStreet;
        private ColumnHeader _chZipCode;
        private ColumnHeader _chCity;
        private ColumnHeader _chPhone;
        private PictureBox _pbSearch;
        private TextBox _tbFilterTitel;
        private Panel pnlOpenPatients;
        private Infragistics.Win.Misc.UltraLabel lblOpenPatients;
        private ComboBox cbOpenPatients;
    }
}
