/*
 * Keeps a shared, time-limited cache of each patient's non-accounted Scheine and a combo box that
 * lets the user pick one of them. It also provides the service-level operations for ordering
 * Scheine, opening the Schein management view, checking whether a KVK may be edited and filling in
 * extra Leistung data. All combo boxes share one static ScheinList. They rebuild their items from
 * it whenever the service raises added, deleted, updated, reactivated or accounted events for
 * their patient. The indexer reloads a patient's entry from the legacy service once it is more
 * than ten seconds old, so repeated reads within that window reuse the same dictionary. The Throw
 * methods are how other code notifies these combo boxes and other subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class ScheinManagementService : IScheinManagementService
    {
        /// <summary>
        /// Per-patient cache of Scheine keyed by ScheinId, with a parallel map of when each
        /// patient's entry was last stored or reloaded.
        /// </summary>
        private class ScheinList
        {
            /// <summary>
            /// Outer key is the patient id, inner key is ScheinId. An entry may hold null if the
            /// setter was given null.
            /// </summary>
            private Dictionary<long, Dictionary<long, Schein>> _ScheinList = new Dictionary<long, Dictionary<long, Schein>>();
            /// <summary>
            /// Written by Add, the setter and a refresh, so every patient in _ScheinList normally
            /// also has a timestamp here.
            /// </summary>
            private Dictionary<long, DateTime> _RefreshTimeStamp = new Dictionary<long, DateTime>();

            /// <summary>
            /// Returns null for an unknown patient. For a known patient whose timestamp is older
            /// than ten seconds, the getter reloads the entry in place and returns it. Example:
            /// stored at t, read at t+12s, so span 12s is greater than 10s and the entry is
            /// refetched; a read at t+5s returns the stored dictionary untouched.
            /// </summary>
            public Dictionary<long, Schein> this[long patientId]
            {
                get
                {
                    if (!(_ScheinList.ContainsKey(patientId)))
                    {
                        // No fetch happens for unknown patients; a patient enters the cache only
                        // through Add or the setter.
                        return null;
                    }

                    // If the patient has no timestamp, isOutdated stays false and the entry is
                    // never refreshed.
                    bool isOutdated = false;
                    DateTime now = DateTime.Now;
                    if (_RefreshTimeStamp.ContainsKey(patientId))
                    {
                        TimeSpan span = now.Subtract(_RefreshTimeStamp[patientId]);
                        TimeSpan timeout = TimeSpan.FromSeconds(10);
                        if (span > timeout)
                        {
                            isOutdated = true;
                        }
                    }

                    if (isOutdated)
                    {
                        // The legacy service is disposed when the using block ends, after the
                        // reload completes.
                        using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService smService =
                            Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
                        {
                            // Recreates a dictionary that was stored as null so it can be refilled
                            // in place. Callers holding the old dictionary object see the new
                            // contents.
                            if (_ScheinList[patientId] == null)
                            {
                                _ScheinList[patientId] = new Dictionary<long, Schein>();
                            }
                            _ScheinList[patientId].Clear();
                            // Dictionary.Add below throws ArgumentException if the service returns
                            // two Scheine with the same ScheinId.
                            List<Schein> scheine = new List<Schein>(smService.GetNonAccountedScheineByPatient(patientId));
                            foreach (Schein schein in scheine)
                            {
                                _ScheinList[patientId].Add(schein.ScheinId, schein);
                            }
                        }

                        // The timestamp is only moved after a successful reload, so a thrown
                        // exception leaves the entry outdated and the next read retries.
                        if (_RefreshTimeStamp.ContainsKey(patientId))
                        {
                            _RefreshTimeStamp[patientId] = now;
                        }
                        else
                        {
                            _RefreshTimeStamp.Add(patientId, now);
                        }
                    }


                    return _ScheinList[patientId];
                }

                // Replaces the patient's dictionary (null is allowed) and marks it fresh, so the
                // getter will not reload it for the next ten seconds.
                set
                {
                    if (!(_ScheinList.ContainsKey(patientId)))
                    {
                        // Inserting null first lets the assignment below work the same way for new
                        // and existing patients.
                        _ScheinList.Add(patientId, null);
                    }
                    _ScheinList[patientId] = value;

                    DateTime now = DateTime.Now;
                    if (_RefreshTimeStamp.ContainsKey(patientId))
                    {
                        _RefreshTimeStamp[patientId] = now;
                    }
                    else
                    {
                        _RefreshTimeStamp.Add(patientId, now);
                    }
                }
            }

            /// <summary>
            /// Dictionary.Add throws ArgumentException if the patient is already cached; use the
            /// indexer setter to replace an existing entry.
            /// </summary>
            public void Add(long key, Dictionary<long, Schein> scheine)
            {
                _ScheinList.Add(key, scheine);
                _RefreshTimeStamp.Add(key, DateTime.Now);
            }

            public bool ContainsKey(long key)
            {
                return _ScheinList.ContainsKey(key);
            }

            /// <summary>
            /// Drops both the Scheine and the timestamp. A missing key is ignored.
            /// </summary>
            public void Remove(long key)
            {
                if (_RefreshTimeStamp.ContainsKey(key))
                {
                    _RefreshTimeStamp.Remove(key);
                }

                if (_ScheinList.ContainsKey(key))
                {
                    _ScheinList.Remove(key);
                }
            }
        }

        private partial class ScheinSelectionComboBox : ComboBox
        {
            /// <summary>
            /// The patient whose Scheine this box shows. Every event handler ignores events for
            /// other patients, except the accounted handler.
            /// </summary>
            private long _PatientId;
            private IScheinManagementService _ScheinService;
            /// <summary>
            /// Static, so the counts and the cache below are shared by every
            /// ScheinSelectionComboBox in the process.
            /// </summary>
            private static Dictionary<long, int> _AmountNonAccountedScheine;
            /// <summary>
            /// Shared cache that all handlers read to rebuild their item lists. Each read through
            /// its indexer may trigger a reload.
            /// </summary>
            private static ScheinList _ScheinSources;

            private bool _Disposed;

            /// <summary>
            /// Maps the selected ComboBoxItem back to a Schein through its Tag, which is cast to
            /// long and must hold the ScheinId. Yields null when nothing is selected, the patient
            /// is not cached, or the id is no longer in the cache.
            /// </summary>
            private Schein CurrentlySelectedSchein
            {
                get
                {
                    ComboBoxItem selectedItem = SelectedItem as ComboBoxItem;
                    // The cache indexer is evaluated several times here, and each time it may
                    // reload the patient's dictionary if ten seconds have passed.
                    if (selectedItem == null || !_ScheinSources.ContainsKey(_PatientId) ||
                        _ScheinSources[_PatientId] == null || !_ScheinSources[_PatientId].ContainsKey((long) selectedItem.Tag))
                    {
                        return null;
                    }
                    return _ScheinSources[_PatientId][((long) selectedItem.Tag)];
                }

                // Assigning null or a Schein that is not in the cache clears the selection instead
                // of adding an item.
                set
                {
                    if (value == null || !_ScheinSources.ContainsKey(_PatientId) || _ScheinSources[_PatientId] == null ||
                        !_ScheinSources[_PatientId].ContainsKey(value.ScheinId))
                    {
                        SelectedItem = null;
                        return;
                    }
                    SelectScheinItem(value.ScheinId);
               }
            }

            public static ScheinList ScheinSources
            {
                get { return _ScheinSources; }
            }

            /// <summary>
            /// Creates the shared collections once, before any instance is constructed.
            /// </summary>
            static ScheinSelectionComboBox()
            {
                _AmountNonAccountedScheine = new Dictionary<long, int>();
                _ScheinSources = new ScheinList();
            }

            /// <summary>
            /// Builds the box without an initial list. Unlike the other constructor, it does not
            /// listen for cost-center changes.
            /// </summary>
            public ScheinSelectionComboBox(IScheinManagementService scheinService, long patientID)
            {
                if (scheinService == null) throw new ArgumentNullException("smService");

                _ScheinService = scheinService;
                _PatientId = patientID;

                DropDownStyle = ComboBoxStyle.DropDownList;
                // The data source must be set before SelectScheinItem(-1) below. The events are
                // subscribed before any selection is made.
                SetDataSource(null);

                _ScheinService.ScheinAdded += ScheinService_ScheinAdded;
                _ScheinService.ScheinDeleted += ScheinService_ScheinDeleted;
                _ScheinService.ScheinUpdated += ScheinService_ScheinUpdated;
                _ScheinService.CurrentScheinChanged += ScheinService_CurrentScheinChanged;
                _ScheinService.ScheinReactivated += ScheinService_ScheinReactivated;
                _ScheinService.ScheineAccounted += ScheinService_ScheineAccounted;

                // -1 is the ScheinId value the handlers in this class pass when no particular
                // Schein is to be kept selected.
                SelectScheinItem(-1);
            }

            /// <summary>
            /// Builds the box from a given list and also reloads when the user's cost-center
            /// selection changes, if a user management service is available.
            /// </summary>
            public ScheinSelectionComboBox(IScheinManagementService scheinService, long patientId,
                List<Schein> scheine)
            {
                if (scheinService == null) throw new ArgumentNullException("smService");

                _ScheinService = scheinService;
                _PatientId = patientId;

                DropDownStyle = ComboBoxStyle.DropDownList;
                SetDataSource(scheine);

                _ScheinService.ScheinAdded += ScheinService_ScheinAdded;
                _ScheinService.ScheinDeleted += ScheinService_ScheinDeleted;
                _ScheinService.ScheinUpdated += ScheinService_ScheinUpdated;
                _ScheinService.CurrentScheinChanged += ScheinService_CurrentScheinChanged;
                _ScheinService.ScheinReactivated += ScheinService_ScheinReactivated;
                _ScheinService.ScheineAccounted += ScheinService_ScheineAccounted;

                IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
                if (userService != null)
                {
                    userService.CostCenterSelectionChanged += UserService_CostCenterSelectionChanged;
                }

                SelectScheinItem(-1);
            }

            /// <summary>
            /// Reloads with no list, then reads the selection that remains. If none remains, the
            /// service raises CurrentScheinChanged with -1 as both ids, so listeners learn that no
            /// Schein is current.
            /// </summary>
            private void UserService_CostCenterSelectionChanged(object sender, EventArgs e)
            {
                SetDataSource(null);
                long currentScheinId = CurrentlySelectedSchein == null ? -1 : CurrentlySelectedSchein.ScheinId;
                if (currentScheinId == -1)
                {
                    _ScheinService.ThrowCurrentScheinChanged(_PatientId, currentScheinId, currentScheinId);
                }

                SelectScheinItem(currentScheinId);
            }

            /// <summary>
            /// Mirrors the service's current Schein into this box. It returns early for other
            /// patients, and when the same ScheinId is already selected, which prevents a redundant
            /// reselection.
            /// </summary>
            private void ScheinService_CurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
            {
                if (e.PatientID != _PatientId)
                {
                    return;
                }

                if (CurrentlySelectedSchein != null && CurrentlySelectedSchein.ScheinId == e.ScheinID)
                {
                    return;
                }

                // The property setter silently clears the selection if e.Schein is null or not
                // cached for this patient.
                CurrentlySelectedSchein = e.Schein;
                if (CurrentlySelectedSchein == null)
                {
                    // Raised by hand so listeners are told about the empty selection even though
                    // no item was chosen.
                    OnSelectedIndexChanged(EventArgs.Empty);
                }
            }

            /// <summary>
            /// Rebuilds the items from the cached Scheine, swapping in the updated object, and
            /// restores the previous selection by id, or -1 if there was none.
            /// </summary>
            private void ScheinService_ScheinUpdated(object sender, ScheinUpdatedEventArgs e)
            {
                if (_PatientId != e.Schein.PatientId)
                {
                    return;
                }

                long currentScheinId = CurrentlySelectedSchein == null ? -1 : CurrentlySelectedSchein.ScheinId;

                List<Schein> scheine = new List<Schein>();

                if (ScheinSources.ContainsKey(_PatientId))
                {
                    // i always equals the index of the item just added, so scheine[i] replaces
                    // that item. Example: cache holds ids 5 and 7 and id 7 is updated, giving
                    // [cached 5, e.Schein].
                    int i = 0;
                    foreach (Schein item in ScheinSources[_PatientId].Values)
                    {
                        scheine.Add(item);
                        if (item.ScheinId == e.ScheinID)
                        {
                            scheine[i] = e.Schein;
                        }
                        i++;
                    }
                }

                SetDataSource(scheine);
                SelectScheinItem(currentScheinId);
            }

            /// <summary>
            /// Rebuilds the items without the deleted Schein and resets the selection. When the box
            /// ends up empty, it also clears the service's current Schein for this patient.
            /// </summary>
            private void ScheinService_ScheinDeleted(object sender, ScheinDeletedEventArgs e)
            {
                if (_PatientId != e.PatientId)
                {
                    return;
                }

                Schein deletedSchein = null;
                // A new list is built and handed to SetDataSource; the cached dictionary itself is
                // not edited here.
                List<Schein> scheine = new List<Schein>();

                if (ScheinSources.ContainsKey(_PatientId))
                {
                    foreach (Schein item in ScheinSources[_PatientId].Values)
                    {
                        scheine.Add(item);
                        if (item.ScheinId == e.ScheinID)
                        {
                            deletedSchein = item;
                        }
                    }
                }
                if (deletedSchein != null)
                {
                    scheine.Remove(deletedSchein);
                }

                SetDataSource(scheine);

                SelectScheinItem(-1);

                // Only after the reload does Items reflect the remaining Scheine, so this check
                // must follow SetDataSource.
                if (this.Items.Count < 1)
                {
                    _ScheinService.CurrentScheinByPatientID[_PatientId] = null;
                }
            }

            /// <summary>
            /// Adds the new Schein unless its id is already cached, then selects it. An add
            /// therefore always moves the selection to the added Schein.
            /// </summary>
            private void ScheinService_ScheinAdded(object sender, ScheinAddedEventArgs e)
            {
                if (_PatientId != e.AddedSchein.PatientId)
                {
                    return;
                }

                bool scheinAlreadyExist = false;
                List<Schein> scheine = new List<Schein>();
                if (ScheinSources.ContainsKey(_PatientId))
                {
                    foreach (Schein item in ScheinSources[_PatientId].Values)
                    {
                        scheine.Add(item);
                        if (item.ScheinId == e.AddedSchein.ScheinId)
                        {
                            scheinAlreadyExist = true;
                        }
                    }
                }
                if (!scheinAlreadyExist)
                {
                    scheine.Add(e.AddedSchein);
                }
                SetDataSource(scheine);

                SelectScheinItem(e.AddedSchein.ScheinId);
            }

            /// <summary>
            /// Works like the add handler: the reactivated Schein is appended if it is not cached,
            /// and then selected by e.ScheinID.
            /// </summary>
            private void ScheinService_ScheinReactivated(object sender, ScheinReactivatedEventArgs e)
            {
                if (_PatientId != e.Schein.PatientId)
                {
                    return;
                }

                bool scheinAlreadyExist = false;
                List<Schein> scheine = new List<Schein>();
                if (ScheinSources.ContainsKey(_PatientId))
                {
                    foreach (Schein item in ScheinSources[_PatientId].Values)
                    {
                        scheine.Add(item);
                        if (item.ScheinId == e.ScheinID)
                        {
                            scheinAlreadyExist = true;
                        }
                    }
                }
                if (!scheinAlreadyExist)
                {
                    scheine.Add(e.Schein);
                }
                SetDataSource(scheine);

                SelectScheinItem(e.ScheinID);
            }

            /// <summary>
            /// Has no patient check. It removes, from this box's own patient list, every Schein
            /// whose id is in AccountedScheinIds. When no id matches, the list is still rebuilt and
            /// the selection reset.
            /// </summary>
            private void ScheinService_ScheineAccounted(object sender, ScheineAccountedEventArgs e)
            {
                List<Schein> accountedScheine = new List<Schein>();
                List<Schein> scheine = new List<Schein>();
                if (ScheinSources.ContainsKey(_PatientId))
                {
                    foreach (Schein item in ScheinSources[_PatientId].Values)
                    {
                        scheine.Add(item);
                        if (e.AccountedScheinIds.Contains(item.ScheinId))
                        {
                            accountedScheine.Add(item);
                        }
                    }
                }
                if (accountedScheine.Count > 0)
                {
                    foreach (Schein item in accountedScheine)
                    {
                        scheine.Remove(item);
                    }
                }

                SetDataSource(scheine);

                SelectScheinItem(-1);

                // An empty box means the patient has no non-accounted Schein left, so the
                // service's current Schein for the patient is cleared.
                if (this.Items.Count < 1)
                {
                    _ScheinService.CurrentScheinByPatientID[_PatientId] = null;
                }
            }
        }

        #region IService Interface Members

        public string Description
        {
            get { return "Provides access to ScheinManagement data"; }
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Uses the object's ToString result as the service name.
        /// </summary>
        public string Name
        {
            get { return this.ToString(); }
        }

        public Guid ServiceID
        {
            // A new Guid is built on every call, but always from the same literal, so the value is
            // constant.
            get { return new Guid("98F8C126-EB02-406d-A380-8D2C1C0FB780"); }
        }

        public void Shutdown()
        {
        }

        /// <summary>
        /// Sorts in place, newest quarter first, and within a quarter by type priority, highest
        /// first. Ties go to the higher ScheinId.
        /// </summary>
        public void SortScheine(List<Schein> scheine)
        {
            // KVKs are looked up once per distinct KvkId before sorting, so the comparer usually
            // finds them in this local list instead of calling PmService.
            List<KVK> listKVK = new List<KVK>();
            foreach (Schein s in scheine)
            {
                if (!(listKVK.Exists(p => p.KVKID.Equals(s.KvkId))))
                {
                    KVK kvk = PmService.GetKvkByKvkID(s.KvkId);
                    if (kvk != null)
                    {
                        listKVK.Add(kvk);
                    }
                }
            }
            // Each Schein gets the key Year*1000 + QuarterIndex*100 + priority. Example: in the
            // same quarter, Notfall adds 90 and BG adds 82, so Notfall sorts before BG. A later
            // year or quarter outweighs any priority, because priorities stay below 100.
            scheine.Sort(delegate (Schein s1, Schein s2)
            {
                Quarter q1 = new Quarter(s1.FK4101);
                Quarter q2 = new Quarter(s2.FK4101);
                int q1prio = 0;
                int q2prio = 0;
                switch (s1.ScheinType)
                {
                    case ScheinType.Notfall: q1prio = 90; break;
                    // AmbulanteBehandlung ranks highest after Notfall (83). It drops to 0, below
                    // every listed type in the quarter, when its KVK cannot be found or is not
                    // Visible.
                    case ScheinType.AmbulanteBehandlung:
                        q1prio = 83;
                        KVK p1KVK = null;
                        // A KvkId that resolved to null is never added to listKVK, so each
                        // comparison involving it calls PmService again.
                        if (listKVK.Exists(p => p.KVKID.Equals(s1.KvkId)))
                        {
                            p1KVK = listKVK.Find(p => p.KVKID.Equals(s1.KvkId));
                        }
                        else
                        {
                            p1KVK = PmService.GetKvkByKvkID(s1.KvkId);
                            if (p1KVK != null)
                            {
                                listKVK.Add(p1KVK);
                            }
                        }
                        if (p1KVK == null || !(p1KVK.Visible))
                        {
                            q1prio = 0;
                        }
                        break;
                    case ScheinType.BG: q1prio = 82; break;
                    case ScheinType.Privat: q1prio = 81; break;
                    case ScheinType.IGel: q1prio = 80; break;
                    case ScheinType.Anstalt: q1prio = 70; break;
                    // Types not listed in the switch keep priority 0.
                    case ScheinType.H: q1prio = 60; break;
                    case ScheinType.AV: q1prio = 50; break;
                    case ScheinType.DmpKostenerstattung: q1prio = 40; break;
                    case ScheinType.IV: q1prio = 30; break;
                }
                switch (s2.ScheinType)
                {
                    case ScheinType.Notfall: q2prio = 90; break;
                    case ScheinType.AmbulanteBehandlung:
                        q2prio = 83;
                        KVK r2KVK = null;
                        if (listKVK.Exists(p => p.KVKID.Equals(s2.KvkId)))
                        {
                            r2KVK = listKVK.Find(p => p.KVKID.Equals(s2.KvkId));
                        }
                        else
                        {
                            r2KVK = PmService.GetKvkByKvkID(s2.KvkId);
                            if (r2KVK != null)
                            {
                                listKVK.Add(r2KVK);
                            }
                        }
                        if (r2KVK == null || !(r2KVK.Visible))
                        {
                            q2prio = 0;
                        }
                        break;
                    case ScheinType.BG: q2prio = 82; break;
                    case ScheinType.Privat: q2prio = 81; break;
                    case ScheinType.IGel: q2prio = 80; break;
                    case ScheinType.Anstalt: q2prio = 70; break;
                    case ScheinType.H: q2prio = 60; break;
                    case ScheinType.AV: q2prio = 50; break;
                    case ScheinType.DmpKostenerstattung: q2prio = 40; break;
                    case ScheinType.IV: q2prio = 30; break;
                }
                int q1value;
                int q2value;
                const int max = 999999999;
                q1value = max;
                q2value = max;
                // The max assignments above are overwritten here.
                q1value = q1.Year * 1000 + (int)q1.QuarterIndex * 100 + q1prio;
                q2value = q2.Year * 1000 + (int)q2.QuarterIndex * 100 + q2prio;

                // Equal keys fall back to ScheinId, negated so the higher id comes first. This
                // keeps the ordering deterministic for Scheine of the same quarter and priority.
                if (q1value.Equals(q2value))
                {
                    return -s1.ScheinId.CompareTo(s2.ScheinId);
                }
                else
                {
                    // Negating CompareTo turns the ascending List.Sort into descending order of
                    // the key.
                    return -q1value.CompareTo(q2value);
                }
            }
            );
        }

        /// <summary>
        /// Does nothing without an active document window or a Schein. Otherwise it adds the Schein
        /// management view if it is missing, activates it, selects the Schein and opens the edit
        /// form modally.
        /// </summary>
        public void OpenScheinInScheinManagement(Schein schein, Patient patient)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.Document == null || schein == null)
            {
                return;
            }

            if (!AppRuntime.LayoutManager.ActiveChildWindow.Document.SubViewExists(this.ScheinManagementSubViewDefaultKey))
            {
                SubView subView = this.GetScheinManagementSubView(patient);
                // When the view cannot be created for this patient, the method stops before
                // activating anything or opening the form.
                if (subView == null)
                {
                    return;
                }

                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(this.ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagement_Caption);
            }

            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(this.ScheinManagementSubViewDefaultKey);

            SubView activeSubView = AppRuntime.LayoutManager.ActiveChildWindow.Views[this.ScheinManagementSubViewDefaultKey];
            // The view is only told which Schein to select when it is the ScheinManagementView
            // type; any other registered view is just activated.
            if (activeSubView is ScheinManagementView)
            {
                ((ScheinManagementView)activeSubView).SetSelectedSchein(schein);
            }

            // Lets pending window messages from adding and activating the view run before the
            // modal dialog blocks the message loop.
            Application.DoEvents();

            // The dialog result is not inspected, and the method returns once the form closes.
            this.GetEditScheinForm(schein, patient).ShowDialog();
        }

        /// <summary>
        /// Returns true only if the user answers Yes and the Schein management view is present or
        /// could be added and then activated. It returns false when the user declines or no view
        /// can be shown.
        /// </summary>
        public bool HandleScheinCreation(Patient patient, IWin32Window owner)
        {
            // owner is cast with as, so a window that is not a Control is passed on as null.
            if (MessageDialog.YesNo((owner as Control), SR.ScheinManagement_ScheinManagmentViewQuestion) == DialogResult.No)
            {
                return false;
            }

            if (AppRuntime.LayoutManager.ActiveChildWindow == null || AppRuntime.LayoutManager.ActiveChildWindow.Document == null)
            {
                return false;
            }

            if (!AppRuntime.LayoutManager.ActiveChildWindow.Document.SubViewExists(ScheinManagementSubViewDefaultKey))
            {
                SubView subView = GetScheinManagementSubView(patient);
                if (subView == null)
                {
                    return false;
                }

                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(ScheinManagementSubViewDefaultKey, subView, SR.ScheinManagement_Caption);
            }

            AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(ScheinManagementSubViewDefaultKey);
            return true;
        }

        /// <summary>
        /// Nachdem ein Schein reaktiviert wurde, muss hier der ScheinReactivated Event gefeuert werden.
        /// </summary>
        public void ThrowScheinReactivated(Schein schein)
        {
            // Raises the event only when there is at least one subscriber, which guards against
            // invoking a null delegate.
            if (ScheinReactivated != null)
            {
                ScheinReactivated(this, new ScheinReactivatedEventArgs(schein));
            }
        }

        /// <summary>
        /// Nachdem ein Schein reaktiviert wurde, muss hier der ScheinResetForReaccounting Event gefeuert werden.
        /// </summary>
        public void ThrowScheinResetForReaccounting(Schein schein)
        {
            if (ScheinResetForReaccounting != null)
            {
                ScheinResetForReaccounting(this, new ScheinResetForReaccountingEventArgs(schein));
            }
        }


        /// <summary>
        /// Prüft, ob die angegebene KVK für das angegebene Vierteljahr editiert werden darf.
        /// </summary>
        /// <param name="kvk">KVK</param>
        /// <param name="quarter">Vierteljahr der Schein</param>
        /// <param name="owner">Fensterverwalter</param>
        /// <returns>Gibt true wenn die KVK editiert werden darf, ansonsten false.</returns>
        public bool IsKvkEditableForQuarter(KVK kvk, int quarter, IWin32Window owner)
        {
            // The checks run in a fixed order, and the first one that matches decides the result,
            // so reordering them changes which KVKs count as editable.
            if (kvk == null)
            {
                return false;
            }

            // A KVK is never editable for the current quarter.
            if (quarter == GetCurrentQuarter())
            {
                return false;
            }

            // A KVK from a different quarter than the one asked about is reported as editable,
            // without checking its Scheine.
            if (new QuarterComparer().Compare(GetQuarter(kvk.Quarter), quarter) != 0)
            {
                return true;
            }

            // A KVK that has a LastRead value set is not editable.
            if (kvk.LastRead != null)
            {
                return false;
            }

            List<Schein> scheine = GetScheineByPatientID(kvk.PatientID);
            // Keeps only this patient's Scheine that were created from this KVK.
            scheine.RemoveAll(delegate(Schein schein) { return schein.KvkId != kvk.KVKID; });

            // A KVK with no Scheine attached is editable.
            if (scheine.Count == 0)
            {
                return true;
            }

            // Any accounted Schein on this KVK blocks editing.
            if (scheine.Exists(delegate(Schein schein) { return schein.Accounted; }))
            {
                return false;
            }

            ILeistungsvergabeService levService = ServiceManager.GetService<ILeistungsvergabeService>();
            // Only IvSchein entries are checked further. A Leistung whose additional accounting
            // data shows Accounted or Checked blocks editing, even if the Schein itself is not
            // accounted.
            foreach (Schein schein in scheine)
            {
                if (schein is IvSchein)
                {
                    List<Leistung> leistungen = new List<Leistung>(levService.GetLeistungByScheinId(schein.ScheinId, owner));
                    if (leistungen != null && leistungen.Count > 0)
                    {
                        List<LeistungAdditionalData> leistungsSeabillData = HaService.GetLeistungAdditionalAccountingData(leistungen.ToArray());
                        if (leistungsSeabillData != null && leistungsSeabillData.Count > 0)
                        {
                            foreach (Leistung leistung in leistungen)
                            {
                                if (leistungsSeabillData.Exists(delegate(LeistungAdditionalData accountedLei) { return leistung.LeistungId == accountedLei.LeistungId && (accountedLei.AccountingState == AccountingState.Accounted || accountedLei.AccountingState == AccountingState.Checked); }))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when no accounted Schein or accounted or checked IV Leistung was found.
            return true;
        }

        /// <summary>
        /// Gibt alle gültigen Vertragsarten zurück
        /// </summary>
        /// <param name="includingAll">
        /// TRUE - falls auch die Vertragsart "Alle" bzw "Kein Krankenversicherungstyp" hinzugefügt werden soll,
        /// wird nur fuer Filter benötigt
        /// </param>  
        /// <legacy>IVPRO - IndexKzvPraxisanschrift.GetValidVertragsarten</legacy>
        public List<VertragsartPrivat> GetAllValidVertragsArten(bool includingAll)
        {
            // Enum values are filtered through the switch. Reaching the Add after the switch keeps
            // a value, while continue skips it.
            List<VertragsartPrivat> vertragsarten = new List<VertragsartPrivat>();

            foreach (VertragsartPrivat item in Enum.GetValues(typeof(VertragsartPrivat)))
            {
                switch (item)
                {
                    // Alle is kept only when includingAll is true. The continue skips the shared
                    // Add below so it is not added twice.
                    case VertragsartPrivat.Alle:
                        {
                            if (includingAll)
                            {
                                vertragsarten.Add(item);
                            }
                            continue;
                        }
                    // GEK and Privat are always kept.
                    case VertragsartPrivat.GEK:
                    case VertragsartPrivat.Privat:
                        {
                            break;
                        }
                    // MERLIN is always excluded.
                    case VertragsartPrivat.MERLIN:
                        {
                            continue;
                        }
                    case VertragsartPrivat.TECHNIKER:
                        {
                            break;
                        }

                    // Of all other values, only DAK and GKK are kept.
                    default:
                        {

                            if (item != VertragsartPrivat.DAK && item != VertragsartPrivat.GKK)
                            {
                                continue;
                            }

                            break;
                        }
                }
                vertragsarten.Add(item);
            }
            // Sorting a list of enum values orders them by their underlying numeric values, not by
            // the order they were added.
            vertragsarten.Sort();
            return vertragsarten;
        }

        /// <summary>
        /// Methode um besondere Daten zum Schein hinzuzufügen.
        /// </summary>
        /// <param name="lei">Leistung um Info zuzuordnen.</param>
        /// <param name="info">Art der Info.</param>
        /// <param name="owner">Des Auftragers, um die Methode zu verwenden.</param>
        /// <returns>Als erfolg(true), falsch(false).</returns>
        public bool EnterCypherRequiredInformation(Leistung lei, LeistungAdditionalInfo info, Leistungsziffer ziffer, bool showSpecialInfo = false, IWin32Window owner = null)
        {
            // Shows a dialog whose two text fields are read according to info. On OK,
            // lei.AdditionalInfos is replaced by a new object. Any other dialog result returns
            // false and leaves the Leistung unchanged.
            bool success = true;
            // ziffer must not be null, because its Name is read to build the dialog.
            using (ScheinAdditionalDataEditDialog d = new ScheinAdditionalDataEditDialog(info, ziffer.Name, showSpecialInfo, ""))
            {
                if (d.ShowDialog(owner) == DialogResult.OK)
                {
                    switch (info)
                    {
                        case LeistungAdditionalInfo.ZusatzArzt:
                            // For ZusatzArzt, Text1 is the name and Text2 the city.
                            lei.AdditionalInfos = new LeistungAdditionalInfos() { Name = d.Text1, City = d.Text2, IsNewFromGUI = true };
                            break;
                        case LeistungAdditionalInfo.BsnrLanr:
                            // For BsnrLanr, Text1 is the BSNR and Text2 the LANR.
                            lei.AdditionalInfos = new LeistungAdditionalInfos() { Bsnr = d.Text1, Lanr = d.Text2, IsNewFromGUI = true };
                            break;
                        case LeistungAdditionalInfo.AdditionalInformation:
                            lei.AdditionalInfos = new LeistungAdditionalInfos() { Info = d.Text1, IsNewFromGUI = true };
                            break;
                        // For any other info value, OK is confirmed but AdditionalInfos is left as
                        // it was, and the method still returns true.
                        default:
                            break;
                    }
                }
                else
                {
                    return false;
                }
            }

            return success;
        }

        /// <summary>
        /// Passes the call straight to the legacy service and returns its result; the service
        /// instance is disposed afterwards.
        /// </summary>
        public bool SetScheinAccounted(long scheinId)
        {
            using (Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService scheinManagementService =
              Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement.IScheinManagementService>())
            {
                return scheinManagementService.SetScheinAccounted(scheinId);
            }

        }

        #endregion
    }
}
