/*
 * Keeps the user's selections for the desktop client: the selected cost center, and for each
 * patient and cost center the chosen care provider with its number. Two stores hold the care
 * provider mappings. _CareProviderNumbers is a nested lookup cache, and
 * _CareProviderSelectionDataList holds the mappings that LoadCareProviderSelectionData reads from
 * the database and CheckCareProviderSelectionDataExisting prunes. Lookups try the cache first,
 * then copy a matching loaded mapping into the cache and save it, and otherwise derive a default
 * provider from the selected cost center. New or changed mappings are written back on a background
 * task, and the care provider lookups read the ID of the cost center set by
 * SetCostCenterSelection.
 */
namespace Dorrezo.Evlerio.Module.UserManagement
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Beo = Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.RoundRobin;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Win;
    using Dorrezo.Common.Services;
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;

    /// <summary>
    /// service for managing user based settings
    /// </summary>
    public class UserManagementService : IUserManagementService, IService, ICommonService
    {
        /// <summary>
        /// Explicit override for CurrentWindow. While it is null, the getter derives the window
        /// from the layout manager instead.
        /// </summary>
        private System.Windows.Forms.IWin32Window _CurrentWindow;
        /// <summary>
        /// Static, so every instance of this service shares one selection. It is written only by
        /// SetCostCenterSelection and read by the lookups, which expect it to be set before they
        /// run.
        /// </summary>
        internal static Dorrezo.Evlerio.Security.CostCenterBase _CostCenter;
        /// <summary>
        /// Cache keyed by patient ID, then by cost center ID. Each value pairs a care provider ID
        /// with an array whose first element is the care provider number used for that patient in
        /// that cost center.
        /// </summary>
        private Dictionary<long, Dictionary<long, KeyValuePair<long, string[]>>> _CareProviderNumbers = new Dictionary<long, Dictionary<long, KeyValuePair<long, string[]>>>();
        /// <summary>
        /// Care provider number used when the chosen care provider has a null or empty number list.
        /// </summary>
        private string _DefaultCareProviderNumber = "999999900";
        /// <summary>
        /// Mappings loaded from the database. LoadCareProviderSelectionData replaces the whole
        /// list, while the setters and the lookup fallbacks keep it in step with
        /// _CareProviderNumbers.
        /// </summary>
        private CareProviderSelectionDataList _CareProviderSelectionDataList = new CareProviderSelectionDataList();

        #region IUserManagementService Members

        /// <summary>
        /// gets the window which should be used as window handle reference
        /// </summary>
        public System.Windows.Forms.IWin32Window CurrentWindow
        {
            get
            {
                // A window assigned through the setter takes priority over any derived one.
                if (_CurrentWindow != null)
                    return _CurrentWindow;

                // The active sub view is used only when both the active child window and its sub
                // view exist. Otherwise the main window serves as the reference.
                if (AppRuntime.LayoutManager.ActiveChildWindow != null && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
                    return AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;

                return AppRuntime.MainWindow;
            }
            set
            {
                _CurrentWindow = value;
            }
        }

        /// <summary>
        /// CostCenterSelectionChanged event implementation
        /// </summary>
        public event EventHandler CostCenterSelectionChanged;

        /// <summary>
        /// CareProviderSelectionChanged event implementation
        /// </summary>
        public event EventHandler<CareProviderSelectionChangedEventArgs> CareProviderSelectionChanged;

        /// <summary>
        /// gets the value for controling the PatientStarting Subview when the user enters
        /// the PatMan-Module (PM.sv_base_1command+g sv_D_1Search_2PM_imPat.Init)
        /// </summary>
        /// <param name="patientHasSchein">patientHasSchein</param>
        /// <returns>integer value for selecting the starting subview after reentering the patMan-Module</returns>
        public int GetCurrentUserPatientStartSubView(bool patientHasSchein)
        {
            // Reads one of two preference keys depending on patientHasSchein. Each key defaults to
            // -1 when nothing is stored.
            ModulPreferences prefs = new Dorrezo.Evlerio.Module.UserManagement.ModulPreferences();
            int value;

            if (patientHasSchein)
                value = prefs.GetIntProperty(SR.ModulPreference_PatientReiteraufrufNachSucheSchein, -1);
            else
                value = prefs.GetIntProperty(SR.ModulPreference_PatientReiteraufrufNachSuche, -1);


            // Only values that are defined members of PMSubviewChoice are passed through. Any
            // other stored value, and the -1 default unless the enum defines it, is replaced by a
            // fixed choice: 0 when patientHasSchein is true, 1 otherwise.
            if (Enum.IsDefined(typeof(Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice), value))
                return value;
            else
            {
                if (patientHasSchein)
                    return 0;
                else
                    return 1;
            }
        }

        /// <summary>
        /// gets the currently selected costCenter
        /// </summary>
        /// <returns></returns>
        public CostCenterBase GetSelectedCostCenter()
        {
            // Returns the shared static field, which stays null until SetCostCenterSelection has
            // been called.
            return _CostCenter;
        }

        /// <summary>
        /// gets the partyId of the costCenter or the costCenterAne which is currently
        /// selected
        /// </summary>
        /// <returns></returns>
        public long GetSelectedCostCenterPartyId()
        {
            // An annex reports its AnnexID. Anything else is cast to CostCenter and reports its
            // ID, so a cost center must be selected before calling this.
            long returnValue = 0;
            CostCenterBase costCenter = GetSelectedCostCenter();
            if (costCenter is CostCenterAnnex)
            {
                returnValue = (costCenter as CostCenterAnnex).AnnexID;
            }
            else
            {
                returnValue = (costCenter as CostCenter).ID;
            }
            return returnValue;
        }

        /// <summary>
        /// gets the stamp liens according to the selected costCenter settings
        /// </summary>
        /// <returns></returns>
        public string[] GetCareProviderStampLines(CareProvider cp)
        {
            // Cost center stamp lines take precedence over the care provider's. A set is used only
            // if at least one line is neither null nor empty, so an array like {"", null} falls
            // through to the next source.
            if (_CostCenter != null)
                if (_CostCenter.StampLines.Length > 0 && ArrayIsNotEmpty(_CostCenter.StampLines))
                    return _CostCenter.StampLines;

            if (cp != null)
                if (cp.StampLine.Length > 0 && ArrayIsNotEmpty(cp.StampLine))
                    return cp.StampLine;

            // Callers always get an array with at least one element: a single empty string when
            // neither source has usable lines.
            return new string[] { string.Empty };
        }

        /// <summary>
        /// iterates through an array of strings and returns true
        /// if at least one element is not empty
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private bool ArrayIsNotEmpty(string[] array)
        {
            // Stops at the first element that is neither null nor empty. A zero-length array
            // returns false, and whitespace-only strings count as non-empty.
            for (int i = 0; i < array.Length; ++i)
            {
                if (string.IsNullOrEmpty(array[i]) == false)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// sets the selected cost center for a user
        /// </summary>
        /// <param name="cc">costcenter to be selected</param>
        public void SetCostCenterSelection(CostCenterBase cc)
        {
            try
            {
                // The ribbon combo box is updated before the field. If finding the combo or
                // assigning its item throws, _CostCenter keeps its previous value and the
                // exception propagates to the caller.
                UIComboBox comboBox = UIComboBox.GetComboBox("ribbon.CostCenterCombo", "ribbon.defaultgroup");
                comboBox.SelectedItem = cc;
                _CostCenter = cc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Resolves the care provider for a patient in the selected cost center in three stages: a
        /// cached mapping, then a loaded mapping copied into the cache and saved, then a default
        /// taken from the cost center. Only positive patient IDs are cached and saved; other IDs
        /// still get the derived provider. Returns null when no provider can be determined.
        /// </summary>
        public Dorrezo.Evlerio.Security.CareProvider GetCareProviderSelectionValue(long patientId)
        {
            Dorrezo.Evlerio.Security.CostCenterBase selectedCostCenter = GetSelectedCostCenter();
            // The selected cost center's ID is the inner key of both stores, so the same patient
            // can map to different providers in different cost centers.
            long costCenterId = selectedCostCenter.ID;
            bool newEntry = false;

            // On a cache hit the provider is looked up again by its stored ID, so the cache holds
            // IDs rather than CareProvider objects.
            if (_CareProviderNumbers.ContainsKey(patientId))
            {
                if (_CareProviderNumbers[patientId].ContainsKey(costCenterId))
                    return Dorrezo.Evlerio.Security.CareProvider.FindByID(_CareProviderNumbers[patientId][costCenterId].Key);
            }

            // The loaded list has a mapping that is not yet cached. It is copied into the cache
            // and saved again, using the first element of its number array as the number.
            if (_CareProviderSelectionDataList.Contains(patientId))
            {
                if (_CareProviderSelectionDataList[patientId].Contains(costCenterId))
                {
                    if (_CareProviderNumbers.ContainsKey(patientId))
                    {
                        // This key is absent here, because a cache hit for this cost center would
                        // already have returned above.
                        _CareProviderNumbers[patientId].Add(costCenterId, _CareProviderSelectionDataList[patientId][costCenterId]);
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, _CareProviderSelectionDataList[patientId][costCenterId].Key, _CareProviderSelectionDataList[patientId][costCenterId].Value[0]);
                        newEntry = true;
                    }
                    else
                    {
                        Dictionary<long, KeyValuePair<long, string[]>> dic = new Dictionary<long, KeyValuePair<long, string[]>>();
                        dic.Add(costCenterId, _CareProviderSelectionDataList[patientId][costCenterId]);
                        _CareProviderNumbers.Add(patientId, dic);
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, _CareProviderSelectionDataList[patientId][costCenterId].Key, _CareProviderSelectionDataList[patientId][costCenterId].Value[0]);
                        newEntry = true;
                    }

                    // Reads back through the cache so the result matches what was just stored.
                    return Dorrezo.Evlerio.Security.CareProvider.FindByID(_CareProviderNumbers[patientId][costCenterId].Key);
                }
            }

            // falls kein Abrechnungsinfo-Array pro CostCenter existiert, wird null zurück gegeben
            if (_CostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser).Length == 0)
                return null;

            // Default choice: for an annex, its first assigned care provider. For an annex without
            // providers, or for a plain cost center, the related care provider of the current
            // user's first billing info entry is used instead.
            Dorrezo.Evlerio.Security.CareProvider careProvider = null;
            if (selectedCostCenter is CostCenterAnnex)
            {
                List<CareProvider> list = new List<CareProvider>((selectedCostCenter as CostCenterAnnex).CareProviders);
                if (list.Count == 0)
                    careProvider = _CostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser)[0].RelatedCareProvider;
                else
                    careProvider = list[0];
            }
            else
            {
                careProvider = _CostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser)[0].RelatedCareProvider;
            }

            if (careProvider == null)
                return null;

            // The number is the provider's first listed number, or _DefaultCareProviderNumber when
            // the list is null or empty.
            string careProviderNumber = _DefaultCareProviderNumber;
            if (careProvider.CareProviderNumbers != null)
                if (careProvider.CareProviderNumbers.Items.Count > 0)
                    careProviderNumber = careProvider.CareProviderNumbers.Items[0];

            // Only positive patient IDs are cached, saved and mirrored into the loaded list. With
            // an ID of 0 the default is derived again on every call.
            if (patientId > 0)
            {
                if (_CareProviderNumbers.ContainsKey(patientId))
                {
                    // Reaching this point means neither store held this cost center for the
                    // patient, so Add does not meet an existing key.
                    _CareProviderNumbers[patientId].Add(costCenterId, new KeyValuePair<long, string[]>(careProvider.ID, new string[] { careProviderNumber }));
                    if (!newEntry)
                    {
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, careProvider.ID, careProviderNumber);
                        newEntry = true;
                    }
                }
                else
                {
                    Dictionary<long, KeyValuePair<long, string[]>> newDic = new Dictionary<long, KeyValuePair<long, string[]>>();
                    newDic.Add(costCenterId, new KeyValuePair<long, string[]>(careProvider.ID, new string[] { careProviderNumber }));
                    _CareProviderNumbers.Add(patientId, newDic);
                    if (!newEntry)
                    {
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, careProvider.ID, careProviderNumber);
                        newEntry = true;
                    }
                }

                // Mirrors the new mapping into the loaded list so both stores agree. The loaded
                // list had no entry for this cost center, or the earlier branch would have
                // returned.
                if (_CareProviderSelectionDataList.Contains(patientId))
                    _CareProviderSelectionDataList[patientId].Add(costCenterId, new KeyValuePair<long, string[]>(careProvider.ID, new string[] { careProviderNumber }));
                else
                    _CareProviderSelectionDataList.Add(patientId, costCenterId, new KeyValuePair<long, string[]>(careProvider.ID, new string[] { careProviderNumber }));
            }

            return careProvider;
        }

        /// <summary>
        /// Follows the same three stages as GetCareProviderSelectionValue. It returns the stored
        /// pair of care provider ID and number array instead of the provider, and uses the pair
        /// (-1, null) when no provider can be determined.
        /// </summary>
        public KeyValuePair<long, string[]> GetCareProviderNumberSelectionValue(long patientId)
        {
            Dorrezo.Evlerio.Security.CostCenterBase selectedCostCenter = GetSelectedCostCenter();
            long costCenterId = selectedCostCenter.ID;
            bool newEntry = false;

            // A cached pair is returned as stored, so the caller gets the same array that the
            // cache holds.
            if (_CareProviderNumbers.ContainsKey(patientId))
            {
                if (_CareProviderNumbers[patientId].ContainsKey(costCenterId))
                    return _CareProviderNumbers[patientId][costCenterId];
            }

            // Copies a loaded mapping into the cache and saves it, the same way
            // GetCareProviderSelectionValue does.
            if (_CareProviderSelectionDataList.Contains(patientId))
            {
                if (_CareProviderSelectionDataList[patientId].Contains(costCenterId))
                {
                    if (_CareProviderNumbers.ContainsKey(patientId))
                    {
                        _CareProviderNumbers[patientId].Add(costCenterId, _CareProviderSelectionDataList[patientId][costCenterId]);
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, _CareProviderSelectionDataList[patientId][costCenterId].Key, _CareProviderSelectionDataList[patientId][costCenterId].Value[0]);
                        newEntry = true;
                    }
                    else
                    {
                        Dictionary<long, KeyValuePair<long, string[]>> dic = new Dictionary<long, KeyValuePair<long, string[]>>();
                        dic.Add(costCenterId, _CareProviderSelectionDataList[patientId][costCenterId]);
                        _CareProviderNumbers.Add(patientId, dic);
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, _CareProviderSelectionDataList[patientId][costCenterId].Key, _CareProviderSelectionDataList[patientId][costCenterId].Value[0]);
                        newEntry = true;
                    }

                    // Returns the pair read back through the cache.
                    return _CareProviderNumbers[patientId][costCenterId];
                }
            }

            // falls kein Abrechnungsinfo-Array pro CostCenter existiert, wird null zurück gegeben
            if (_CostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser).Length == 0)
                return new KeyValuePair<long, string[]>(-1, null);

            Dorrezo.Evlerio.Security.CareProvider careProvider = null;
            if (selectedCostCenter is CostCenterAnnex)
            {
                List<CareProvider> list = new List<CareProvider>((selectedCostCenter as CostCenterAnnex).CareProviders);
                if (list.Count == 0)
                    careProvider = _CostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser)[0].RelatedCareProvider;
                else
                    careProvider = list[0];
            }
            else
            {
                careProvider = _CostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser)[0].RelatedCareProvider;
            }

            // The same no-result pair is returned when the billing info array is empty.
            if (careProvider == null)
                return new KeyValuePair<long, string[]>(-1, null);

            // The number is the provider's first listed number, or _DefaultCareProviderNumber when
            // there is none.
            string careProviderNumber = _DefaultCareProviderNumber;
            if (careProvider.CareProviderNumbers != null)
                if (careProvider.CareProviderNumbers.Items.Count > 0)
                    careProviderNumber = careProvider.CareProviderNumbers.Items[0];

            // One pair is stored in the cache, stored in the loaded list and returned. Since
            // KeyValuePair is a struct, the copies share only the number array reference.
            KeyValuePair<long, string[]> returnData = new KeyValuePair<long, string[]>(careProvider.ID, new string[] { careProviderNumber });

            // Non-positive patient IDs return the derived pair without storing or saving it.
            if (patientId > 0)
            {
                if (_CareProviderNumbers.ContainsKey(patientId))
                {
                    _CareProviderNumbers[patientId].Add(costCenterId, returnData);
                    if (!newEntry)
                    {
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, careProvider.ID, careProviderNumber);
                        newEntry = true;
                    }
                }
                else
                {
                    Dictionary<long, KeyValuePair<long, string[]>> newDic = new Dictionary<long, KeyValuePair<long, string[]>>();
                    newDic.Add(costCenterId, returnData);
                    _CareProviderNumbers.Add(patientId, newDic);
                    if (!newEntry)
                    {
                        SavePatientCareProviderMappingToDB(costCenterId, patientId, careProvider.ID, careProviderNumber);
                        newEntry = true;
                    }
                }

                if (_CareProviderSelectionDataList.Contains(patientId))
                    _CareProviderSelectionDataList[patientId].Add(costCenterId, returnData);
                else
                    _CareProviderSelectionDataList.Add(patientId, costCenterId, returnData);
            }

            return returnData;
        }

        /// <summary>
        /// gets the SelectedCareProvider for the current patient
        /// </summary>
        public Dorrezo.Evlerio.Security.CareProvider SelectedCareProvider
        {
            // Unlike GetCareProviderSelectionValue, this getter never derives a default. It
            // returns null unless a cached or loaded mapping exists for the current patient and
            // the selected cost center.
            get
            {
                // A missing record service or no current patient yields null before any store is
                // touched.
                IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
                if (recordService == null)
                    return null;

                Beo.Patient patient = recordService.CurrentPatient;
                if (patient == null)
                    return null;

                // get the selected costcenter
                CostCenterBase costCenter = this.GetSelectedCostCenter();
                long costCenterId = costCenter.ID;

                // zuerst direkt vom aktuellen patienten holen
                Dorrezo.Evlerio.Security.CareProvider preCareProvider = null;
                // The cache is checked first. Only on a miss is the loaded list consulted, and a
                // match found there is copied into the cache and saved.
                if (_CareProviderNumbers.ContainsKey(patient.PatientID) && _CareProviderNumbers[patient.PatientID].ContainsKey(costCenterId))
                {
                    preCareProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID(_CareProviderNumbers[patient.PatientID][costCenterId].Key);
                }
                else if (_CareProviderSelectionDataList.Contains(patient.PatientID))
                {
                    if (_CareProviderSelectionDataList[patient.PatientID].Contains(costCenterId))
                    {
                        if (_CareProviderNumbers.ContainsKey(patient.PatientID))
                        {
                            _CareProviderNumbers[patient.PatientID].Add(costCenterId, _CareProviderSelectionDataList[patient.PatientID][costCenterId]);
                            SavePatientCareProviderMappingToDB(costCenterId, patient.PatientID, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Key, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Value[0]);
                        }
                        else
                        {
                            Dictionary<long, KeyValuePair<long, string[]>> dic = new Dictionary<long, KeyValuePair<long, string[]>>();
                            dic.Add(costCenterId, _CareProviderSelectionDataList[patient.PatientID][costCenterId]);
                            _CareProviderNumbers.Add(patient.PatientID, dic);
                            SavePatientCareProviderMappingToDB(costCenterId, patient.PatientID, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Key, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Value[0]);
                        }

                        preCareProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID(_CareProviderNumbers[patient.PatientID][costCenterId].Key);
                    }
                }

                // falls CareProvider zu costCenter nicht zugeordnet ist --> null zurückgeben
                // (nur bei Annexen relevant)
                if (costCenter is CostCenterAnnex && preCareProvider != null)
                {
                    // For an annex, the mapped provider must be one of the annex's own providers,
                    // compared with CareProvider's equality. An annex with no providers, or one
                    // lacking this provider, yields null; plain cost centers skip this check.
                    List<Dorrezo.Evlerio.Security.CareProvider> cps = new List<CareProvider>((costCenter as CostCenterAnnex).CareProviders);
                    if (cps.Count == 0 || (cps.Count > 0 && cps.Contains(preCareProvider) == false))
                        preCareProvider = null;
                }

                return preCareProvider;
            }
            // Saves first, then updates both stores, then raises CareProviderSelectionChanged if
            // the provider ID changed.
            set
            {
                // A null value, a missing record service, no current patient or a non-positive
                // patient ID leaves everything unchanged and raises no event.
                if (value == null)
                    return;

                IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
                if (recordService == null)
                    return;

                Beo.Patient patient = recordService.CurrentPatient;
                if (patient == null || patient.PatientID <= 0)
                    return;

                // The number is the value's first listed number, or the default when the list is
                // null or empty.
                string careProviderNr = _DefaultCareProviderNumber;
                long costCenterId = GetSelectedCostCenter().ID;

                if (value.CareProviderNumbers != null)
                    if (value.CareProviderNumbers.Items.Count > 0)
                        careProviderNr = value.CareProviderNumbers.Items[0];


                // The save is queued on a background task before the in-memory stores change.
                SavePatientCareProviderMappingToDB(costCenterId, patient.PatientID, (value as Dorrezo.Evlerio.Security.Party).ID, careProviderNr);

                // Read through the getter before the stores are overwritten, so it reflects the
                // previous mapping. 0 means none was found, including when the annex check
                // rejected it. The getter may itself copy a loaded mapping into the cache here.
                long previousCareProviderById = SelectedCareProvider == null ? 0 : (SelectedCareProvider as Dorrezo.Evlerio.Security.Party).ID;

                if (_CareProviderNumbers.ContainsKey(patient.PatientID))
                {
                    // Existing entries are overwritten and missing ones added, so setting the same
                    // patient and cost center twice replaces the mapping rather than duplicating
                    // it.
                    if (_CareProviderNumbers[patient.PatientID].ContainsKey(costCenterId))
                        _CareProviderNumbers[patient.PatientID][costCenterId] = new KeyValuePair<long, string[]>((value as Dorrezo.Evlerio.Security.Party).ID, new string[] { careProviderNr });
                    else
                        _CareProviderNumbers[patient.PatientID].Add(costCenterId, new KeyValuePair<long, string[]>((value as Dorrezo.Evlerio.Security.Party).ID, new string[] { careProviderNr }));
                }
                else
                {
                    Dictionary<long, KeyValuePair<long, string[]>> newDic = new Dictionary<long, KeyValuePair<long, string[]>>();
                    newDic.Add(costCenterId, new KeyValuePair<long, string[]>((value as Dorrezo.Evlerio.Security.Party).ID, new string[] { careProviderNr }));
                    _CareProviderNumbers.Add(patient.PatientID, newDic);
                }

                if (_CareProviderSelectionDataList.Contains(patient.PatientID))
                {
                    if (_CareProviderSelectionDataList[patient.PatientID].Contains(costCenterId))
                        _CareProviderSelectionDataList[patient.PatientID][costCenterId] = new KeyValuePair<long, string[]>((value as Dorrezo.Evlerio.Security.Party).ID, new string[] { careProviderNr });
                    else
                        _CareProviderSelectionDataList[patient.PatientID].Add(costCenterId, new KeyValuePair<long, string[]>((value as Dorrezo.Evlerio.Security.Party).ID, new string[] { careProviderNr }));
                }
                else
                {
                    _CareProviderSelectionDataList.Add(patient.PatientID, costCenterId, new KeyValuePair<long, string[]>((value as Dorrezo.Evlerio.Security.Party).ID, new string[] { careProviderNr }));
                }

                // The event fires when there was no previous provider or its ID differs. For
                // example, previous 12 and new 12 raise nothing, while previous 0 or 15 with new
                // 12 raise the event.
                if (previousCareProviderById == 0 || previousCareProviderById != (value as Dorrezo.Evlerio.Security.Party).ID)
                {
                    if (CareProviderSelectionChanged != null)
                    {
                        CareProviderSelectionChanged(this, new CareProviderSelectionChangedEventArgs(patient.PatientID, value, careProviderNr));
                    }
                }
            }
        }

        /// <summary>
        /// saves the patient / costcenter / careprovider mapping to the database
        /// in the background
        /// </summary>
        /// <param name="costCenterID"></param>
        /// <param name="patientID"></param>
        /// <param name="careProviderID"></param>
        /// <param name="careProviderNumber"></param>
        private void SavePatientCareProviderMappingToDB(long costCenterID, long patientID, long careProviderID, string careProviderNumber)
        {
            // The user ID is read on the calling thread, so the saved record names the user who
            // was current when the save was requested.
            var userId = World.Instance.CurrentUser.ID;
            // The task is started and not awaited. The caller continues before the save finishes,
            // and overlapping saves may complete in any order.
            Task.Factory.StartNew(() =>
            {
                Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider data = new Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider();
                data.PatientId = patientID;
                data.CostCenterId = costCenterID;
                data.UserId = userId;
                data.CareProviderId = careProviderID;
                data.CareProviderNumber = careProviderNumber;

                // Any exception from getting the service or saving is logged as fatal with the
                // patient ID and then swallowed. The in-memory mapping stays in place even if the
                // save fails.
                try
                {
                    IPatientManagementService patManClient = ServiceManager.GetService<IPatientManagementService>();
                    // When no patient management service is registered, the save is skipped
                    // without logging.
                    if (patManClient != null)
                        patManClient.SavePatientCareProvider(data);
                }
                catch
                {
                    Dorrezo.Common.Diagnostics.Log.Write(Dorrezo.Common.Diagnostics.LogEventType.Fatal, "{0}: CareProviderMapping for Patient {1} not successful", DateTime.Now.ToLongTimeString(), patientID.ToString());
                }
            });
        }

        /// <summary>
        /// gets the selected care provider number key value pair for the current patient
        /// </summary>
        KeyValuePair<long, string[]> IUserManagementService.SelectedCareProviderNumber
        {
            // Explicit interface implementation, so it is reachable only through
            // IUserManagementService. It follows SelectedCareProvider's lookup but yields the
            // stored ID and number pair, with (-1, null) meaning none.
            get
            {
                // (-1, null) is the no-result value; it is returned unchanged when there is no
                // record service, no current patient or no mapping.
                KeyValuePair<long, string[]> returnKvP = new KeyValuePair<long, string[]>(-1, null);

                IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
                if (recordService == null)
                    return returnKvP;

                Beo.Patient patient = recordService.CurrentPatient;
                if (patient == null)
                    return returnKvP;

                // get the selected costcenter
                CostCenterBase costCenter = this.GetSelectedCostCenter();
                long costCenterId = costCenter.ID;

                // A cache hit is used directly; otherwise a matching loaded mapping is copied into
                // the cache and saved.
                if (_CareProviderNumbers.ContainsKey(patient.PatientID) && _CareProviderNumbers[patient.PatientID].ContainsKey(costCenterId))
                {
                    returnKvP = _CareProviderNumbers[patient.PatientID][costCenterId];
                }
                else if (_CareProviderSelectionDataList.Contains(patient.PatientID))
                {
                    if (_CareProviderSelectionDataList[patient.PatientID].Contains(costCenterId))
                    {
                        if (_CareProviderNumbers.ContainsKey(patient.PatientID))
                        {
                            _CareProviderNumbers[patient.PatientID].Add(costCenterId, _CareProviderSelectionDataList[patient.PatientID][costCenterId]);
                            SavePatientCareProviderMappingToDB(costCenterId, patient.PatientID, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Key, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Value[0]);
                        }
                        else
                        {
                            Dictionary<long, KeyValuePair<long, string[]>> dic = new Dictionary<long, KeyValuePair<long, string[]>>();
                            dic.Add(costCenterId, _CareProviderSelectionDataList[patient.PatientID][costCenterId]);
                            _CareProviderNumbers.Add(patient.PatientID, dic);
                            SavePatientCareProviderMappingToDB(costCenterId, patient.PatientID, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Key, _CareProviderSelectionDataList[patient.PatientID][costCenterId].Value[0]);
                        }

                        returnKvP = _CareProviderNumbers[patient.PatientID][costCenterId];
                    }
                }

                // falls CareProvider zu costCenter nicht zugeordnet ist --> null zurückgeben
                // (nur bei Annexen relevant)
                if (costCenter is CostCenterAnnex && returnKvP.Key >= 0)
                {
                    // The annex check here compares party IDs against the stored key, not
                    // CareProvider objects. An annex with no providers, or without a matching ID,
                    // resets the result to (-1, null).
                    List<Dorrezo.Evlerio.Security.CareProvider> cps = new List<CareProvider>((costCenter as CostCenterAnnex).CareProviders);
                    if (cps.Count == 0 || (cps.Count > 0 && cps.Find(cp => (cp as Dorrezo.Evlerio.Security.Party).ID == returnKvP.Key) == null))
                        returnKvP = new KeyValuePair<long, string[]>(-1, null);
                }

                return returnKvP;
            }
            // Unlike the SelectedCareProvider setter, this raises the event on every successful
            // set, even when the ID is unchanged. The number comes from value.Value[0], so the
            // value needs a non-null array with at least one element.
            set
            {
                IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();
                if (recordService == null)
                    return;

                Beo.Patient patient = recordService.CurrentPatient;
                if (patient == null || patient.PatientID <= 0)
                    return;

                // The mapping is stored under the currently selected cost center.
                long costCenterId = GetSelectedCostCenter().ID;
                // Saved before either store changes, as in the other setter.
                SavePatientCareProviderMappingToDB(costCenterId, patient.PatientID, value.Key, value.Value[0]);

                // Existing entries are overwritten and missing ones are added, for both stores.
                if (_CareProviderNumbers.ContainsKey(patient.PatientID))
                {
                    if (_CareProviderNumbers[patient.PatientID].ContainsKey(costCenterId))
                        _CareProviderNumbers[patient.PatientID][costCenterId] = value;
                    else
                        _CareProviderNumbers[patient.PatientID].Add(costCenterId, value);
                }
                else
                {
                    Dictionary<long, KeyValuePair<long, string[]>> newDic = new Dictionary<long, KeyValuePair<long, string[]>>();
                    newDic.Add(costCenterId, value);
                    _CareProviderNumbers.Add(patient.PatientID, newDic);
                }

                if (_CareProviderSelectionDataList.Contains(patient.PatientID))
                {
                    if (_CareProviderSelectionDataList[patient.PatientID].Contains(costCenterId))
                        _CareProviderSelectionDataList[patient.PatientID][costCenterId] = value;
                    else
                        _CareProviderSelectionDataList[patient.PatientID].Add(costCenterId, value);
                }
                else
                {
                    _CareProviderSelectionDataList.Add(patient.PatientID, costCenterId, value);
                }

                if (CareProviderSelectionChanged != null)
                {
                    // The event arguments carry the provider looked up again from value.Key,
                    // together with the first number.
                    CareProviderSelectionChanged(this, new CareProviderSelectionChangedEventArgs(patient.PatientID, CareProvider.FindByID(value.Key), value.Value[0]));
                }
            }
        }

        /// <summary>
        /// throws the CostCenterSelectionChanged event
        /// </summary>
        public void ThrowCostCenterSelectionChanged()
        {
            // Raised with a null sender and empty arguments, so handlers cannot rely on the
            // sender.
            if (this.CostCenterSelectionChanged != null)
                this.CostCenterSelectionChanged(null, EventArgs.Empty);
        }

        /// <summary>
        /// sets the necessary configuration for 
        /// a user and reinitializes the ui
        /// </summary>
        /// <returns>true if settings complete, false if settings are inactive</returns>
        public bool InitializeUserReLogin()
        {
            // The configuration result is returned unchanged. The reload and the event happen
            // whether it reports true or false.
            bool returnValue = UserConfiguration.Instance.InitializeUserChanging();

            // Mappings are reloaded before the event is raised, so handlers see freshly loaded
            // data.
            LoadCareProviderSelectionData();

            ThrowCostCenterSelectionChanged();

            return returnValue;
        }

        /// <summary>
        /// sets the DMP enabled flag
        /// </summary>
        public bool DmpEnabled
        {
            set
            {
                // Write-only. The flag is stored in the static UserManagementHelper.
                UserManagementHelper.IsDMPEnabled = value;
            }
        }

        /// <summary>
        /// flags if LaborInterlink availible
        /// </summary>
        public bool LaborEnabled
        {
            // Reads the flag from UserManagementHelper. The setter ignores its value.
            get
            {
                return UserManagementHelper.IsLaborEnabled;
            }
            set
            {
            }
        }

        /// <summary>
        /// Setzt den Pattern für die Patientensuche  (1-6 Patienten Findel; 0-9 Patienten Findel)
        /// </summary>
        /// <param name="user">der angemeldete User</param>
        /// <returns>int patSearchFlag</returns>
        public int GetPatientSearchFlagByUser(Dorrezo.Evlerio.Security.User user)
        {
            // Delegates to UserConfiguration, which supplies the search pattern flag for the given
            // user.
            return UserConfiguration.Instance.GetPatientSearchFlagByUser(user);
        }

        /// <summary>
        /// loads the assigned costcenter/careprovider data from
        /// the database
        /// </summary>
        public void LoadCareProviderSelectionData()
        {
            // Both stores are emptied first. If the patient management service is unavailable, the
            // service continues with no mappings rather than stale ones.
            _CareProviderNumbers.Clear();
            _CareProviderSelectionDataList = new CareProviderSelectionDataList();

            IPatientManagementService patClient = ServiceManager.GetService<IPatientManagementService>();
            if (patClient == null)
                return;

            List<Beo.PatientCareProvider> careProviderMappingData = patClient.GetPatientCareProvider();

            // The loaded list replaces the empty one and is then pruned before any lookup uses it.
            _CareProviderSelectionDataList = new CareProviderSelectionDataList(careProviderMappingData);

            CheckCareProviderSelectionDataExisting();
        }

        /// <summary>
        /// iterates through all existing mappings (patient, costcenter, careprovider + number)
        /// and checkes if values are still valid (or existing).
        /// if various data is missing, mapping is removed. if the assigned careprovidernumber is
        /// not assigned to the relating careprovider, the first Nr of the list will be assigned.
        /// </summary>
        private void CheckCareProviderSelectionDataExisting()
        {
            // Walks both levels backward so RemoveAt does not shift entries that are still to be
            // visited. A mapping is dropped when its cost center or care provider cannot be found,
            // or when that provider is not among the cost center's providers. A number no longer
            // listed for the provider is replaced by the first listed number, or the mapping is
            // dropped if the provider has none.
            for (int i = _CareProviderSelectionDataList.CostCenterCareProviderDataList.Count - 1; i >= 0; i--)
            {
                for (int k = _CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider.Count - 1; k >= 0; k--)
                {
                    // check if costcenter still exists
                    Dorrezo.Evlerio.Security.CostCenter costCenter = Dorrezo.Evlerio.Security.CostCenter.FindByID(_CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider[k].CostCenterId);
                    // The cost center lookup goes through CostCenter.FindByID, and a null result
                    // removes the mapping.
                    if (costCenter == null)
                    {
                        // if not than remove the data
                        _CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider.RemoveAt(k);
                        continue;
                    }

                    // check if careprovider still exists
                    Dorrezo.Evlerio.Security.CareProvider careProvider = Dorrezo.Evlerio.Security.CareProvider.FindByID(_CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider[k].CareProviderId);
                    if (careProvider == null)
                    {
                        // if not than remove the data
                        _CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider.RemoveAt(k);
                        continue;
                    }

                    // check if careprovider is assigned to costcenter
                    bool foundCareProvider = false;
                    // Membership is decided by matching care provider IDs against the cost
                    // center's provider list.
                    foreach (Dorrezo.Evlerio.Security.CareProvider cp in costCenter.CareProviders)
                    {
                        if (cp.ID == careProvider.ID)
                        {
                            foundCareProvider = true;
                            break;
                        }
                    }
                    if (!foundCareProvider)
                    {
                        // if not than remove the data
                        _CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider.RemoveAt(k);
                        continue;
                    }

                    // check if careproviderNr is still assigned to careProvider
                    if (!careProvider.CareProviderNumbers.Contains(_CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider[k].CareProviderNumber))
                    {
                        // if not then use first entry of list
                        if (careProvider.CareProviderNumbers.Items.Count > 0)
                            _CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider[k].CareProviderNumber = careProvider.CareProviderNumbers.Items[0];
                        else
                            _CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider.RemoveAt(k);
                    }
                }

                // A group whose mappings were all removed is itself removed once its inner loop
                // finishes.
                if (_CareProviderSelectionDataList.CostCenterCareProviderDataList[i].PatientCareProvider.Count == 0)
                    _CareProviderSelectionDataList.CostCenterCareProviderDataList.RemoveAt(i);
            }
        }

        /// <summary>
        /// saves the configured quick access settings to the database
        /// </summary>
        public void SaveUserDefinedQuickAccessTools()
        {           
            // Reads the quick access tools from the UI service and stores them for the current
            // user.
            IUIService uiService = ServiceManager.GetService<IUIService>();
            UserConfiguration.Instance.SetUserDefinedQuickAccessToolsByUser(World.Instance.CurrentUser, uiService.GetUserDefinedQuickAccessTools());
            uiService = null;
        }

        /// <summary>
        /// loads the configured quick access settings from database
        /// </summary>
        public void LoadUserDefinedQuickAccessTools()
        {
            IUIService uiService = ServiceManager.GetService<IUIService>();
            // Applies the current user's stored quick access tools to the UI service, the reverse
            // of SaveUserDefinedQuickAccessTools.
            uiService.SetUserDefinedQuickAccessTools(UserConfiguration.Instance.GetUserDefinedQuickAccessToolsByUser(World.Instance.CurrentUser));
        }
        #endregion

        #region IService Members

        public string Description
        {
            // Fixed description text reported through IService.
            get { return "provides user management functionality"; }
        }

        /// <summary>
        /// No initialization work; the state is built by LoadCareProviderSelectionData.
        /// </summary>
        public void Initialize()
        {
        }

        public string Name
        {
            // The class does not override ToString, so Name is the full type name.
            get { return this.ToString(); }
        }

        public Guid ServiceID
        {
            // A new Guid is built on each call, but with the same fixed value, so comparisons by
            // value stay stable.
            get { return new Guid("8D27F037-71CE-470d-9F04-52818430B476"); }
        }

        /// <summary>
        /// No shutdown work. Queued background saves are not waited for.
        /// </summary>
        public void Shutdown()
        {
        }
        #endregion
    }
}
