using System;
using System.Collections.ObjectModel;
using System.IO;
using CyriVik;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    using Document = CyriVik.Document;
    /// <summary>
    /// This class implements the IHealthRecordManager interface.
    /// </summary>
    public class HealthRecordManager : IHealthRecordManager
    {
        #region Private Fields
        /// <summary>
        /// The DorrezoSdk platform object.
        /// </summary>
        private CyriVik.Platform _Platform;

        /// <summary>
        /// The HealthRecordManager.
        /// </summary>
        private CyriVik.HealthRecordManager _HealthRecordManager;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of HealthRecordManager.
        /// </summary>
        /// <param name="Platform">The Platform object.</param>
        /// <param name="Credential">The login information for the user.</param>
        /// <param name="Usermap">The user mapping data from cardholders_system.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when Platform or Credential or Usermap is null.
        /// </exception>
        public HealthRecordManager(CyriVik.Platform Platform, ICredential Credential, UserMapping Usermap)
        {
            // validate parameters sent in
            Guard.ArgumentNotNull(Platform, "Platform must not be null");
            // Each argument is checked before the try block, so a null argument surfaces as the
            // guard's exception and is not wrapped into an SdkException.
            Guard.ArgumentNotNull(Credential, "Credential must not be null");
            Guard.ArgumentNotNull(Usermap, "PlatfUsermaprm must not be null");

            try
            {
                // The platform is kept for reading LastError after SDK calls fail, so it must be
                // set before any SDK call that can throw.
                this._Platform = Platform;

                // only support platform user for now
                if (Credential is PlatformUser)
                {
                    // Only a PlatformUser credential is supported; any other credential type
                    // reaches the NotImplementedException below.
                    PlatformUser user = (PlatformUser)Credential;
                    this._HealthRecordManager = this._Platform.GetHealthRecordManager(
                        dorrezoLoginType.dorrezoLoginType_User_Pwd,
                        user.Id,
                        user.Password,
                        Usermap.Root,
                        Usermap.Id);
                }
                else
                {
                    // This exception is caught by the catch below and comes out as an
                    // SdkException, not as NotImplementedException.
                    throw new NotImplementedException("not implemeted yet");
                }
            }
            catch (Exception e)
            {
                // Every failure while creating the SDK manager, including an unsupported
                // credential type, is rethrown as SdkException with the inner message appended and
                // the original exception dropped.
                throw new SdkException("HealthRecordManager could not be created" + e.Message);
            }
        }
        #endregion

        #region IHealthRecordManager Members
        /// <summary>
        /// Saves an entry defined by the passed in health record entry.
        /// </summary>
        /// <exception cref="SdkRepeatException">The entry could not be saved due to duplication.</exception>
        /// <exception cref="System.Exception">The entry could not be saved.</exception>
        /// <param name="TeleCont">The TelematicsContainer instance to use.</param>
        /// <param name="aBaseHealthRecordEntry">The health record entry to save.</param>
        /// <param name="AsNew">If true it will be saved as an new entry.</param>
        public void Save(TelematicsContainer TeleCont, BaseHealthRecordEntry aBaseHealthRecordEntry, bool AsNew)
        {
            // One domain entry may map to several SDK entries, and each one is saved in turn.
            IMapper<BaseHealthRecordEntry, IEntry[]> ir = new EntryBaseToDorrezoMapper(TeleCont, _HealthRecordManager);
            IEntry[] s = ir.Map(aBaseHealthRecordEntry);
            try
            {
                // Entries are saved one at a time with no rollback, so a failure partway leaves
                // the earlier entries saved.
                for (int i = 0; i < s.Length; i++)
                {
                    Entry result = null;
                    try
                    {
                        if (AsNew)
                        {
                            // Clearing the entry and version ids makes SaveAs store the entry as a
                            // new one instead of updating the stored one.
                            s[i].EntryId = "";
                            s[i].VersionId = "";
                            result = _HealthRecordManager.SaveAs((Entry)s[i]);
                        }
                        else
                        {
                            result = _HealthRecordManager.Save((Entry)s[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        // LastError is read right after the failed call so it still describes that
                        // call.
                        SDKErrorObject sdk_error = _Platform.LastError;
                        // Error code 422 with unique code 1144 is treated as a possible duplicate
                        // and reported as SdkRepeatException so callers can tell it apart from
                        // other failures.
                        if (sdk_error.Error && (sdk_error.ErrorCode == 422) && (sdk_error.UniqueCode == 1144))
                        {
                            Log.Error("HealthRecordManager.Save: XML-Response Error");

                            // XML-Response Error. This might be caused by saving a duplicate entry
                            throw new SdkRepeatException(ex.Message);
                        }

                        // This SdkException is caught by the outer general catch and rebuilt
                        // through the factory from LastError.
                        throw new SdkException(ex.Message);
                    }

                    // When several entries are saved, the ids of the last non-null result
                    // overwrite the earlier ones on the domain entry.
                    if (result != null)
                    {
                        aBaseHealthRecordEntry.EntryId = result.EntryId;
                        aBaseHealthRecordEntry.VersionId = result.VersionId;
                    }
                }
            }
            catch (SdkRepeatException e)
            {
                // Repeat exceptions are caught first so the outer general catch does not turn them
                // into factory exceptions.
                throw new SdkRepeatException(e.Message);
            }
            catch (Exception theEx)
            {
                // Other failures become a typed exception picked from the platform's last error.
                throw SdkuExceptionFactory.CreateException(_Platform.LastError, theEx);
            }
        }

        /// <summary>
        /// Deletes an entry defined by the passed in entry type and id.
        /// </summary>
        /// <exception cref="SdkRepeatException">The entry to delete has been deleted already.</exception>
        /// <exception cref="System.Exception">The entry could not be deleted.</exception>
        /// <param name="entryType">The BaseHealhRecordEntry type of the entry to delete.</param>
        /// <param name="entryId">The id of the entry to delete.</param>
        /// <returns>True if the entry could be deleted.</returns>
        public bool DeleteEntry(HealthRecordEntryType entryType, string entryId)
        {
            try
            {
                // Delete returns true or throws; it never returns false.
                dorrezoEntryType sdk_entryType = ObjectMapping.MapObjectEntryType(entryType);
                _HealthRecordManager.Delete(entryId, sdk_entryType);
                return true;
            }
            catch (SdkRepeatException e)
            {
                throw new SdkRepeatException(e.Message);
            }
            catch (Exception ex)
            {
                throw SdkuExceptionFactory.CreateException(_Platform.LastError, ex);
            }
        }

        /// <summary>
        /// Test if an entry exists.
        /// </summary>
        /// <param name="entryType"> HealthRecordEntryType of the entry.</param>
        /// <param name="entryId">Id of the entry.</param>
        /// <returns>True if the entry exists.</returns>
        public bool TestIfEntryExists(HealthRecordEntryType entryType, string entryId)
        {
            try
            {
                // A failed load, an unknown type mapping or an empty EntryId all count as "does
                // not exist", because every exception is swallowed below.
                if (!string.IsNullOrEmpty(LoadEntry(entryType, entryId).EntryId))
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Test if an entry exists and if it is changed by owner.
        /// </summary>
        /// <param name="entryType">HealthRecordEntryType of the entry.</param>
        /// <param name="entryId">Id of the entry.</param>
        /// <param name="ownerId">The ownerId (CPR), if true then entry is changed by owner.</param>
        /// <returns>True if the entry exists and is changed by owner.</returns>
        public bool TestIfEntryExistsAndIsChangedByOwnerId(HealthRecordEntryType entryType, string entryId, string ownerId)
        {
            try
            {
                Entry sdkEntry = LoadEntry(entryType, entryId);

                // Assessment and first risk assessment entries also count when no changer id is
                // recorded; for other types the changer id must equal ownerId. A null ChangerId on
                // a non-assessment entry throws inside the check and yields false.
                if (((entryType == HealthRecordEntryType.Assesment) || (entryType == HealthRecordEntryType.FirstRiskAssessment))
                    && (string.IsNullOrEmpty(sdkEntry.ChangeHistory.ChangerId) && (!string.IsNullOrEmpty(sdkEntry.EntryId)))
                    || (!string.IsNullOrEmpty(sdkEntry.EntryId) && (sdkEntry.ChangeHistory.ChangerId.Equals(ownerId))))
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the latest entry and returns is as a Entry.
        /// </summary>
        /// <param name="entryType">
        /// HealthRecordEntryType of the entry to load.
        /// </param>
        /// <param name="entryId">
        /// Id of the entry to load.
        /// </param>
        /// <returns>latest entry.</returns>
        private CyriVik.Entry LoadEntry(HealthRecordEntryType entryType, string entryId)
        {
            // Only the newest version of the entry is loaded.
            dorrezoEntryType sdk_entryType = ObjectMapping.MapObjectEntryType(entryType);
            return _HealthRecordManager.LoadLatest(entryId, sdk_entryType);
        }

        /// <summary>
        /// Finds health record entries.
        /// </summary>
        /// <param name="What">The kind of entry.</param>
        /// <returns>A IHealthRecordEntry collection of entries of kind What.</returns>
        public Collection<IHealthRecordEntry> Find(HealthRecordEntryType What)
        {
            Collection<IHealthRecordEntry> list = new Collection<IHealthRecordEntry>();
            // Blood pressure and temperature have no SDK entry type of their own; they map to
            // et_ROOT and are queried as observations filtered by view type.
            string ClauseBloodPressure = "viewType='BPH'";
            string ClauseTemperature = "viewType='TEMP'";

            try
            {
                // There is only limits on what we use in this implementation
                // no other health record manager is using more that what we see below.
                Clause clause = null;
                dorrezoEntryType sdk_entryType = ObjectMapping.MapObjectEntryType(What);
                // et_ROOT here stands for the observation-based kinds; any other What that maps to
                // et_ROOT is searched as an observation with no clause.
                if (sdk_entryType == dorrezoEntryType.et_ROOT)
                {
                    sdk_entryType = dorrezoEntryType.dorrezoEntryType_Observation;
                    switch (What)
                    {
                        case HealthRecordEntryType.BloodPressure:
                            clause = _Platform.QueryManager.NewClause(ClauseBloodPressure);
                            break;

                        case HealthRecordEntryType.Temparature:
                            clause = _Platform.QueryManager.NewClause(ClauseTemperature);
                            break;

                        default:
                            clause = null;
                            break;
                    }
                }

                Entries sdkEntries = null;
                // A null clause is passed to Find as no filter.
                sdkEntries = _HealthRecordManager.Find(sdk_entryType, (Criteria)clause);

                // The SDK entries are mapped into the matching domain type; if the SDK type has no
                // branch below, the list is returned empty.
                if (sdkEntries.Count > 0)
                {
                    // Convert dorrezo.Sdku.Entries to Collection<IHealthRecordEntry>
                    if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_Diagnosis)
                    {
                        foreach (CyriVik.Diagnosis sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.Diagnosis heEntry = new Dorrezo.Communication.Data.Diagnosis();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_VaccinationEntry)
                    {
                        foreach (VaccinationEntry sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.Vaccination.Vaccination heEntry = new Dorrezo.Communication.Data.Vaccination.Vaccination();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_AllergyObservation)
                    {
                        foreach (CyriVik.AllergyObservation sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.AllergyObservation.AllergyObservation heEntry = new Dorrezo.Communication.Data.AllergyObservation.AllergyObservation();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_Allergy)
                    {
                        foreach (CyriVik.Allergy sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.Allergy heEntry = new Dorrezo.Communication.Data.Allergy();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_Document)
                    {
                        foreach (CyriVik.DocumentInfo sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.DocumentInfo heEntry = new Dorrezo.Communication.Data.DocumentInfo();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_Medication)
                    {
                        foreach (CyriVik.Medication sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.Medication heEntry = new Dorrezo.Communication.Data.Medication();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (sdk_entryType == dorrezoEntryType.dorrezoEntryType_RiskFactor)
                    {
                        foreach (CyriVik.RiskFactor sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.RiskFactor heEntry = new Dorrezo.Communication.Data.RiskFactor();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (What == HealthRecordEntryType.BloodPressure)
                    {
                        foreach (ObservationView sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.BloodPressure heEntry = new Dorrezo.Communication.Data.BloodPressure();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                    else if (What == HealthRecordEntryType.Temparature)
                    {
                        foreach (ObservationView sdkEntry in sdkEntries)
                        {
                            Dorrezo.Communication.Data.Temperature heEntry = new Dorrezo.Communication.Data.Temperature();
                            ObjectMapping.MapObject(sdkEntry, heEntry);
                            list.Add(heEntry);
                        }
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                SDKErrorObject sdk_error = _Platform.LastError;
                // Find gets the same duplicate-style mapping as Save for error code 422 with
                // unique code 1144.
                if (sdk_error.Error && (sdk_error.ErrorCode == 422) && (sdk_error.UniqueCode == 1144))
                {
                    Log.Error("HealthRecordManager.Find: XML-Response Error");

                    // XML-Response Error. This might be caused by saving a duplicate entry
                    throw new SdkRepeatException(ex.Message);
                }

                throw SdkuExceptionFactory.CreateException(_Platform.LastError, ex);
            }
        }

        /// <summary>
        /// Loads the binary data from a document defined by the passed in entry Id.
        /// </summary>
        /// <param name="EntryId">The document entry id.</param>
        /// <returns>The document binary data.</returns>
        public byte[] LoadDocumentBinaryData(string EntryId)
        {
            // load latest version of document
            Document sdkEntry = (Document)_HealthRecordManager.LoadLatest(EntryId, dorrezoEntryType.dorrezoEntryType_Document);

            // A random file name keeps concurrent loads from writing to the same temp file.
            string tempFileName = Path.GetTempPath() + SR.ObjectMapping_MapObjectBinary_BinaryDataDocument_BaseFileName + Path.GetRandomFileName();

            // The SDK writes the binary data only to a file, so the bytes are read back from disk.
            sdkEntry.BinaryData.SaveToFile(tempFileName);

            // read the file to a byte array
            byte[] buffer = File.ReadAllBytes(tempFileName);

            // delete the temp file
            File.Delete(tempFileName);

            // If reading the file throws, the temp file is not deleted.
            return buffer;
        }
        #endregion
    }
}
