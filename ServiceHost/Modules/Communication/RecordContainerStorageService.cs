using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Common.Data;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.Telematics.RecordContainerStorage;
using Microsoft.Web.Services3;

namespace Dorrezo.Evlerio.ServerModule.Communication
{
    /// <summary>
    /// The local copy of a patient's health-record entries per care provider (077's
    /// RecordContainerStorageServiceProxy, which 102's record views call). 103 holds no data layer
    /// for it, so the service keeps its rows itself (table RecordContainerStorage, procedures
    /// RCS_*): each entry as its XML (an array of one), by entry id, with its version, state and whether it was read.
    /// Loading from the record opens 085's SDK platform with the container's account and stores
    /// what the record holds; the platform's failure comes back in the error container.
    /// </summary>
    [WebService(Name = "RecordContainerStorageService", Namespace = "http://health-services.example/p4m")]
    [Policy("ServerPolicy")]
    public class RecordContainerStorageService : IRecordContainerStorageService
    {
        // An entry is stored as an array of one: Mono does not read back an entry type written as the
        // document's root (its xsi:type then names the base type's namespace).
        private static readonly XmlSerializer EntrySerializer = new XmlSerializer(typeof(BaseHealthRecordEntry[]));

        /// <summary>
        /// The entries of the given types in the patient's record, stored here as new where their
        /// entry id or version is not stored yet; answers the stored entries with the new counts.
        /// </summary>
        [WebMethod]
        public RecordEntriesContainer LoadFromLifeSensor(long patientId, TelematicsContainer teleCont, HealthRecordEntryType[] entryTypes)
        {
            List<BaseHealthRecordEntry> found = new List<BaseHealthRecordEntry>();
            OperationContainer oc = CommunicationBackendService.OnPlatform(teleCont.Workplace, teleCont.System, teleCont.Account, (platform, records) =>
            {
                IHealthRecord record = teleCont.Usermap == null || string.IsNullOrEmpty(teleCont.Usermap.Id) ? records.Get() : records.Get(teleCont.Usermap);
                foreach (HealthRecordEntryType type in entryTypes ?? new HealthRecordEntryType[0])
                    found.AddRange(record.Find(type).OfType<BaseHealthRecordEntry>());
            });
            if (oc.ErrorContainer != null)
                return new RecordEntriesContainer { ErrorContainer = oc.ErrorContainer };
            long systemId = teleCont.System == null ? 0 : teleCont.System.SystemID;
            ServiceCall.Run(db =>
            {
                foreach (BaseHealthRecordEntry entry in found)
                    Command(db, "RCS_SaveEntry", c =>
                    {
                        c.AddInParameter("patientId", DbType.Int64, patientId);
                        c.AddInParameter("careProviderId", DbType.Int64, teleCont.CareProviderId);
                        c.AddInParameter("systemId", DbType.Int64, systemId);
                        c.AddInParameter("entryType", DbType.Int32, (int)entry.EntryType);
                        c.AddInParameter("entryId", DbType.String, entry.EntryId);
                        c.AddInParameter("version", DbType.String, entry.VersionId);
                        c.AddInParameter("entryCreationDate", DbType.DateTime, entry.EntryCreationDate);
                        c.AddInParameter("xmlData", DbType.String, ToXml(entry));
                    }, c => db.ExecuteNonQuery(c));
            });
            return ReadFromDatabase(patientId, teleCont.CareProviderId, entryTypes);
        }

        /// <summary>
        /// The stored entries of the given types (each with whether it was read), the date they
        /// were last loaded, and the counts of unread entries by type.
        /// </summary>
        [WebMethod]
        public RecordEntriesContainer ReadFromDatabase(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes)
        {
            HashSet<int> types = new HashSet<int>((entryTypes ?? new HealthRecordEntryType[0]).Select(t => (int)t));
            return ServiceCall.Run(db => Command(db, "RCS_GetEntries", c =>
            {
                c.AddInParameter("patientId", DbType.Int64, patientId);
                c.AddInParameter("careProviderId", DbType.Int64, careProviderID);
            }, c =>
            {
                RecordEntriesContainer result = new RecordEntriesContainer();
                NewRecordEntryCounts counts = new NewRecordEntryCounts { PatientId = patientId, CareProviderId = careProviderID };
                using (IDataReader reader = db.ExecuteReader(c))
                    while (reader.Read())
                    {
                        HealthRecordEntryType type = (HealthRecordEntryType)reader.GetInt32(0);
                        bool read = Convert.ToBoolean(reader[2]);
                        DateTime loaded = reader.GetDateTime(3);
                        if (!read)
                            Count(counts, type);
                        if (!types.Contains((int)type))
                            continue;
                        BaseHealthRecordEntry entry = ((BaseHealthRecordEntry[])EntrySerializer.Deserialize(new StringReader(reader.GetString(1))))[0];
                        entry.IsRead = read;
                        result.RecordEntries.Add(entry);
                        if (result.LastLoadDate == null || loaded > result.LastLoadDate)
                            result.LastLoadDate = loaded;
                    }
                result.RecordEntryCounts = counts;
                return result;
            }));
        }

        /// <summary>Marks the patient's stored entries of the ids as read; false where none was stored.</summary>
        [WebMethod]
        public bool UpdateNewEntriesToReadByPatient(long patientId, long careProviderID, string[] entryIDs)
        {
            if (entryIDs == null || entryIDs.Length == 0)
                return false;
            return ServiceCall.Run(db => entryIDs.Sum(id => Command(db, "RCS_SetEntryRead", c =>
            {
                c.AddInParameter("patientId", DbType.Int64, patientId);
                c.AddInParameter("careProviderId", DbType.Int64, careProviderID);
                c.AddInParameter("entryId", DbType.String, id);
            }, c => db.ExecuteNonQuery(c))) > 0);
        }

        /// <summary>Marks the patient's stored entries of the given types as deleted.</summary>
        public bool CleanRecordContainerStorages(long patientId, long careProviderID, HealthRecordEntryType[] entryTypes)
        {
            return ServiceCall.Run(db => (entryTypes ?? new HealthRecordEntryType[0]).Sum(t => Command(db, "RCS_DeleteEntries", c =>
            {
                c.AddInParameter("patientId", DbType.Int64, patientId);
                c.AddInParameter("careProviderId", DbType.Int64, careProviderID);
                c.AddInParameter("entryType", DbType.Int32, (int)t);
            }, c => db.ExecuteNonQuery(c))) > 0);
        }

        public RecordEntriesContainer SaveNewEntries(TelematicsContainer teleCont, BaseHealthRecordEntry[] entries, long patientId)
        {
            throw CommunicationBackendService.NotServed();
        }

        private static string ToXml(BaseHealthRecordEntry entry)
        {
            StringWriter text = new StringWriter();
            EntrySerializer.Serialize(text, new[] { entry });
            return text.ToString();
        }

        private static void Count(NewRecordEntryCounts counts, HealthRecordEntryType type)
        {
            switch (type)
            {
                case HealthRecordEntryType.Diagnosis: counts.DiagnosisNewCount++; break;
                case HealthRecordEntryType.Medication:
                case HealthRecordEntryType.Medications: counts.MedicationNewCount++; break;
                case HealthRecordEntryType.Document: counts.DocumentNewCount++; break;
                case HealthRecordEntryType.Allergy:
                case HealthRecordEntryType.AllergyObservation: counts.AllergyNewCount++; break;
                case HealthRecordEntryType.Vaccination: counts.VaccinationNewCount++; break;
                case HealthRecordEntryType.BloodPressure: counts.BloodPressureNewCount++; break;
                case HealthRecordEntryType.Temparature: counts.TemperatureNewCount++; break;
            }
        }

        private static T Command<T>(DbContext db, string procedure, Action<DBCommandWrapper> parameters, Func<DBCommandWrapper, T> run)
        {
            using (DBCommandWrapper command = db.GetStoredProcCommandWrapper(procedure))
            {
                parameters(command);
                return run(command);
            }
        }

        public void Dispose()
        {
        }
    }
}
