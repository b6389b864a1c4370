/*
 * Lets the user search for a patient, pick one for the lab order held by the document, and then
 * sets the order's care provider and schein. Searching is a round trip: the search button or Enter
 * calls _Document.PerformPatientSearch with this control as sender, and the document's
 * PatientSearchCompleted event comes back to OnSearchFinished, which fills the result list.
 * Choosing a row, whether by hand or automatically, goes through SelectPatientFromRow, which
 * writes the patient to the order and then rebuilds the patient text, the schein list and the
 * care-provider selection. _Document is only set in MoreInitialization, so that must run before
 * any handler or helper here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Lab
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [System.ComponentModel.ToolboxItem(false)]
    public partial class OrderPatientSelectionUC : BaseLabControl
    {
        #region Attributes

        /// <summary>
        /// Changes only through the ResultCounter setter; AfterSearchCompleted writes the counter
        /// label straight from the list count.
        /// </summary>
        private int _ResultCounter;
        private readonly LabHelper _Helper = LabHelper.GetInstance();
        private readonly IScheinManagementService _ScheinMngmtService =
            ServiceManager.GetService<IScheinManagementService>();
        private readonly IUserManagementService _UserMngmtService =
            ServiceManager.GetService<IUserManagementService>();

        /// <summary>
        /// Null until MoreInitialization casts Document, yet nearly every method dereferences it
        /// without a check.
        /// </summary>
        private LabJournalDocument _Document;
        /// <summary>
        /// Id of the patient taken over into the order, or null when no patient is selected; it
        /// comes from the order at initialization and later from a result row.
        /// </summary>
        private long? _PatientID;
        /// <summary>
        /// Replaced by a new instance on every ShowSelectedPatient call; the old one is
        /// unsubscribed and disposed first, so the panel only ever hosts the current instance.
        /// </summary>
        private CareProviderSelection _cbCareProviderSelection;

        #endregion

        #region Properties

        /// <summary>
        /// Setting the value also rewrites the counter label through the
        /// SR.PatientSearchCounterText format, with the number as its only argument.
        /// </summary>
        public int ResultCounter
        {
            get => _ResultCounter;
            set
            {
                _ResultCounter = value;
                _ulSearchResultCounter.Text = string.Format(SR.PatientSearchCounterText, _ResultCounter);
            }
        }

        #endregion

        #region Constructors

        public OrderPatientSelectionUC()
        {
            // The images are assigned after InitializeComponent because the picture boxes do not
            // exist before it runs.
            InitializeComponent();
            _pbPerformSearch.Image = SR.Suchen_16;
            _pbClearSearch.Image = SR.Abbrechen2_16;
            _pbClearSelection.Image = SR.Abbrechen2_16;
            // The schein combobox and its label start hidden.
            _cbScheine.Visible = false;
            _ulOpenScheine.Visible = false;
        }

        #endregion

        #region Methods

        internal override void MoreInitialization()
        {
            // Order matters: the document is cast first, the selected patient is shown, and only
            // then is the search event subscribed. Showing the patient also clears the order's
            // schein through FillCbxScheine, and it may write a default care provider to the
            // order.
            base.MoreInitialization();
            _Document = Document as LabJournalDocument;
            if (_Document.Order.Patient != null)
            {
                _PatientID = _Document.Order.Patient.PatientID;
            }

            ShowSelectedPatient(_Document.Order.Patient);
            RegisterEvents();
            SetColumnWidthOfListView();
        }

        public void EnableDisableControls()
        {
            // The base overload is called first, and the three lines after it override it for
            // these controls. The selected-patient box always stays read-only, and clearing is
            // only offered while a patient is shown. The care-provider instance must already
            // exist, as FillCbxCareProvider creates it.
            EnableDisableControls(true);
            _tbSelectedPatient.Enabled = false;
            _pbClearSelection.Enabled = _tbSelectedPatient.Text != string.Empty;
            _cbCareProviderSelection.Enabled = IsCareProviderEnabled();
        }

        public void FocusPatientSearch()
        {
            _tbPatientSearchParam.Focus();
        }

        internal override void RegisterEvents()
        {
            // Paired with DeRegisterEvents; OnSearchFinished ignores raises whose sender is not
            // this control.
            _Document.PatientSearchCompleted += OnSearchFinished;
        }

        internal override void DeRegisterEvents()
        {
            _Document.PatientSearchCompleted -= OnSearchFinished;
        }

        private bool IsCareProviderEnabled()
        {
            // All three conditions must hold. With no patient shown, or with a care-provider list
            // of one item or fewer, the selection stays disabled whatever _Helper.IsAccountable
            // returns.
            return _tbSelectedPatient.Text != string.Empty && _cbCareProviderSelection.Items.Count > 1 &&
                   _Helper.IsAccountable(_Document.Order, this);
        }

        private void ShowSelectedPatient(Patient pPatient)
        {
            var patient = string.Empty;
            if (pPatient != null)
            {
                // Produces "Name, FirstName BirthDate", and an empty string when there is no
                // patient, so callers can test the text box for emptiness.
                patient = string.Format("{0}, {1} {2}", pPatient.Name, pPatient.FirstName, pPatient.FormattedBirthDate);
            }

            _tbSelectedPatient.Text = patient;
            // The schein list is cleared before the care-provider selection is rebuilt, so a
            // patient change always drops the order's schein reference.
            FillCbxScheine();
            FillCbxCareProvider();
        }

        private void FillListView(DataRowCollection pSearchResults)
        {
            // BeginUpdate/EndUpdate bracket the rebuild so the list redraws once rather than for
            // each added row.
            _lvSearchResults.BeginUpdate();
            _lvSearchResults.Items.Clear();

            foreach (DataRow row in pSearchResults)
            {
                // The eight slots follow the designer column order (number, name, first name,
                // birth date, street, zip code, city, phone); slots 4 to 7 are filled below.
                var item = new[]
                {
                    row["PatientNumber"].ToString(),
                    row["Name"].ToString(),
                    row["FirstName"].ToString(),
                    row["BirthDate"] != DBNull.Value
                        ? Dorrezo.Common.Util.ConvertUtil.FormatDateWithDots(row["BirthDate"].ToString())
                        : string.Empty,
                    null,
                    null,
                    null,
                    null
                };

                var hausnummer = row["Hausnummer"].ToString();
                // The house number is appended with a space only when present, so a street
                // "Hauptstr" with house number "12" becomes "Hauptstr 12", and with no house
                // number stays "Hauptstr".
                item[4] = row["Street"].ToString() + (!string.IsNullOrEmpty(hausnummer) ? " " + hausnummer : string.Empty);
                item[5] = row["ZipCode"].ToString();
                item[6] = row["City"].ToString();
                item[7] = row["TelephonePrivate"].ToString();

                var newRow = new ListViewItem(item);
                // The source DataRow rides on the item so that a later selection can read
                // PatientID from it.
                newRow.Tag = row;

                try
                {
                    var lPatientColor = 0;
                    // A colour of 0 or a value that does not parse as int leaves the row in
                    // default colours; any exception thrown during the conversion is swallowed
                    // with the same result.
                    if (int.TryParse(row["Color"].ToString(), out lPatientColor) &&
                        lPatientColor != 0)
                    {
                        var lConvertedColor = Color.FromArgb((int) row["Color"]);
                        newRow.BackColor = lConvertedColor;

                        // Each subitem gets the same colour as its item, so the whole row is
                        // painted.
                        foreach (ListViewItem.ListViewSubItem lSubItem in newRow.SubItems)
                        {
                            lSubItem.BackColor = lConvertedColor;
                        }
                    }
                }
                catch (Exception)
                {
                }

                _lvSearchResults.Items.Add(newRow);
            }

            // Column widths are reset to equal integer shares, e.g. a width of 710 across 8
            // columns gives each column 88.
            SetColumnWidthOfListView();
            _lvSearchResults.SortColumns(_chName.Index, _chSurname.Index, true);
            _lvSearchResults.EndUpdate();

            _lvSearchResults.Refresh();
            // Selecting the first item programmatically raises ItemSelectionChanged, so any
            // non-empty result immediately takes its first patient over into the order.
            if (_lvSearchResults.Items.Count != 0)
            {
                _lvSearchResults.Items[0].Selected = true;
            }
        }

        private void AfterSearchCompleted()
        {
            // The label shows the number of rows in the list rather than ResultCounter.
            var count = _lvSearchResults.Items == null ? 0 : _lvSearchResults.Items.Count;
            _ulSearchResultCounter.Text = string.Format(SR.PatientSearchCounterText, count);
        }

        /// <summary>
        ///     Befüllt die notwendigen Daten zum Behandler
        /// </summary>
        private void FillCbxCareProvider()
        {
            // Unsubscribes and disposes the previous instance before a new one is built.
            RemoveCurrentCareProviderSelection();

            if (_Document.Order.Patient != null)
            {
                _cbCareProviderSelection = new CareProviderSelection(_Document.Order.Patient.PatientID,
                    _Document.CostCenterContext);
                AddCurrentCareProviderSelection();

                // A care provider already stored on the order is kept with its LANR. Otherwise the
                // service's default for the patient is shown and written to the order, using only
                // the first string of its value.
                if (_Document.Order.CareProviderID != 0)
                {
                    _cbCareProviderSelection.SetSelectedCareProvider(new KeyValuePair<long, string[]>(
                        _Document.Order.CareProviderID,
                        new[] {_Document.Order.LANR}));
                }
                else
                {
                    var lCareProviderNumberValue =
                        _UserMngmtService.GetCareProviderNumberSelectionValue(_Document.Order.Patient.PatientID);
                    _cbCareProviderSelection.SetSelectedCareProvider(lCareProviderNumberValue);
                    _Document.SetCareProvider4Order(lCareProviderNumberValue.Key, lCareProviderNumberValue.Value[0]);
                }
            }
            else
            {
                // Without a patient, an empty selection is still hosted so that
                // _cbCareProviderSelection is never null afterwards.
                _cbCareProviderSelection = new CareProviderSelection();
                AddCurrentCareProviderSelection();
            }

            _cbCareProviderSelection.Enabled = IsCareProviderEnabled();
        }

        private void RemoveCurrentCareProviderSelection()
        {
            if (_cbCareProviderSelection != null)
            {
                _cbCareProviderSelection.CareProviderChanged -= CbCareProvider_CareProviderChanged;
                _cbCareProviderSelection.Dispose();
                _cbCareProviderSelection = null;
            }
        }

        private void AddCurrentCareProviderSelection()
        {
            if (_cbCareProviderSelection != null)
            {
                // Matched to the panel width and stretched horizontally; the panel is cleared
                // first so it holds only this one control.
                _cbCareProviderSelection.Width = _pnlCareProviderSelection.Width;
                _cbCareProviderSelection.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                _pnlCareProviderSelection.Controls.Clear();
                _pnlCareProviderSelection.Controls.Add(_cbCareProviderSelection);
                // Subscribed here and unsubscribed in RemoveCurrentCareProviderSelection, so
                // handlers never pile up across rebuilds.
                _cbCareProviderSelection.CareProviderChanged += CbCareProvider_CareProviderChanged;
            }
        }

        /// <summary>
        ///     Leert die Combobox mit Scheinen und entfernt die Scheinreferenz im aktuellen Labauftrag.
        /// </summary>
        private void FillCbxScheine()
        {
            // Only clears the combobox and sets the order's schein to null.
            _cbScheine.Items.Clear();
            _Document.SetSchein4Order(null);
        }

        /// <summary>
        ///     Prueft, ob sich vorhandene Scheine für den ausgewählten Patienten
        ///     im Quartal befinden.
        ///     1. null: wenn kein Schein im aktuellen Quartal, wird eine
        ///     Neuanlage angeboten
        ///     2. 1: wenn ein Schein im aktuellen Quartal vorhanden, wird dieser
        ///     geliefert
        ///     3. n: gibt es mehrere Scheine im aktuellen Quartal, wird eine
        ///     Auswahlliste angeboten
        /// </summary>
        /// <param name="existingScheinWasDeleted">War der alte Schein gelöscht und wird ein neuer angefordert</param>
        private void FillCbxScheineWithExistingData(bool existingScheinWasDeleted)
        {
            // Branches on the count: none offers a new schein, one is taken if valid, and several
            // fill the combobox.
            var scheine = _Helper.GetScheineForPatient(_Document.Order.Patient.PatientID, Parent);
            var scheinCount = scheine.Count;

            switch (scheinCount)
            {
                case 0:
                    CreateNewSchein(existingScheinWasDeleted);
                    break;

                case 1:
                    var scheinToSet = scheine[0];
                    if (_Document.Order.Schein != null)
                    {
                        // DateTime.MinValue is treated as "no order date", so today's date is used
                        // in its place.
                        var orderDate = _Document.Order.OrderDate != DateTime.MinValue
                            ? _Document.Order.OrderDate
                            : DateTime.Today;

                        // The single schein is kept only when its FK4101 quarter contains the
                        // order date; otherwise a new one is offered.
                        if (_Helper.CheckQuarterContainsDate(scheinToSet.FK4101, orderDate))
                        {
                            SetOnlySchein(scheine[0]);
                            SetScheinReference();
                        }
                        else
                        {
                            CreateNewSchein(existingScheinWasDeleted);
                        }
                    }
                    else
                    {
                        SetOnlySchein(scheine[0]);
                        SetScheinReference();
                    }

                    break;

                default:
                    // mehrere Scheine gefunden
                    foreach (var schein in scheine)
                    {
                        _cbScheine.Items.Add(new ValueListItem(schein, _Helper.GetDisplayTextForSchein(schein)));
                    }

                    // With several scheine the first entry is preselected and written to the order
                    // at once; the user can change it through SelectionChangeCommitted.
                    _cbScheine.SelectedItem = _cbScheine.Items[0];
                    SetScheinReference();
                    break;
            }
        }

        private void SetOnlySchein(Schein schein)
        {
            var valueListItem = new ValueListItem(schein, _Helper.GetDisplayTextForSchein(schein));

            _cbScheine.Items.Add(valueListItem);
            _cbScheine.SelectedItem = valueListItem;
        }

        private void CreateNewSchein(bool existingScheinWasDeleted)
        {
            var message = existingScheinWasDeleted
                ? SR.LabJournal_ScheinDeletedCreateNew
                : SR.LabJournal_NoValidScheinForNew;

            // Answering No keeps the order's old schein in the list if it was deleted, and
            // otherwise clears the patient selection entirely.
            if (MessageDialog.YesNo(this, message) == DialogResult.No)
            {
                if (existingScheinWasDeleted)
                {
                    SetOnlySchein(_Document.Order.Schein);
                }
                else
                {
                    ClearPatientSelection();
                }

                return;
            }

            // After the form closes with OK, the scheine valid at the order date are read again
            // and the first is taken; any other outcome clears the patient.
            var formSchein = _ScheinMngmtService.CreateNewScheinForm(_Document.Order.Patient,
                string.Format(SR.LabOrderCreateSchein, _Document.Order.Lab.Name), DateTime.MinValue,
                Parent, false);

            if (formSchein != null && formSchein.DialogResult == DialogResult.OK)
            {
                var orderDate = _Document.Order.OrderDate != DateTime.MinValue
                    ? _Document.Order.OrderDate
                    : DateTime.Today;

                var scheine = _Helper.GetScheineForPatient(_Document.Order.Patient.PatientID, orderDate, Parent);
                // This indexes scheine[0], so it relies on the lookup returning at least one entry
                // after the form closes with OK.
                SetOnlySchein(scheine[0]);
                SetScheinReference();
            }
            else
            {
                ClearPatientSelection();
            }
        }

        private void SetColumnWidthOfListView()
        {
            foreach (ColumnHeader ch in _lvSearchResults.Columns)
            {
                // Integer division; any remainder of the width is left unused.
                ch.Width = _lvSearchResults.Width / _lvSearchResults.Columns.Count;
            }
        }

        /// <summary>
        ///     Entfernt einen ausgewählten Patienten aus der Auswahl
        /// </summary>
        private void ClearPatientSelection()
        {
            // The id, the order's patient and the display are reset in that order;
            // ShowSelectedPatient(null) also clears the schein and rebuilds an empty care-provider
            // selection.
            _PatientID = null;
            _Document.SetPatient4Order(null);
            ShowSelectedPatient(null);
        }

        /// <summary>
        ///     Setzt die Verbindung zum ausgewählten Patienten im aktuellen Labauftrag
        /// </summary>
        /// <param name="pRow"></param>
        private void SelectPatientFromRow(DataRow pRow)
        {
            // The cast requires the PatientID column to hold a boxed long; the patient shown is
            // read back from the order after SetPatient4Order.
            _PatientID = (long) pRow["PatientID"];
            _Document.SetPatient4Order(_PatientID);
            ShowSelectedPatient(_Document.Order.Patient);
            // Called after ShowSelectedPatient so the text box and the new care-provider instance
            // are already in place.
            EnableDisableControls();
        }

        /// <summary>
        ///     Setzt die Verbindung zum in der Combobox ausgewählten Schein im aktuellen Labauftrag
        /// </summary>
        private void SetScheinReference()
        {
            // Assumes an item is selected; the DataValue is the Schein placed there by
            // SetOnlySchein or the multi-schein branch.
            var schein = (Schein) _cbScheine.SelectedItem.DataValue;
            _Document.SetSchein4Order(schein);
        }

        #endregion

        #region Eventhandler

        private void _pbPerformSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The cursor change ends when the using block is disposed; the results themselves
                // reach the list through OnSearchFinished.
                using (new CursorControl())
                {
                    // Suchergebnisse im Document ablegen, an diesem wird der SuccessEvent aufgerufen
                    _Document.PerformPatientSearch(_tbPatientSearchParam.Text, this);
                }
            }
            catch (Exception ex)
            {
                // On failure the list is emptied and the counter shows 0 before the error is
                // rethrown, wrapped with the search text.
                _lvSearchResults.Items.Clear();
                AfterSearchCompleted();
                throw new ApplicationException(string.Format(SR.PatientSearchExceptionMsg, _tbPatientSearchParam.Text),
                    ex);
            }
        }

        private void OnSearchFinished(object sender, EventArgs pArgs)
        {
            // Handles only searches started by this control, as other users of the same document
            // also raise this event.
            if (sender != this)
            {
                return;
            }

            var dataSet = _Document.PatientSearchResult;
            if (dataSet == null || dataSet.Tables[0] == null)
            {
                throw new ApplicationException(SR.ErrorOccuredInSearch);
            }

            var table = dataSet.Tables[0];
            // Zero rows shows a message, and exactly one row is taken over directly; in every case
            // the list and counter are refreshed afterwards.
            if (table.Rows.Count == 0)
            {
                MessageDialog.Show(this, SR.MsgNoSearchResultFound);
            }
            else if (table.Rows.Count == 1)
            {
                SelectPatientFromRow(table.Rows[0]);
            }

            FillListView(table.Rows);
            AfterSearchCompleted();
        }

        private void _pbClearSelection_Click(object sender, EventArgs e)
        {
            ClearPatientSelection();
        }

        private void _pbClearSearch_Click(object sender, EventArgs e)
        {
            _tbPatientSearchParam.Text = string.Empty;
        }

        private void CbCareProvider_CareProviderChanged(object sender,
            CareProviderSelectionChangedEventArgs e)
        {
            // Keeps the combobox display and the order's care provider in step with the chosen ID
            // and number.
            _cbCareProviderSelection.SetSelectedCareProvider(new KeyValuePair<long, string[]>(
                e.SelectedCareProvider.ID,
                new[] {e.SelectedCareProviderNumber}));
            _Document.SetCareProvider4Order(e.SelectedCareProvider.ID, e.SelectedCareProviderNumber);
        }

        private void _cbScheine_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Commits only when the chosen item carries a value.
            if (_cbScheine.SelectedItem.DataValue != null)
            {
                SetScheinReference();
            }
        }

        private void _lvSearchResults_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Keeps every column at least 20 pixels wide so none can be dragged out of sight.
            if (_lvSearchResults.Columns[e.ColumnIndex].Width < 20)
            {
                _lvSearchResults.Columns[e.ColumnIndex].Width = 20;
            }
        }

        private void _tbPatientSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter with no modifiers triggers the search; the handler ignores its
            // sender and args, so null is passed.
            if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Return)
            {
                _pbPerformSearch_Click(null, null);
            }
        }

        private void _lvSearchResults_ItemSelectionChanged(object sender,
            ListViewItemSelectionChangedEventArgs e)
        {
            // Also fires when an item is deselected; then SelectedItems is empty and nothing
            // changes, and since MultiSelect is off only the first item counts.
            if (_lvSearchResults.SelectedItems != null && _lvSearchResults.SelectedItems.Count > 0)
            {
                var row = (DataRow) _lvSearchResults.SelectedItems[0].Tag;
                SelectPatientFromRow(row);
            }
        }

        #endregion Eventhandler
    }
}
