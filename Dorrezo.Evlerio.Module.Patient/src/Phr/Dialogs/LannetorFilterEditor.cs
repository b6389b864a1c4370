/*
 * Lets the user list, create, edit and delete saved entry filters in a dialog. Filters are loaded
 * from the PHR service into lbFilters. Selecting one copies its settings into the editor panel
 * through BindData. Accepting writes the panel back into the filter object, saves it through the
 * service and reloads the list. The _IsInit flag mutes the change handlers while code fills
 * controls, so only user edits set IsChanged, which drives the accept button and the save prompt
 * in CheckAndSave. Filters, DeletedFilter and FilterListHasChanging expose the outcome to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.Patient.Analyses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	/// <summary>
	/// Dialog zum Filter editieren
	/// </summary>
	public class LannetorFilterEditor : DialogBase
	{
		#region Private fields and initisation

		/// <summary>
		/// Its items carry int DataValues that are matched against EntryFilter.LastXMonth with
		/// Equals, so those values must stay ints.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPhrTimeRange;
		/// <summary>
		/// Filter currently bound to the editor panel, or null when none is. A negative IdFilter
		/// marks a new filter that has not been saved yet.
		/// </summary>
		private EntryFilter _Filter;
		/// <summary>
		/// Only the most recent deletion is kept; each delete overwrites it.
		/// </summary>
		private EntryFilter _DeletedFilter;
		private bool _Changed = false;
		/// <summary>
		/// Result of the last name check in TextBox1_Validating, read by BtnAcceptChanges_Click and
		/// OnOkButtonClick. It keeps its previous value when that check is skipped because _IsInit
		/// is set.
		/// </summary>
		private bool _Savable = true;
		/// <summary>
		/// Set just before the code reselects _Filter itself, so the nested selection event's
		/// CheckAndSave skips its prompt once and clears the flag.
		/// </summary>
		private bool _Selected = false;
		/// <summary>
		/// True only while LbFilters_SelectedIndexChanged runs; it tells BtnAcceptChanges_Click to
		/// leave _IsInit to that handler.
		/// </summary>
		private bool _IndexSelected = false;
		/// <summary>
		/// While true, the change handlers do not set IsChanged. BindData and construction set it
		/// around control filling, and a failed name check also sets it.
		/// </summary>
		private bool _IsInit;

		/// <summary>
		/// Der in diesem Dialog gelöschte Filter.
		/// </summary>
		public EntryFilter DeletedFilter
		{
			get { return _DeletedFilter; }
		}

		/// <summary>
		/// Gibt an, ob die gelöschten bzw. geänderten Filter noch nicht in die Datenbank geschreiben wurden.
		/// </summary>
		public bool FilterListHasChanging { get; private set; }

		/// <summary>
		/// Gibt die Liste der bearbeiteten Filter als <b>Dictionary&lt;lFilterID, <b>EntryFilter</b>&gt;</b> zurück.
		/// </summary>
		public Dictionary<long, EntryFilter> Filters 
		{
			// Returns only saved filters (IdFilter > 0), keyed by id, so a new unsaved filter in
			// the list is left out.
			get
			{
				var filterList = new Dictionary<long, EntryFilter>();
                if (lbFilters.Items != null)
                {
                    foreach (object O in lbFilters.Items)
                    {
                        EntryFilter filter = (EntryFilter)O;
                        if (filter.IdFilter > 0)
                        {
                            filterList.Add(filter.IdFilter, filter);
                        }
                    }
                }
				return filterList;
			}
		}


        /// <summary>
        /// _IsInit is raised around control setup so that filling the combos does not count as a
        /// user change. The editor stays disabled until a filter is selected.
        /// </summary>
        public LannetorFilterEditor()
        {
            // Serverdaten werden geladen 
            _IsInit = true;
            InitializeComponent();
            InitializeUserControls();
            _IsInit = false;
            panelEditor.Enabled = false;
            btnDeleteFilter.Enabled = false;
        }

        private void InitializeUserControls()
        {   
           
            // cbUser holds only this entry; deletion resets the box to it.
            cbUser.Items.Add(SR.LannetorFilterEditor_AllAuthors);
            ActualiseLbUnselectedCategories();
            // Without the user management service there is nothing to fill the accounting modes
            // from, so the box is disabled instead.
            var um = ServiceManager.GetService<IUserManagementService>();
            if(um != null)
            {
                StatisticHelper.FillAbrechnungsArt(um.GetSelectedCostCenter(), cbAccountingMode);
            }
            else
            {
                cbAccountingMode.Enabled = false;
            }
            // GetFilterGroupBy maps these exact strings back to enum values, so this list and that
            // mapping must use the same resources. For example, the visits entry maps to
            // FilterGroupBy.NoEntry.
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_None);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_Visits);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_Weeks);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_Month);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_Quarter);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_EntryTypes);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_Scheine);
            cbGroupBy.Items.Add(SR.LannetorFilterEditor_Users);

            cbOrderBy.Items.Add(SR.LannetorFilterEditor_None);
            cbOrderBy.Items.Add(SR.LannetorFilterEditor_Date);
            cbOrderBy.Items.Add(SR.LannetorFilterEditor_Scheine);
            cbOrderBy.Items.Add(SR.LannetorFilterEditor_EntryTypes);

            // Index 0 stands for all patients; BindData and BtnAcceptChanges_Click both test for
            // index 0.
            cbPatients.Items.Add(SR.LannetorFilterEditor_AllPatients);


            // Passing true leaves FilterListHasChanging false, because loading at start is not a
            // change.
            RefreshFilterList(true);

            OkButtonEnabled = false;
        }


		/// <summary>
		/// Refresh the list of searches defined by the user
		/// </summary>
        private void RefreshFilterList(bool isInitialisation)
        {
            // Any reload after start-up marks the list as changed for the caller. Clearing also
            // drops any unsaved new filter, because only what the service returns is added back.
            FilterListHasChanging = !isInitialisation;
            lbFilters.Items.Clear();
            Dictionary<long, EntryFilter> userFilters;
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                userFilters = service.GetAllFiltersByPatient(-1).Dictionary;
            }
            foreach (EntryFilter filter in userFilters.Values)
            {
                lbFilters.Items.Add(filter);
            }
        }


		/// <summary>
		/// Listet die verfügbaren, nicht gewählten Kategorien auf
		/// </summary>
        private void ActualiseLbUnselectedCategories()
        {
            // Only the unselected list is refilled here; callers that reload must empty
            // lbSelectedCategories themselves, or entry types would appear in both lists.
            lbUnselectedCategories.Items.Clear();
            Dictionary<long, EntryType> entryTypes = null;
            var patRecordService = ServiceManager.GetService<IPatientRecordService>();
            if (patRecordService == null)
            {
                // A missing record service makes construction fail with this exception.
                throw new System.ArgumentNullException("phr Service not found");
            }

            entryTypes = patRecordService.GetAllEntryTypes();

            List<EntryType> listEntryTypes = new List<EntryType>(entryTypes.Values);
            lbUnselectedCategories.Items.AddRange(listEntryTypes.ToArray());
        }


        /// <summary>
        /// Gibt aus, welche Gruppierungsart ausgewählt wurde
        /// </summary>
        private FilterGroupBy GetFilterGroupBy(string groupBy)
        {
            // Compares display strings against the same resources used to fill cbGroupBy. A null
            // or unknown string falls through to FilterGroupBy.None.
            if (groupBy == SR.LannetorFilterEditor_Visits)
                return FilterGroupBy.NoEntry;
            else if (groupBy == SR.LannetorFilterEditor_Weeks)
                return FilterGroupBy.Week;
            else if (groupBy == SR.LannetorFilterEditor_Month)
                return FilterGroupBy.Month;
            else if (groupBy == SR.LannetorFilterEditor_Quarter)
                return FilterGroupBy.Quarter;
            else if (groupBy == SR.LannetorFilterEditor_EntryTypes)
                return FilterGroupBy.EntryType;
            else if (groupBy == SR.LannetorFilterEditor_Scheine)
                return FilterGroupBy.CaseEntry;
            else if (groupBy == SR.LannetorFilterEditor_Users)
                return FilterGroupBy.User;

            return FilterGroupBy.None;
        }

        /// <summary>
        /// Gibt den Name des Typen der Gruppierung als string zurück
        /// </summary>
        private string GetFilterGroupByName(FilterGroupBy groupBy)
        {
            // Inverse of GetFilterGroupBy; None and any unmapped value give the "none" entry, so
            // BindData can always select an existing item.
            switch(groupBy)
            {
                case FilterGroupBy.NoEntry:
                    return SR.LannetorFilterEditor_Visits;

                case FilterGroupBy.Week:
                    return SR.LannetorFilterEditor_Weeks;

                case FilterGroupBy.Month:
                    return SR.LannetorFilterEditor_Month;

                case FilterGroupBy.Quarter:
                    return SR.LannetorFilterEditor_Quarter;

                case FilterGroupBy.EntryType:
                    return SR.LannetorFilterEditor_EntryTypes;

                case FilterGroupBy.CaseEntry:
                    return SR.LannetorFilterEditor_Scheine;

                case FilterGroupBy.User:
                    return SR.LannetorFilterEditor_Users;


                default:
                    return SR.LannetorFilterEditor_None;
            }
        }

        /// <summary>
        /// Gibt das Sortierkriterium in Form eines Enums zurück
        /// </summary>
        private FilterOrderBy GetFilterOrderBy(string orderBy)
        {
            // A null selection (SelectedItem as string) or an unknown string yields
            // FilterOrderBy.None.
            if (orderBy == SR.LannetorFilterEditor_Date)
                return FilterOrderBy.Date;
            else if (orderBy == SR.LannetorFilterEditor_Scheine)
                return FilterOrderBy.CaseEntry;
            else if (orderBy == SR.LannetorFilterEditor_EntryTypes)
                return FilterOrderBy.EntryType;

            return FilterOrderBy.None;
        }

        /// <summary>
        /// Gibt den Namen des Typen des Sortierkriteriums zurück.
        /// </summary>
        private string GetFilterOrderByName(FilterOrderBy orderBy)
        {
            switch(orderBy)
            {
                case FilterOrderBy.Date:
                    return SR.LannetorFilterEditor_Date;

                case FilterOrderBy.CaseEntry:
                    return SR.LannetorFilterEditor_Scheine;

                case FilterOrderBy.EntryType:
                    return SR.LannetorFilterEditor_EntryTypes;

                default:
                    return SR.LannetorFilterEditor_None;
            }
        }


        #endregion

        #region Event Handling

		/// <summary>
		/// Fragt den User was er tun will, wenn ein Filter geändert WURDE ohne AcceptChanges durchzuführen
		/// </summary>
		private void CheckAndSave()
		{
			// When _Selected is set, this call comes from the handler's own reselection; the flag
			// is consumed and nothing is asked.
			if (!_Selected)
			{
				// Since both id cases require a selection, this reduces to: something changed, a
				// filter is bound and lbFilters has a selection.
				if (IsChanged && _Filter != null && ((_Filter.IdFilter > 0 && lbFilters.SelectedItems.Count > 0) || (_Filter.IdFilter <= 0 && lbFilters.SelectedItems.Count > 0)))
				{
					// Speichern?
					if (MessageDialog.YesNo(this, SR.LannetorFilterEditor_SaveChanges, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						// Saving goes through the normal accept path, including name validation,
						// so a rejected name leaves the edits unsaved.
						BtnAcceptChanges_Click(this, EventArgs.Empty);
					}
					else if (_Filter.IdFilter < 0)
					{
						// Declining on a new filter removes it entirely and unbinds it, so the
						// following selection binds the chosen filter.
						lbFilters.Items.Remove(_Filter);
						IsChanged = false;
						_Filter = null;
					}
					else
					{
						// Declining on a saved filter only clears the change flag. Panel edits
						// were never written to _Filter, so the next BindData shows the stored
						// values again.
						_IsInit = false;
						IsChanged = false;
					}
				}
			}
			else
				_Selected = false;
		}

		/// <summary>
		/// EventHandler ruft die Funktion zum Zuweisen der Filter-Eigenschaften auf, um die Maske zu befüllen.
		/// </summary>
		private void LbFilters_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Marks the handler as running so BtnAcceptChanges_Click, if called through
			// CheckAndSave, does not reset _IsInit.
			_IndexSelected = true;

			CheckAndSave();

			if (lbFilters.SelectedItems.Count > 0)
			{
				OkButtonEnabled = true;
				// A saved filter, or none, can be replaced by the new selection. A new filter or
				// an initialising call goes to the else branch.
				if (!_IsInit && (_Filter == null || _Filter.IdFilter > 0)) // IDFilter kleiner 0 => Neuer Filter
				{
					_Filter = (EntryFilter)lbFilters.SelectedItem;
					IsChanged = false;
					btnAcceptChanges.Enabled = true;
					BindData();
					panelEditor.Enabled = true;
					btnDeleteFilter.Enabled = true;
				}
				else
				{
					// While an unsaved new filter is bound, selection snaps back to it. Setting
					// SelectedItem re-enters this handler, which _Selected keeps from prompting
					// again.
					if(lbFilters.SelectedItem != _Filter)
					{
						_Selected = true;
						lbFilters.SelectedItem = _Filter;
					}

					// BtnNewFilter_Click sets _IsInit before selecting its new filter. This reset
					// ends that window, and BtnNewFilter_Click binds the filter itself.
					_IsInit = false;


				}
			}
			else
			{
				panelEditor.Enabled = false;
				btnDeleteFilter.Enabled = false;
			}
			_IndexSelected = false;
		}


		/// <summary>
		/// Wertet Filter-Objekt aus uns setzt die Maske
		/// </summary>
		private void BindData()
		{
			// Muting the change handlers here keeps binding from marking the filter changed.
			_IsInit = true;
			tbFilterName.Text = _Filter.FilterName;
            
            // If no time range item carries the stored value, the combo keeps its previous
            // selection.
            if(_Filter.LastXMonth > -1)
            {
                foreach(Infragistics.Win.ValueListItem item in this.cmbPhrTimeRange.Items)
                {
                    if(item.DataValue.Equals(_Filter.LastXMonth))
                    {
                        cmbPhrTimeRange.SelectedItem = item;
                        break;
                    }
                }
            }

			// All entry types are first moved back to the unselected list. With _IsInit set, this
			// does not flag a change.
			BtnDeselectAllEntryTypes_Click(this, EventArgs.Empty);
			foreach (EntryType aType in _Filter.EntryTypes.Values)
			{
				// The scan runs backwards so that removing an item does not shift the indexes
				// still to be visited.
				for(int i = lbUnselectedCategories.Items.Count; i>0; i--)
				{
					if(aType.IdEntryType == ((EntryType)lbUnselectedCategories.Items[i-1]).IdEntryType)
					{
						EntryType theType = (EntryType)lbUnselectedCategories.Items[i-1];
						lbUnselectedCategories.Items.Remove(theType);
						lbSelectedCategories.Items.Add(theType);
					}
				}
			}

			cbAccountingMode.SelectedValue = _Filter.AccountingMode;

			cbGroupBy.SelectedItem = GetFilterGroupByName(_Filter.GroupBy);

			cbOrderBy.SelectedItem = GetFilterOrderByName(_Filter.OrderBy);

			if (_Filter.IsForAllPatients)
				cbPatients.SelectedIndex = 0;
			else
			{
				// Starts at 1 because index 0 is the all-patients entry. If no patient matches,
				// the previous selection stays.
				for(int i = 1; i<cbPatients.Items.Count; i++)
				{
					Dorrezo.Evlerio.Beo.PatientManagement.Patient pat = (Dorrezo.Evlerio.Beo.PatientManagement.Patient)cbPatients.Items[i];
					if (_Filter.IdPatient == pat.PatientID)
					{
						cbPatients.SelectedItem = pat;
						break;
					}
				}
			}

			_IsInit = false;
		}


		/// <summary>
		/// Überprüft, ob ein Filtername schon existiert
		/// </summary>
		private void TextBox1_Validating()
		{
			// Skipped while _IsInit is set, which also leaves _Savable unchanged from the last
			// check.
			if (!_IsInit)
			{
				if (string.IsNullOrEmpty(tbFilterName.Text))
				{
					MessageDialog.ShowError(this, SR.LannetorFilterEditor_NoNameException);
					_Savable = false;
					tbFilterName.Focus();
					tbFilterName.SelectAll();
					// Raising _IsInit after an error mutes change tracking while the user corrects
					// the name. BtnAcceptChanges_Click resets it unless the selection handler is
					// running.
					_IsInit = true;
				}
				else if (tbFilterName.Text.Equals(Module.Patient.StringResources.SR.PhrView_FilterAll, StringComparison.CurrentCultureIgnoreCase))
				{
					// The name used by the view for its all-entries filter is reserved, compared
					// case-insensitively in the current culture.
					MessageDialog.ShowError(this, string.Format(SR.LannetorFilterEditor_FilterExisists, tbFilterName.Text) + Environment.NewLine + SR.LannetorFilterEditor_EnterDifferentName);
					_Savable = false;
					tbFilterName.Focus();
					tbFilterName.SelectAll();
					_IsInit = true;
				}
				else
				{
					// Keiner ist mit diesem Namen belegt
					foreach(EntryFilter aFilter in lbFilters.Items)
					{
						// Compares against every other filter, case-insensitively. For example,
						// with "Labor" in the list, typing "labor" for another filter is rejected.
						if(_Filter != aFilter && aFilter.FilterName.Equals(tbFilterName.Text, StringComparison.CurrentCultureIgnoreCase))
						{
							MessageDialog.ShowError(this, string.Format(SR.LannetorFilterEditor_FilterExisists, tbFilterName.Text) + Environment.NewLine + SR.LannetorFilterEditor_EnterDifferentName);
							_Savable = false;
							tbFilterName.Focus();
							tbFilterName.SelectAll();
							_IsInit = true;
							return;
						}
					}

					// Only a name that passes every check is written into the filter object.
					_Filter.FilterName = tbFilterName.Text;
					IsChanged = true;
					_Savable = true;
				}
			}
		}

		/// <summary>
		/// EventHandler für Button zur Auswahl aller Eintragstypen
		/// </summary>
		private void BtnSelectAllEntryTypes_Click(object sender, EventArgs e)
		{
			// Moves every unselected entry type, iterating backwards so removals do not disturb
			// later indexes. An empty list leaves IsChanged untouched.
			for(int i = lbUnselectedCategories.Items.Count; i>0; i--)
			{
				IsChanged = true;
				EntryType theType = (EntryType)lbUnselectedCategories.Items[i-1];
				lbUnselectedCategories.Items.Remove(theType);
				lbSelectedCategories.Items.Add(theType);
			}
		}

		/// <summary>
		/// EventHandler für Button zum Herstellen eines leeren Selektionssatzes
		/// </summary>
		private void BtnDeselectAllEntryTypes_Click(object sender, EventArgs e)
		{
			for(int i = lbSelectedCategories.Items.Count; i>0; i--)
			{
				// Guarded so BindData can reuse this handler to reset the lists without flagging a
				// change.
				if(!_IsInit)
					IsChanged = true;
				EntryType theType = (EntryType)lbSelectedCategories.Items[i-1];
				lbSelectedCategories.Items.Remove(theType);
				lbUnselectedCategories.Items.Add(theType);
			}
		}

		/// <summary>
		/// EventHandler für Button zum Selektieren von Eintragstypen
		/// </summary>
		private void BtnSelectEntryType_Click(object sender, EventArgs e)
		{
			// Removing an item from Items also drops it from SelectedItems; walking backwards
			// keeps index i-1 valid after each removal.
			for(int i = lbUnselectedCategories.SelectedItems.Count; i>0; i--)
			{
				IsChanged = true;
				EntryType theType = (EntryType)lbUnselectedCategories.SelectedItems[i-1];
				lbUnselectedCategories.Items.Remove(theType);
				lbSelectedCategories.Items.Add(theType);
			}
		}

		/// <summary>
		/// EventHandler für Button zum Deselektieren von Eintragstypen
		/// </summary>
		private void BtnDeselectEntryType_Click(object sender, EventArgs e)
		{
			for(int i = lbSelectedCategories.SelectedItems.Count; i>0; i--)
			{
				IsChanged = true;
				EntryType theType = (EntryType)lbSelectedCategories.SelectedItems[i-1];
				lbSelectedCategories.Items.Remove(theType);
				lbUnselectedCategories.Items.Add(theType);
			}
		}

		/// <summary>
		/// Proprietät, die btnAcceptChanges.Enabled setzt
		/// </summary>
		private bool IsChanged 
		{ 
			get { return _Changed; } 
			// The setter keeps btnAcceptChanges enabled exactly when there is an unsaved change.
			set
			{
				_Changed = value;
				btnAcceptChanges.Enabled = _Changed;
			}
		}


		/// <summary>
		/// EventHandler für Ändern von Datum "Von:"
		/// </summary>
		private void UltraDateTimeFrom_ValueChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
			{
				IsChanged = true;
			}
		}

		/// <summary>
		/// EventHandler für Ändern von Datum "Bis:"
		/// </summary>
		private void UltraDateTimeTo_ValueChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
			{
				IsChanged = true;
			}
		}

		/// <summary>
		/// EventHandler für Änderung des Gruppierungskriteriums
		/// </summary>
		private void CbGroupBy_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
			{
				IsChanged = true;
			}
		}

		/// <summary>
		/// EventHandler für Änderung des Sortierkriteriums
		/// </summary>
		private void CbOrderBy_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
			{
				IsChanged = true;
			}
		}

		/// <summary>
		/// EventHandler für Änderung der Patienten-Auswahl
		/// </summary>
		private void CbPatients_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
			{
				IsChanged = true;
			}
		}


		/// <summary>
		/// EventHandler für Button zum Erstellen eines neuen Filters.
		/// </summary>
		private void BtnNewFilter_Click(object sender, EventArgs e)
		{
			// Pending edits of the current filter are resolved before _Filter is replaced.
			CheckAndSave();
			
			// Keeps the selection event raised below from binding. The handler's else branch
			// clears _IsInit again, and BindData then fills the panel.
			_IsInit = true;
			_Filter = new EntryFilter(SR.LannetorFilterEditor_NewFilter, true, FilterGroupBy.None, FilterOrderBy.None, null, 0, AccountingMode.All, new Dictionary<long, EntryType>());
			lbFilters.Items.Add(_Filter);
			lbFilters.SelectedItem = _Filter;

			BindData();
			panelEditor.Enabled = true;
			btnDeleteFilter.Enabled = true;

			_IsInit = false;
			// A new filter counts as changed at once, so switching away triggers the save prompt.
			IsChanged = true;
			tbFilterName.Focus();
		}

		/// <summary>
		/// EventHandler für Button zum Löschen.
		/// </summary>
		private void BtnDeleteFilter_Click(object sender, EventArgs e)
		{
			// The confirmation defaults to No (Button2).
			if (MessageDialog.YesNo(this, SR.LannetorFilterEditor_QDeleteFilter, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Only filters that already have a stored id are deleted through the service; an
				// unsaved filter is just removed from the list.
				if (_Filter.IdFilter >= 1)
				{
                    using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                    {
                        service.DeleteEntryFilter(_Filter.IdFilter);
                    }
				}

				lbFilters.Items.Remove(_Filter);

				_DeletedFilter = _Filter;

				// Resets every editor control to its first or default entry. The time range is
				// reset by finding the item whose value is 0.
				tbFilterName.Text = string.Empty;
				cbUser.SelectedItem = cbUser.Items[0];

				// The selected list is cleared before reloading so that each entry type ends up in
				// the unselected list only once.
				lbSelectedCategories.Items.Clear();
                ActualiseLbUnselectedCategories();

                foreach (Infragistics.Win.ValueListItem item in this.cmbPhrTimeRange.Items)
                {
                    if (item.DataValue.Equals(0))
                    {
                        cmbPhrTimeRange.SelectedItem = item;
                        break;
                    }
                }

				cbGroupBy.SelectedItem = cbGroupBy.Items[0];
				cbOrderBy.SelectedItem = cbOrderBy.Items[0];
				cbPatients.SelectedItem = cbPatients.Items[0];
				// Reloads from the service and marks the list as changed for the caller.
				RefreshFilterList(false);
				IsChanged = false;
				OkButtonEnabled = false;
				// IsChanged and _Filter are cleared last, after the mask resets above, so nothing
				// is left to prompt about.
				_Filter = null;
			}
		}

		/// <summary>
		/// EventHandler für Button zum Ändern
		/// </summary>
		private void BtnAcceptChanges_Click(object sender, EventArgs e)
		{
			// Refreshes _Savable from the name field before anything is written.
			TextBox1_Validating();
			if (!_Savable)
			{
				// Inside the selection handler, the handler manages _IsInit itself; otherwise
				// change tracking is re-enabled so the user can correct the name.
				if(!_IndexSelected)
					_IsInit = false;
			}
			else
			{
				// The filter's entry types are rebuilt from the selected list, keyed by
				// IdEntryType.
				_Filter.EntryTypes.Clear();
				foreach (EntryType aType in lbSelectedCategories.Items)
				{
					_Filter.EntryTypes.Add(aType.IdEntryType, aType);
				}

				// The combo allows typed text; without a selected item the value falls back to 0,
				// the same value deletion resets to.
				_Filter.LastXMonth = cmbPhrTimeRange.SelectedItem != null ? (int) cmbPhrTimeRange.SelectedItem.DataValue : 0;

				_Filter.GroupBy = GetFilterGroupBy(cbGroupBy.SelectedItem as string);
				_Filter.OrderBy = GetFilterOrderBy(cbOrderBy.SelectedItem as string);
				// A mode the box does not list (a new filter's All where the practice bills one
				// mode only, so the box has no 'all' item) leaves the box empty: the filter keeps it.
				if (cbAccountingMode.SelectedValue != null)
					_Filter.AccountingMode = (AccountingMode) cbAccountingMode.SelectedValue;


				// Index 0 is the all-patients entry, so the filter's patient is cleared.
				if (cbPatients.SelectedIndex == 0)
				{
					_Filter.IsForAllPatients = true;
					_Filter.Patient = null;
				}
				else
				{
					_Filter.IsForAllPatients = false;
					_Filter.Patient = (Dorrezo.Evlerio.Beo.PatientManagement.Patient)cbPatients.SelectedItem;
				}				
				
				if (_Savable)
				{
					try
					{
					    long filterId;

                        using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                        {
                             // The id returned by the service is stored on the filter, so a new
                             // filter is no longer treated as unsaved.
                             filterId = service.SaveEntryFilter(_Filter);
                            _Filter.IdFilter = filterId;
                        }

						IsChanged = false;
						btnDeleteFilter.Enabled = true;

						// The position is remembered because RefreshFilterList clears the list.
						// Setting SelectedIndex afterwards raises the selection event again.
						EntryFilter f = (EntryFilter)lbFilters.SelectedItem;
						int index = lbFilters.SelectedIndex;
						RefreshFilterList(false);
						lbFilters.SelectedIndex = index;
					}
					catch (System.Exception exc)
					{
						throw exc;
					}
				}
			}
		}

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // OK saves the bound filter through the same path as the accept button, and the dialog
            // stays open when the name was rejected.
            BtnAcceptChanges_Click(this, EventArgs.Empty);
            if (!_Savable)
                e.Cancel = true;
        }


		/// <summary>
		/// EventHandler für Ändern des Filter-Namen
		/// </summary>
		private void TbFilterName_TextChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
			{
				IsChanged = true;
			}
		}

		/// <summary>
		/// EventHandler für Änderung der Abrechnungsart
		/// </summary>
		private void cbAccountingMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_IsInit)
				IsChanged = true;
		}

		#endregion



		/// <summary>
		/// Disposes the designer components container, then the base dialog.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private ComboBox cbUser;

		private Label lblUser;

		private Label lblFilters;

		private SplitContainer splitContainer1;

		private Label lblFilterBy;

		private Button btnSelectEntryType;

		private Button btnDeselectEntryType;

		private Button btnSelectAllEntryTypes;

		private Button btnDeselectAllEntryTypes;

		/// <summary>
		/// The two category lists together hold the loaded entry types; items are moved as whole
		/// objects between them, never copied.
		/// </summary>
		private ListBox lbUnselectedCategories;

		private ListBox lbSelectedCategories;

		private SplitContainer splitContainer2;

		private Label lblSelectedEntryTypes;

		private SplitContainer splitContainer3;

		private Label lblEntryTypes;

		private Label lblTimeSpan;

		private ComboBox cbOrderBy;

		private ComboBox cbGroupBy;

		private Label lblOrderBy;

		private Label lblGroupBy;

		private Panel panel1;

		private Button btnAcceptChanges;

		private Button btnDeleteFilter;

		private Button btnNewFilter;

		private ComboBox cbPatients;

		private Label lblPatients;

		private ListBox lbFilters;

		private TextBox tbFilterName;

		private Label lblFilterName;

		private Panel panelEditor;

		private IContainer components = null;

		private ComboBox cbAccountingMode;

		private Label lblAccountingMode;

		/// <summary>
		/// Builds the controls and wires their events. It runs inside the constructor's _IsInit
		/// window. The time range items carry month-count DataValues (6 to 84, plus 0) that
		/// BindData, deletion and accept match against. Both category lists allow multi-select and
		/// sort their items.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorFilterEditor));
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            this.lblFilters = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lbFilters = new System.Windows.Forms.ListBox();
            this.panelEditor = new System.Windows.Forms.Panel();
            this.cmbPhrTimeRange = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbAccountingMode = new System.Windows.Forms.ComboBox();
            this.lblAccountingMode = new System.Windows.Forms.Label();
            this.tbFilterName = new System.Windows.Forms.TextBox();
            this.lblFilterName = new System.Windows.Forms.Label();
            this.lblFilterBy = new System.Windows.Forms.Label();
            this.btnAcceptChanges = new System.Windows.Forms.Button();
            this.lblUser = new System.Windows.Forms.Label();
            this.cbPatients = new System.Windows.Forms.ComboBox();
            this.cbUser = new System.Windows.Forms.ComboBox();
            this.lblPatients = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lbUnselectedCategories = new System.Windows.Forms.ListBox();
            this.lblEntryTypes = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnSelectEntryType = new System.Windows.Forms.Button();
            this.btnDeselectAllEntryTypes = new System.Windows.Forms.Button();
            this.btnDeselectEntryType = new System.Windows.Forms.Button();
            this.btnSelectAllEntryTypes = new System.Windows.Forms.Button();
            this.lbSelectedCategories = new System.Windows.Forms.ListBox();
            this.lblSelectedEntryTypes = new System.Windows.Forms.Label();
            this.cbOrderBy = new System.Windows.Forms.ComboBox();
            this.cbGroupBy = new System.Windows.Forms.ComboBox();
            this.lblOrderBy = new System.Windows.Forms.Label();
            this.lblTimeSpan = new System.Windows.Forms.Label();
            this.lblGroupBy = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteFilter = new System.Windows.Forms.Button();
            this.btnNewFilter = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.splitContainer1);
            this.ContentPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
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
            // lblFilters
            // 
            resources.ApplyResources(this.lblFilters, "lblFilters");
            this.lblFilters.Name = "lblFilters";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbFilters);
            this.splitContainer1.Panel1.Controls.Add(this.lblFilters);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelEditor);
            // 
            // lbFilters
            // 
            resources.ApplyResources(this.lbFilters, "lbFilters");
            this.lbFilters.FormattingEnabled = true;
            this.lbFilters.Name = "lbFilters";
            this.lbFilters.SelectedIndexChanged += new System.EventHandler(this.LbFilters_SelectedIndexChanged);
            // 
            // panelEditor
            // 
            this.panelEditor.Controls.Add(this.cmbPhrTimeRange);
            this.panelEditor.Controls.Add(this.cbAccountingMode);
            this.panelEditor.Controls.Add(this.lblAccountingMode);
            this.panelEditor.Controls.Add(this.tbFilterName);
            this.panelEditor.Controls.Add(this.lblFilterName);
            this.panelEditor.Controls.Add(this.lblFilterBy);
            this.panelEditor.Controls.Add(this.btnAcceptChanges);
            this.panelEditor.Controls.Add(this.lblUser);
            this.panelEditor.Controls.Add(this.cbPatients);
            this.panelEditor.Controls.Add(this.cbUser);
            this.panelEditor.Controls.Add(this.lblPatients);
            this.panelEditor.Controls.Add(this.splitContainer2);
            this.panelEditor.Controls.Add(this.cbOrderBy);
            this.panelEditor.Controls.Add(this.cbGroupBy);
            this.panelEditor.Controls.Add(this.lblOrderBy);
            this.panelEditor.Controls.Add(this.lblTimeSpan);
            this.panelEditor.Controls.Add(this.lblGroupBy);
            resources.ApplyResources(this.panelEditor, "panelEditor");
            this.panelEditor.Name = "panelEditor";
            // 
            // cmbPhrTimeRange
            // 
            resources.ApplyResources(this.cmbPhrTimeRange, "cmbPhrTimeRange");
            this.cmbPhrTimeRange.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem10.DataValue = 6;
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            valueListItem11.DataValue = 12;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = 24;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = 36;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = 48;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            valueListItem15.DataValue = 60;
            resources.ApplyResources(valueListItem15, "valueListItem15");
            valueListItem15.ForceApplyResources = "";
            valueListItem16.DataValue = 72;
            resources.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            valueListItem17.DataValue = 84;
            resources.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = 0;
            resources.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.cmbPhrTimeRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18});
            this.cmbPhrTimeRange.Name = "cmbPhrTimeRange";
            // 
            // cbAccountingMode
            // 
            resources.ApplyResources(this.cbAccountingMode, "cbAccountingMode");
            this.cbAccountingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountingMode.FormattingEnabled = true;
            this.cbAccountingMode.Name = "cbAccountingMode";
            this.cbAccountingMode.SelectedIndexChanged += new System.EventHandler(this.cbAccountingMode_SelectedIndexChanged);
            // 
            // lblAccountingMode
            // 
            resources.ApplyResources(this.lblAccountingMode, "lblAccountingMode");
            this.lblAccountingMode.Name = "lblAccountingMode";
            // 
            // tbFilterName
            // 
            resources.ApplyResources(this.tbFilterName, "tbFilterName");
            this.tbFilterName.Name = "tbFilterName";
            this.tbFilterName.TextChanged += new System.EventHandler(this.TbFilterName_TextChanged);
            // 
            // lblFilterName
            // 
            resources.ApplyResources(this.lblFilterName, "lblFilterName");
            this.lblFilterName.Name = "lblFilterName";
            // 
            // lblFilterBy
            // 
            resources.ApplyResources(this.lblFilterBy, "lblFilterBy");
            this.lblFilterBy.Name = "lblFilterBy";
            // 
            // btnAcceptChanges
            // 
            resources.ApplyResources(this.btnAcceptChanges, "btnAcceptChanges");
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new System.EventHandler(this.BtnAcceptChanges_Click);
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // cbPatients
            // 
            resources.ApplyResources(this.cbPatients, "cbPatients");
            this.cbPatients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPatients.FormattingEnabled = true;
            this.cbPatients.Name = "cbPatients";
            this.cbPatients.SelectedIndexChanged += new System.EventHandler(this.CbPatients_SelectedIndexChanged);
            // 
            // cbUser
            // 
            resources.ApplyResources(this.cbUser, "cbUser");
            this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Name = "cbUser";
            // 
            // lblPatients
            // 
            resources.ApplyResources(this.lblPatients, "lblPatients");
            this.lblPatients.Name = "lblPatients";
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lbUnselectedCategories);
            this.splitContainer2.Panel1.Controls.Add(this.lblEntryTypes);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            // 
            // lbUnselectedCategories
            // 
            resources.ApplyResources(this.lbUnselectedCategories, "lbUnselectedCategories");
            this.lbUnselectedCategories.FormattingEnabled = true;
            this.lbUnselectedCategories.Name = "lbUnselectedCategories";
            this.lbUnselectedCategories.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbUnselectedCategories.Sorted = true;
            // 
            // lblEntryTypes
            // 
            resources.ApplyResources(this.lblEntryTypes, "lblEntryTypes");
            this.lblEntryTypes.Name = "lblEntryTypes";
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnSelectEntryType);
            this.splitContainer3.Panel1.Controls.Add(this.btnDeselectAllEntryTypes);
            this.splitContainer3.Panel1.Controls.Add(this.btnDeselectEntryType);
            this.splitContainer3.Panel1.Controls.Add(this.btnSelectAllEntryTypes);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lbSelectedCategories);
            this.splitContainer3.Panel2.Controls.Add(this.lblSelectedEntryTypes);
            // 
            // btnSelectEntryType
            // 
            resources.ApplyResources(this.btnSelectEntryType, "btnSelectEntryType");
            this.btnSelectEntryType.Name = "btnSelectEntryType";
            this.btnSelectEntryType.UseVisualStyleBackColor = true;
            this.btnSelectEntryType.Click += new System.EventHandler(this.BtnSelectEntryType_Click);
            // 
            // btnDeselectAllEntryTypes
            // 
            resources.ApplyResources(this.btnDeselectAllEntryTypes, "btnDeselectAllEntryTypes");
            this.btnDeselectAllEntryTypes.Name = "btnDeselectAllEntryTypes";
            this.btnDeselectAllEntryTypes.UseVisualStyleBackColor = true;
            this.btnDeselectAllEntryTypes.Click += new System.EventHandler(this.BtnDeselectAllEntryTypes_Click);
            // 
            // btnDeselectEntryType
            // 
            resources.ApplyResources(this.btnDeselectEntryType, "btnDeselectEntryType");
            this.btnDeselectEntryType.Name = "btnDeselectEntryType";
            this.btnDeselectEntryType.UseVisualStyleBackColor = true;
            this.btnDeselectEntryType.Click += new System.EventHandler(this.BtnDeselectEntryType_Click);
            // 
            // btnSelectAllEntryTypes
            // 
            resources.ApplyResources(this.btnSelectAllEntryTypes, "btnSelectAllEntryTypes");
            this.btnSelectAllEntryTypes.Name = "btnSelectAllEntryTypes";
            this.btnSelectAllEntryTypes.UseVisualStyleBackColor = true;
            this.btnSelectAllEntryTypes.Click += new System.EventHandler(this.BtnSelectAllEntryTypes_Click);
            // 
            // lbSelectedCategories
            // 
            resources.ApplyResources(this.lbSelectedCategories, "lbSelectedCategories");
            this.lbSelectedCategories.FormattingEnabled = true;
            this.lbSelectedCategories.Name = "lbSelectedCategories";
            this.lbSelectedCategories.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectedCategories.Sorted = true;
            // 
            // lblSelectedEntryTypes
            // 
            resources.ApplyResources(this.lblSelectedEntryTypes, "lblSelectedEntryTypes");
            this.lblSelectedEntryTypes.Name = "lblSelectedEntryTypes";
            // 
            // cbOrderBy
            // 
            resources.ApplyResources(this.cbOrderBy, "cbOrderBy");
            this.cbOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderBy.FormattingEnabled = true;
            this.cbOrderBy.Name = "cbOrderBy";
            this.cbOrderBy.SelectedIndexChanged += new System.EventHandler(this.CbOrderBy_SelectedIndexChanged);
            // 
            // cbGroupBy
            // 
            resources.ApplyResources(this.cbGroupBy, "cbGroupBy");
            this.cbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroupBy.FormattingEnabled = true;
            this.cbGroupBy.Name = "cbGroupBy";
            this.cbGroupBy.SelectedIndexChanged += new System.EventHandler(this.CbGroupBy_SelectedIndexChanged);
            // 
            // lblOrderBy
            // 
            resources.ApplyResources(this.lblOrderBy, "lblOrderBy");
            this.lblOrderBy.Name = "lblOrderBy";
            // 
            // lblTimeSpan
            // 
            resources.ApplyResources(this.lblTimeSpan, "lblTimeSpan");
            this.lblTimeSpan.Name = "lblTimeSpan";
            // 
            // lblGroupBy
            // 
            resources.ApplyResources(this.lblGroupBy, "lblGroupBy");
            this.lblGroupBy.Name = "lblGroupBy";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteFilter);
            this.panel1.Controls.Add(this.btnNewFilter);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnDeleteFilter
            // 
            resources.ApplyResources(this.btnDeleteFilter, "btnDeleteFilter");
            this.btnDeleteFilter.Name = "btnDeleteFilter";
            this.btnDeleteFilter.UseVisualStyleBackColor = true;
            this.btnDeleteFilter.Click += new System.EventHandler(this.BtnDeleteFilter_Click);
            // 
            // btnNewFilter
            // 
            resources.ApplyResources(this.btnNewFilter, "btnNewFilter");
            this.btnNewFilter.Name = "btnNewFilter";
            this.btnNewFilter.UseVisualStyleBackColor = true;
            this.btnNewFilter.Click += new System.EventHandler(this.BtnNewFilter_Click);
            // 
            // LannetorFilterEditor
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "LannetorFilterEditor";
            this.ContentPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelEditor.ResumeLayout(false);
            this.panelEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhrTimeRange)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
