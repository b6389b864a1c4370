/*
 * Adapts the patient module's dependency interface onto the client's patient record service by
 * looking up IPatientRecordService from ServiceManager on every call and forwarding to it. The
 * class holds no state of its own; the shared state is the service's CurrentPatient, which the
 * selection methods overwrite with the entries they fetch. When the lookup finds no service, the
 * two UpdatePatientRecordEntryGrid overloads that take entries throw, the Patient overload returns
 * false, and most read methods fall back to an empty collection, an empty array, an empty
 * dictionary or null. Calls that need an owner window pass the active child window's active
 * subview, or the main window.
 */
using System;
using System.Collections.ObjectModel;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Communications;

namespace Dorrezo.Evlerio.Module.Communication
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Provides concrete implementation of IPatientModuleDependency, used by Patient Module
    /// </summary>
    internal class PatientModuleDependencyImpl : IPatientModuleDependency
    {
        #region IPatientModuleDependency Members

        public bool IsPatientDocument(Document document)
        {
            // The document is not inspected here; the answer comes entirely from the service's
            // IsValidPatientDocument.
            return Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>().IsValidPatientDocument(document);
        }

        public bool IsPatientRecordEntryGridActive(SubView subview)
        {
            // Compares the subview key to "KeyPhr" ignoring case under the invariant culture, so a
            // key of "keyphr" or "KEYPHR" also counts as the record entry grid.
            return subview.Key.Equals("KeyPhr", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Determines Whether or not a view is an Electronic Writeable Prescription for the purpose of pulling orders into a script
        /// </summary>
        /// <param name="subview">SubView</param>
        /// <returns>True if the Subview is an Electronic Writeable Prescription view</returns>
        public bool IsElectronicWriteablePrescriptionActive(SubView subview)
        {
            // A new facade is created on every call, so nothing is cached between checks.
            return new PrescriptionServiceFacade().CheckSubViewIsElectronicWritable(subview);
        }

        public void UpdatePatientRecordEntryGrid(PatientRecordEntry entry)
        {
            IPatientRecordService regsitrationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            // The lookup and null check come before any update, so a missing service raises an
            // exception carrying the SR message instead of silently skipping the entry.
            if (regsitrationService == null) throw new Exception(SR.Exception_Internal_CouldNotAccessPhrView);

            regsitrationService.UpdateElectronicHealthRecord(entry);

        }

        /// <summary>
        /// The service is fetched and checked once before the loop, so with no service none of the
        /// entries is pushed; an empty collection pushes nothing and returns normally.
        /// </summary>
        public void UpdatePatientRecordEntryGrid(Collection<PatientRecordEntry> entries)
        {
            IPatientRecordService regsitrationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (regsitrationService == null) throw new Exception(SR.Exception_Internal_CouldNotAccessPhrView);

            foreach (PatientRecordEntry entry in entries)
            {
                // Entries are sent one at a time in collection order, so if one update throws, the
                // entries before it have already been sent and the later ones are not.
                regsitrationService.UpdateElectronicHealthRecord(entry);
            }
        }

        /// <summary>
        /// Unlike the entry overloads, this one reports a missing service through its false result
        /// rather than throwing, and true only means the reload call was made.
        /// </summary>
        public bool UpdatePatientRecordEntryGrid(Patient patient)
        {
            IPatientRecordService regsitrationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (regsitrationService != null)
            {
                regsitrationService.ReloadElectronicHealthRecord(patient);
                return true;
            }
            return false;
        }

        public Collection<PatientRecordEntry> GetPatientRecordEntries(SystemEntryType requiredType)
        {
            Collection<SystemEntryType> componentCollection = new Collection<SystemEntryType>();
            componentCollection.Add(requiredType);
            // Wraps the single type in a one-element collection so the filtering overload does the
            // work; for example, passing type A behaves exactly like passing {A}.
            return GetPatientRecordEntries(componentCollection);
        }

        public Collection<PatientRecordEntry> GetSelectedAsPatientRecordEntries()
        {
            Collection<PatientRecordEntry> entries = new Collection<PatientRecordEntry>();
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();

            if (service != null)
            {
                // The Collection wraps the list the service returns; the call asks for entries
                // with both flags true, unlike the false, false call used for all IDs.
                entries = new Collection<PatientRecordEntry>(service.RetrieveHealthRecordEntries(true, true));

                // The Patient Records services will have disregarded the checkbox and
                // returned the details for all the entry files.
                service.CurrentPatient.PatientRecordEntries = new System.Collections.Generic.List<PatientRecordEntry>(entries);
            }

            // With no service this is the empty collection created at the start, never null.
            return entries;
        }

        public long[] GetAllPatientRecordEntryIDs()
        {
            // Returns IDs for ALL the PatientRecordEntries, regardless of whether or not they're selected

            long[] retVal;

            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (service != null)
            {
                Collection<PatientRecordEntry> entriesList = new Collection<PatientRecordEntry>(service.RetrieveHealthRecordEntries(false, false));
                // The array is sized from the retrieved count and filled in enumeration order;
                // entries with IDs 5, 9 and 12 give the array [5, 9, 12].
                retVal = new long[entriesList.Count];
                int i = 0;
                foreach (PatientRecordEntry entry in entriesList)
                {
                    retVal[i] = entry.IdEntry;
                    i++;
                }
            }
            else
            {
                // A missing service yields a zero-length array, so callers can loop over the
                // result without a null check.
                retVal = new long[0];
            }

            return retVal;
        }
        /// <summary>
        /// This method will return patient record Entry, against the corresponding Entry ID.
        /// </summary>
        /// <param name="EntryId"></param>
        /// <returns></returns>
        public PatientRecordEntry GetPatientRecordEntry(long EntryId)
        {
            IPatientRecordService regsitrationService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (regsitrationService != null)
            {
                // The main window is always passed as the owner here, whatever subview is active.
                return regsitrationService.GetPatientRecordEntryById(EntryId,AppRuntime.MainWindow);
            }

            return null;
        }

        /// <summary>
        /// This method will return the patient record entries.
        /// </summary>
        /// <param name="requiredType"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException">requiredType is null.</exception>
        public Collection<PatientRecordEntry> GetPatientRecordEntries(Collection<SystemEntryType> requiredType)
        {
            #region Input Validation
            if (requiredType == null)
            {
                throw new ArgumentNullException("requiredType");
            }
            #endregion
            Collection<PatientRecordEntry> entries = new Collection<PatientRecordEntry>();

            // An empty type list returns at once with an empty result, before the service is even
            // looked up.
            if (requiredType.Count == 0)
            {
                return entries;
            }

            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (service != null)
            {
                // Entries are fetched with the flags false, true and then filtered locally by
                // their system entry type.
                Collection<PatientRecordEntry> entriesList = new Collection<PatientRecordEntry>(service.RetrieveHealthRecordEntries(false,true));
                foreach (PatientRecordEntry entry in entriesList)
                {
                    // Each fetched entry is tested once, so listing a type twice in requiredType
                    // does not duplicate results; with types {A} and entries of types A, B, A, the
                    // first and third entries are returned in their original order.
                    if (requiredType.Contains(entry.EntryType.SystemEntryType))
                    {
                        entries.Add(entry);
                    }
                }

            }
            return entries;
        }

        ///<summary>
        /// This method will call the appropriate service method, to add a new patient record entry.
        /// <param name="systemEntryType"></param>
        ///<param name="entryText"></param>
        ///<param name="attachedFiles"></param>
        /// <param name="thirdPartyId"></param>
        ///</summary>
        public void InsertNewPatientRecordEntry(SystemEntryType systemEntryType, string entryText, System.Collections.Generic.List<EntryFile> attachedFiles, string thirdPartyId)
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (service != null)
            {
                // With no service the call does nothing and reports nothing back to the caller.
                service.CreateHealthRecordEntry(systemEntryType, entryText, attachedFiles, thirdPartyId);
            }
        }

        public long[] GetSelectedPatientRecordEntryIDs()
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (service != null)
            {
                // The selection comes straight from the service; with no service an empty array is
                // returned.
                return service.GetSelectedPhrEntriesIDs();
            }

            return new long[0];
        }

        /// <summary>
        /// Get the selected Entry IDs and their corresponding Entry Types
        /// </summary>
        /// <returns>A Dictionary object. The Entry IDs are the keys and their Entry Types are the values.</returns>
        public System.Collections.Generic.Dictionary<long, EntryType> GetSelectedEntryIdsWithType()
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (service != null)
            {
                return service.GetSelectedEntryIdsWithType();
            }

            // Returns a new empty dictionary rather than null when the service is missing.
            return new System.Collections.Generic.Dictionary<long, EntryType>();
        }

        /// <summary>
        /// This method will Retrieve Selected Health Record entry from patient
        /// </summary>
        public Patient GetSelectedPatientRecordEntries()
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            if (service != null)
            {
                Collection<PatientRecordEntry> entries = new Collection<PatientRecordEntry>(service.RetrieveHealthRecordEntries(true, true));

                // The Patient Records services will have disregarded the checkbox and
                // returned the details for all the entry files.
                service.CurrentPatient.PatientRecordEntries = new System.Collections.Generic.List<PatientRecordEntry>(entries);

                // The returned Patient is the service's shared CurrentPatient instance, so changes
                // made to it by the caller are visible through the service.
                return service.CurrentPatient;
            }

            return null;
        }

        public long SavePatientRecordEntry(PatientRecordEntry entry)
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();
            System.Windows.Forms.IWin32Window parentWindow = null;

            // The owner window is the active child window's active subview when both exist,
            // otherwise the main window.
            if (AppRuntime.LayoutManager.ActiveChildWindow != null &&
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
            {
                parentWindow = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            }
            else
            {
                parentWindow = AppRuntime.MainWindow;
            }

            // Only the first element of the array returned by SaveEntry is used as the saved
            // entry's ID; an empty array would raise IndexOutOfRangeException here.
            return service.SaveEntry(entry, parentWindow)[0];
        }

        public void SaveEntryFile(EntryFile file)
        {
            // The service is obtained through the non-generic GetService and cast, which throws
            // InvalidCastException if the registered object is not an IPatientRecordService.
            IPatientRecordService service = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService));

            long idEntryFile = service.SaveEntryFile(file, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
            // Writes the ID returned by the save back onto the caller's file object, so the file
            // carries its stored ID after this call.
            file.IdEntryFile = idEntryFile;
        }

        public PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long idEntryDetail, SystemEntryType systemEntryType)
        {
            IPatientRecordService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientRecordService>();

            System.Windows.Forms.IWin32Window parentWindow = null;

            // Same owner selection as in SavePatientRecordEntry: the active subview when there is
            // one, otherwise the main window.
            if (AppRuntime.LayoutManager.ActiveChildWindow != null &&
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null)
            {
                parentWindow = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            }
            else
            {
                parentWindow = AppRuntime.MainWindow;
            }

            return service.GetPatientRecordEntryByIdEntryDetail(
                idEntryDetail,
                systemEntryType,
                parentWindow);
        }

        public void LoadEntryFilesByEntry(PatientRecordEntry entry)
        {
            IPatientRecordService service = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService));

            // Files are looked up by the entry's IdEntry, and the Dictionary property of the
            // result is taken, keyed by long.
            System.Collections.Generic.Dictionary<long, EntryFile> entryFiles = service.GetEntryFilesByEntry(entry.IdEntry, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView).Dictionary;
            // The entry's EntryFiles is replaced outright rather than merged, so any files
            // previously held on the entry are dropped.
            entry.EntryFiles = entryFiles;
        }


        #endregion
    }
}
