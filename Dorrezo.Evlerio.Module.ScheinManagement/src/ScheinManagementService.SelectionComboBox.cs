#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;

#endregion

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    public partial class ScheinManagementService : IScheinManagementService
    {
        /// <summary>
        /// By Applying Multiton with Lazy Loading Pattern, for each Patient ID in the system a Schein-List object is loaded
        /// and stored in _ScheinSources using the patients id. If other ComboBoxes or other parts of the programs refer to Schein Informations
        /// the already created ScheinTools will be used to get the requested informations via _ScheinService.CurrentScheinByPatientId[PatientID]
        /// The Member _ScheinSources will be cleared each time the patient id changes. If _AmountNonAccountedScheine.Count == 0 the next time a ScheinTools uses this
        /// multiton a new list of schein ids will be requested from backend.
        /// </summary>
        private partial class ScheinSelectionComboBox : ComboBox
        {
            #region Private Methods

            /// <summary>
            /// Initializes the DataSource for an incoming ScheinList with Schein objects received via the ScheinService
            /// </summary>
            /// <param name="scheine"></param>
            private void SetDataSource(List<Schein> scheine)
            {
                // Without the user management service nothing is loaded or cleared, and the items
                // and cached counts keep their previous state.
                var userService = ServiceManager.GetService<IUserManagementService>();
                if (userService == null)
                {
                    return;
                }

                //we need to make sure we execute the right commands provided by
                //the service, opens a new schein if the incoming list is NULL or
                //gets newly loaded scheins, etc., then we prepare our temporary helper
                //variable properly for either way mentioned above.
                List<Schein> tempListScheine = scheine;
                // A non-empty incoming list replaces the cached dictionary for this patient. An
                // empty list leaves the cache as it is and clears the items below.
                if (tempListScheine != null
                    && tempListScheine.Count > 0)
                {
                    var dictionaryScheine = new Dictionary<long, Schein>();

                    foreach (Schein schein in tempListScheine)
                    {
                        // Dictionary.Add throws ArgumentException if two scheine share a ScheinId.
                        dictionaryScheine.Add(schein.ScheinId, schein);
                    }

                    if (!_ScheinSources.ContainsKey(_PatientId))
                    {
                        _ScheinSources.Add(_PatientId, dictionaryScheine);
                    }
                    else
                    {
                        _ScheinSources[_PatientId] = dictionaryScheine;
                    }
                }

                // A null list means: use the cached scheine for this patient, or ask the backend
                // once if none are cached.
                if (tempListScheine == null)
                {
                    //check whether we need to load the scheine at all, we already loaded them before or not. 
                    if (!_ScheinSources.ContainsKey(_PatientId))
                    {
                        // The main window is the owner if there is one, otherwise a new Form is
                        // passed.
                        var owner = AppRuntime.MainWindow;
                        using (var tempOwner = owner == null ? new Form() : null)
                        {
                            tempListScheine = _ScheinService
                                                  .GetNonAccountedScheineByPatientID(_PatientId, owner ?? tempOwner);
                        }
                        if (tempListScheine == null)
                        {
                            // A null result counts as no scheine. The empty dictionary is still
                            // cached, so later calls with null do not ask the backend again.
                            tempListScheine = new List<Schein>(new Schein[0]);
                        }

                        var dictionaryScheine = new Dictionary<long, Schein>();
                        foreach (Schein schein in tempListScheine)
                        {
                            dictionaryScheine.Add(schein.ScheinId, schein);
                        }

                        _ScheinSources.Add(_PatientId, dictionaryScheine);
                    }
                    else
                    {
                        // This is a copy of the cached values, so the removals below leave the
                        // cache whole.
                        tempListScheine = new List<Schein>(_ScheinSources[_PatientId].Values);
                    }
                }

                //get the cost center which is going to be selected on startup
                CostCenterBase selectedCostCenter = userService.GetSelectedCostCenter();

                //now every schein which does not match the physician is removed. Based on the selected cost center in general (not schein specific)
                for (int i = tempListScheine.Count - 1; i >= 0; i--)
                {
                    if (tempListScheine[i].SurgeryId != selectedCostCenter.ID)
                    {
                        tempListScheine.RemoveAt(i);
                    }
                }

                var sourceList = new List<Schein>(tempListScheine);

                //no filtering is allowed if the cost center is an interdisciplinary gp
                if (selectedCostCenter is CostCenter
                    && ((CostCenter)selectedCostCenter).InterdisciplinaryGP
                    && userService.SelectedCareProvider != null)
                {
                    long interdisciplinaryCareProviderId = userService.SelectedCareProvider.ID;

                    var removeScheine = new List<Schein>();
                    foreach (Schein schein in sourceList)
                    {
                        if (schein is IvSchein
                            && ((IvSchein)schein).PatientParticipation != null
                            && ((IvSchein)schein).PatientParticipation.CareProviderId
                            != interdisciplinaryCareProviderId)
                        {
                            //cannot remove from this list since we enumerate it right now!
                            removeScheine.Add(schein);
                        }
                    }

                    if (removeScheine.Count > 0)
                    {
                        // Removal matches by ScheinId, not by reference.
                        sourceList.RemoveAll(
                            p => removeScheine
                                    .Exists(p1 => p1.ScheinId.Equals(p.ScheinId)));
                    }
                }

                if (_ScheinService == null)
                {
                    _ScheinService = ServiceManager.GetService<IScheinManagementService>();
                }

                // The items appear in the order sourceList has after SortScheine.
                _ScheinService.SortScheine(sourceList);


                Items.Clear();
                foreach (Schein schein in sourceList)
                {
                    // The Tag must hold a boxed long, because SelectScheinItem unboxes it with
                    // (long).
                    var listItem = new ComboBoxItem(_ScheinService.GetScheinSelectionDescriptionFromSchein(schein), schein.ScheinId);
                    Items.Add(listItem);
                }

                // These names refer to properties of ComboBoxItem.
                ValueMember = "Tag";
                DisplayMember = "Text";

                //update the amount of available scheine for the patient
                if (!_AmountNonAccountedScheine.ContainsKey(_PatientId))
                {
                    _AmountNonAccountedScheine.Add(_PatientId, -1);
                }
                // This stores the count after the cost center and care provider filtering, not the
                // number of cached scheine. The -1 above is always overwritten here.
                _AmountNonAccountedScheine[_PatientId] = Items.Count;
            }


            /// <summary>
            /// Selects a ItemValue representing a ScheinId
            /// </summary>
            /// <param name="scheinID"></param>
            private void SelectScheinItem(long scheinID)
            {
                // -1 means no particular schein was asked for, so a default is chosen.
                if (scheinID == -1L)
                {
                    //select nothing - no items in the list
                    if (Items.Count == 0)
                    {
                        return;
                    }

                    //select the only item
                    if (Items.Count == 1)
                    {
                        SelectedIndex = 0;
                        return;
                    }

                    //select a schein from the current quarter
                    var currentQuarterScheine = new List<Schein>();

                    // The cache holds the scheine before filtering, so only those shown in Items
                    // are considered.
                    foreach (Schein schein in _ScheinSources[_PatientId].Values)
                    {
                        if (schein.FK4101 == _ScheinService.GetCurrentQuarter()
                            && IsScheinDisplayed(schein.ScheinId))
                        {
                            currentQuarterScheine.Add(schein);
                        }
                    }

                    if (currentQuarterScheine.Count == 0)
                    {
                        //select the first item since the list of scheine does not hold any scheine from the current quarter
                        SelectedIndex = 0;
                        return;
                    }

                    _ScheinService.SortScheine(currentQuarterScheine);
                    scheinID = currentQuarterScheine[0].ScheinId;
                }

                // If no item matches, SelectedIndex keeps whatever value it had before.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i] is ComboBoxItem
                        && (long)((ComboBoxItem)Items[i]).Tag == scheinID)
                    {
                        SelectedIndex = i;
                        break;
                    }
                }

                // The first item is taken only when nothing is selected at all.
                if (SelectedIndex == -1
                    && Items.Count > 0)
                {
                    SelectedIndex = 0;
                }
            }

            private bool IsScheinDisplayed(long scheinID)
            {
                foreach (object item in Items)
                {
                    if (item is ComboBoxItem
                        && (long)((ComboBoxItem)item).Tag == scheinID)
                    {
                        return true;
                    }
                }
                return false;
            }

            #endregion

            #region Protected Methods

            protected override void OnCreateControl()
            {
                base.OnCreateControl();

                if (SelectedItem == null
                    && Items.Count > 0)
                {
                    SelectedItem = Items[0];
                }
            }

            protected override void OnSelectedIndexChanged(EventArgs e)
            {
                base.OnSelectedIndexChanged(e);

                // The shared entry is written only when the selected id differs from it. A null
                // selection always writes null.
                if (CurrentlySelectedSchein != null
                    && _ScheinService.CurrentScheinByPatientID[_PatientId] != null
                    && CurrentlySelectedSchein.ScheinId
                    == _ScheinService.CurrentScheinByPatientID[_PatientId].ScheinId)
                {
                    return;
                }
                _ScheinService.CurrentScheinByPatientID[_PatientId] = CurrentlySelectedSchein;
            }

            protected override void OnSelectedItemChanged(EventArgs e)
            {
                base.OnSelectedItemChanged(e);
            }

            /// <summary>
            /// Releases the resources used by the combo box.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The guard makes a second Dispose call do nothing. Without it, _ScheinService,
                // already set to null, would be dereferenced.
                if (!_Disposed)
                {
                    try
                    {
                        if (disposing)
                        {
                            _ScheinService.ScheinAdded -= ScheinService_ScheinAdded;
                            _ScheinService.ScheinDeleted -= ScheinService_ScheinDeleted;
                            _ScheinService.ScheinUpdated -= ScheinService_ScheinUpdated;
                            _ScheinService.CurrentScheinChanged -= ScheinService_CurrentScheinChanged;
                            _ScheinService.ScheinReactivated -= ScheinService_ScheinReactivated;
                            _ScheinService.ScheineAccounted -= ScheinService_ScheineAccounted;

                            var userService = ServiceManager.GetService<IUserManagementService>();
                            if (userService != null)
                            {
                                userService.CostCenterSelectionChanged -= UserService_CostCenterSelectionChanged;
                            }

                            // Clears the current schein for this patient, so later readers of the
                            // entry get null.
                            _ScheinService.CurrentScheinByPatientID[_PatientId] = null;

                            _ScheinService = null;

                            if (_AmountNonAccountedScheine.ContainsKey(_PatientId))
                            {
                                // After this, GetDisplayedScheineCount returns 0 for the patient.
                                _AmountNonAccountedScheine.Remove(_PatientId);
                            }
                        }
                    }
                    finally
                    {
                        // base.Dispose runs even if unsubscribing throws.
                        base.Dispose(disposing);
                    }
                }

                _Disposed = true;
            }

            #endregion


            /// <summary>
            /// Allows the ScheinControl to check whether a schein is loaded infact at all for the patient objecdt
            /// </summary>
            /// <param name="patientID"></param>
            /// <returns></returns>
            public static int GetDisplayedScheineCount(long patientID)
            {
                // 0 for a patient that no combo box has filled yet, or whose box has been
                // disposed.
                if (!_AmountNonAccountedScheine.ContainsKey(patientID))
                {
                    return 0;
                }
                return _AmountNonAccountedScheine[patientID];
            }
        }
    }
}
