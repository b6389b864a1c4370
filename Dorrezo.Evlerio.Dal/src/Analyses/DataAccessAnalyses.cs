/*
 * Turns rows from an IDataReader into analysis objects. Each private method reads one result set
 * to its end into a list or object that the caller owns, and the "Get Data" helpers map the
 * current row into a single object. Patient lists are filled first. Later result sets, such as
 * Scheine, Leistungen, record entries, entry files and statistic rows, are then attached to those
 * patients by PatientId, so patient rows must be read before the detail rows that refer to them.
 * Detail readers that walk rows in order look a container up again only when PatientId changes, so
 * they work best when rows arrive grouped by patient. The row mappers catch their own exceptions
 * and signal failure by returning null or false, and the callers skip such rows instead of
 * stopping the read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;

namespace Dorrezo.Evlerio.Dal.Analyses
{
    public partial class DataAccessAnalyses
    {
        /// <summary>
        /// Context given at construction; every reader method in this file takes its IDataReader as
        /// a parameter instead.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// Keeps the passed context as it is, without a null check.
        /// </summary>
        public DataAccessAnalyses(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Attaches entry-file rows to containers that are already in the list, choosing each
        /// container by the row's PatientId. Rows whose patient is not found, and rows whose
        /// mapping fails, are dropped. The reader is read to its end.
        /// </summary>
        private void GetEntryFiles(List<NewEntryFilesPatientContainer> ldlpc, IDataReader data)
        {
            // Both arguments are checked before the first Read, so bad input consumes no rows.
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (ldlpc == null)                  throw new System.ArgumentNullException("new entry files patient container");

            NewEntryFilesPatientContainer patientContainer = null;

            // Starts at 0 while patientContainer starts at null, so the first row always triggers
            // a lookup, whatever its PatientId.
            Int64 lastPatientId = 0;

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                // The grouping key is read with GetInt64, while the row mappers use the Safe
                // variants.
                Int64 PatientId = drh.GetInt64("PatientId");

                // A lookup happens only when the id changes or the last lookup found nothing.
                // Example: rows with PatientId 7, 7, 9 cause two lookups, and the second 7 row
                // reuses the first container. Split groups such as 7, 9, 7 cost a third lookup for
                // 7.
                if (lastPatientId != PatientId || patientContainer == null)
                {
                    patientContainer = this.getPatientContainer(ldlpc, PatientId);
                    lastPatientId = PatientId;
                }

                // Null when the PatientId matched no container, in which case the row is skipped.
                if (patientContainer != null)
                {
                    EntryFile sn = GetEntryFileData(data);
                    if (sn != null)
                        patientContainer.EntryFiles.Add(sn);
                }
            }
        }

        /// <summary>
        /// Creates one container per row and keeps it only if GetPatientData mapped the row without
        /// an exception. Containers are appended in reader order with no duplicate check, so a
        /// PatientId that appears twice gives two containers.
        /// </summary>
        private void GetPatientList(List<NewEntryFilesPatientContainer> ldlpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (ldlpc == null)                  throw new System.ArgumentNullException("new entry files patient container");

            while (data.Read())
            {
                NewEntryFilesPatientContainer pc = new NewEntryFilesPatientContainer();

                // The container's Patient is filled in place. On failure it may be partly filled,
                // but the container is thrown away.
                if (GetPatientData(pc.Patient, data))
                    ldlpc.Add(pc);

            }
        }

        /// <summary>
        /// Same pattern for daily-list containers. The daily-list overloads of GetScheine and
        /// GetPatientRecordEntries later match rows against the containers added here.
        /// </summary>
        private void GetPatientList(List<DailyListPatientContainer> ldlpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (ldlpc == null)                  throw new System.ArgumentNullException("daily list patient container");

            while (data.Read())
            {
                DailyListPatientContainer pc = new DailyListPatientContainer();
                if (GetPatientData(pc.Patient, data))
                    ldlpc.Add(pc);
            }
        }

        /// <summary>
        /// Same pattern for PatientContainer. The GetScheine and GetLeistungen overloads for this
        /// type look containers up in the list built here.
        /// </summary>
        private void GetPatientList(List<PatientContainer> lpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (lpc == null)                    throw new System.ArgumentNullException("patient container");

            while (data.Read())
            {
                PatientContainer pc = new PatientContainer();
                if (GetPatientData(pc.Patient, data))
                    lpc.Add(pc);
            }
        }

        /// <summary>
        /// Builds the containers that GetPatientCombinedSearchEntry later attaches entries to by
        /// PatientId.
        /// </summary>
        private void GetPatientList(List<PatientCombinedSearchContainer> lpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (lpc == null)                    throw new System.ArgumentNullException("patient container");

            while (data.Read())
            {
                PatientCombinedSearchContainer pc = new PatientCombinedSearchContainer();
                if (GetPatientData(pc.Patient, data))
                    lpc.Add(pc);
            }
        }

        /// <summary>
        /// Fills plain Patient objects directly instead of wrapping them in a container.
        /// </summary>
        private void GetPatientList(List<Patient> lpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (lpc == null)                    throw new System.ArgumentNullException("patient container");

            while (data.Read())
            {
                Patient pc = new Patient();
                if (GetPatientData(pc, data))
                    lpc.Add(pc);
            }
        }

        /// <summary>
        /// Builds the patient list that GetPrescriptionStatisticRows matches by PatientId. A
        /// patient missing here has its prescription rows ignored there.
        /// </summary>
        private void GetPatientList(List<PrescriptionStatisticPatient> lp, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (lp == null)                     throw new System.ArgumentNullException("patient container");

            while (data.Read())
            {
                PrescriptionStatisticPatient pc = new PrescriptionStatisticPatient();
                if (GetPatientData(pc, data))
                    lp.Add(pc);
            }
        }

        /// <summary>
        /// Builds the RGV patient list that GetScheine, GetPrescriptionStatisticRows and
        /// GetRemedyStatisticRows for this type match rows against by PatientId.
        /// </summary>
        private void GetPatientList(List<RGVStatisticPatient> lp, IDataReader data)
        {
            if (data == null) throw new System.ArgumentNullException("data");
            if (lp == null) throw new System.ArgumentNullException("patient container");

            while (data.Read())
            {
                RGVStatisticPatient pc = new RGVStatisticPatient();
                if (GetPatientData(pc, data))
                    lp.Add(pc);
            }
        }

        /// <summary>
        /// Attaches patient-record entries to daily-list containers, using the same grouped lookup
        /// as GetEntryFiles, with an extra 0L argument passed to getPatientContainer.
        /// </summary>
        private void GetPatientRecordEntries(List<DailyListPatientContainer> ldlpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (ldlpc == null)                  throw new System.ArgumentNullException("daily list patient container");

            DailyListPatientContainer patientContainer = null;

            Int64 lastPatientId = 0;

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                Int64 PatientId     = drh.GetInt64("PatientId");

                // Each change of PatientId costs one lookup, so rows sorted by patient keep the
                // lookups to one per patient.
                if (lastPatientId != PatientId || patientContainer == null)
                {
                    patientContainer = this.getPatientContainer(ldlpc, PatientId, 0L);
                    lastPatientId = PatientId;
                }

                if (patientContainer != null)
                {
                    // A null entry means some column failed to map; that row is skipped and the
                    // loop goes on.
                    PatientRecordEntry phrEntry = GetPatientRecordEntryData(data);
                    if (phrEntry != null)
                        patientContainer.PHR.Add(phrEntry);
                }
            }
        }

        /// <summary>
        /// Attaches combined-search entries to their patient containers, reusing the container
        /// while consecutive rows share a PatientId. An entry whose Operator column fails to parse
        /// maps to null and is dropped, so a patient can end up with fewer entries than rows.
        /// </summary>
        private void GetPatientCombinedSearchEntry(List<PatientCombinedSearchContainer> ldlpc, IDataReader data)
        {
            if (data == null) throw new System.ArgumentNullException("data");
            if (ldlpc == null) throw new System.ArgumentNullException("daily list patient container");

            PatientCombinedSearchContainer patientContainer = null;

            Int64 lastPatientId = 0;

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                Int64 PatientId = drh.GetInt64("PatientId");

                if (lastPatientId != PatientId || patientContainer == null)
                {
                    patientContainer = this.getPatientContainer(ldlpc, PatientId);
                    lastPatientId = PatientId;
                }

                if (patientContainer != null)
                {
                    PatientCombinedSearchEntry phrEntry = GetPatientCombinedSearchEntryData(data);
                    if (phrEntry != null)
                        patientContainer.Entries.Add(phrEntry);
                }
            }
        }

        /// <summary>
        /// Unlike the other Scheine readers, this one searches the whole list on every row with no
        /// reuse, and it serves every container whose PatientId matches. It therefore does not
        /// depend on row order.
        /// </summary>
        private void GetScheine(List<DailyListPatientContainer> ldlpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (ldlpc == null)                  throw new System.ArgumentNullException("daily list patient container");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);
                Int64 patientId = drh.GetInt64("PatientId");

                // A fresh Schein is mapped inside the loop for each match. Two containers for
                // patient 5 would each receive their own object built from the same row. With no
                // match the row is dropped.
                foreach (DailyListPatientContainer dlpc in ldlpc.FindAll(delegate(DailyListPatientContainer p) { return p.Patient.PatientId.Equals(patientId); }))
                {
                    Schein schein = GetScheinData(data);
                    if (schein != null)
                        dlpc.Scheine.Add(schein);
                }
            }
        }

        /// <summary>
        /// Adds Scheine to patient containers with the grouped lookup; the containers must already
        /// be in the list from GetPatientList.
        /// </summary>
        private void GetScheine(List<PatientContainer> lpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (lpc == null)                    throw new System.ArgumentNullException("patient container");

            PatientContainer patientContainer = null;
            Int64 lastPatientId = 0;

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);
                Int64 PatientId = drh.GetInt64("PatientId");

                if (lastPatientId != PatientId || patientContainer == null)
                {
                    patientContainer = this.getPatientContainer(lpc, PatientId);
                    lastPatientId = PatientId;
                }

                if (patientContainer != null)
                {
                    Schein schein = GetScheinData(data);
                    if (schein != null)
                        patientContainer.Scheine.Add(schein);
                }
            }
        }

        /// <summary>
        /// Matches RGV patients directly by PatientId instead of going through getPatientContainer.
        /// </summary>
        private void GetScheine(List<RGVStatisticPatient> lpc, IDataReader data)
        {
            if (data == null) throw new System.ArgumentNullException("data");
            if (lpc == null) throw new System.ArgumentNullException("patient container");

            RGVStatisticPatient patientContainer = null;
            Int64 lastPatientId = 0;

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);
                Int64 PatientId = drh.GetInt64("PatientId");

                if (lastPatientId != PatientId || patientContainer == null)
                {
                    // List.Find scans in order and returns the first match or null. With n
                    // patients, each id change costs up to n comparisons.
                    patientContainer = lpc.Find(delegate(RGVStatisticPatient p) { return p.PatientId.Equals(PatientId); });
                    lastPatientId = PatientId;
                }

                if (patientContainer != null)
                {
                    Schein schein = GetScheinData(data);
                    if (schein != null)
                        patientContainer.Scheine.Add(schein);
                }
            }
        }

        /// <summary>
        /// Appends one ScheinListCountContainer per row to sln.Scheine in reader order, without
        /// grouping or matching.
        /// </summary>
        private void GetScheinListCount(ScheinListCount sln, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (sln == null)                    throw new System.ArgumentNullException("schein list numbers");

            while (data.Read())
            {
                sln.Scheine.Add(GetScheinListCountData(data));
            }
        }

        /// <summary>
        /// Attaches Leistungen to patient containers in the same grouped way as GetScheine does for
        /// PatientContainer.
        /// </summary>
        private void GetLeistungen(List<PatientContainer> lpc, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (lpc == null)                    throw new System.ArgumentNullException("patient container");

            PatientContainer patientContainer = null;
            Int64 lastPatientId = 0;

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);
                Int64 PatientId = drh.GetInt64("PatientId");

                if (lastPatientId != PatientId || patientContainer == null)
                {
                    patientContainer = this.getPatientContainer(lpc, PatientId);
                    lastPatientId = PatientId;
                }

                if (patientContainer != null)
                {
                    // A Leistung that fails to map comes back null and is not added.
                    Leistung leistung = GetLeistungData(data);
                    if (leistung != null)
                        patientContainer.Leistungen.Add(leistung);
                }
            }
        }

        /// <summary>
        /// Merges rows into one CypherStatisticRow per FK5001 value. A row whose FK5001 matches an
        /// existing entry updates that entry; otherwise a new entry is appended first. Example:
        /// rows with FK5001 A, B, A leave two entries, and the A entry is passed to
        /// GetCypherStatisticRowData twice.
        /// </summary>
        private void GetCypherStatisticRows(List<CypherStatisticRow> lpc, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (lpc == null)
                throw new System.ArgumentNullException("leistung list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                // The predicate reads the FK5001 column again for each list element it tests, so
                // each row costs one column read per existing entry.
                CypherStatisticRow csr = lpc.Find(delegate(CypherStatisticRow d) { return d.FK5001.Equals(drh.GetStringSafe("FK5001", 0)); });

                if (csr == null)
                {
                    // The new entry is appended before the row is mapped into it, so the list
                    // holds the same instance that GetCypherStatisticRowData receives below.
                    csr = new CypherStatisticRow();
                    lpc.Add(csr);
                }

                csr = GetCypherStatisticRowData(csr, data);
            }
        }

        /// <summary>
        /// Appends one row per reader row. GetTimeProfileStatisticPatients later attaches patients
        /// to these rows by VergabeDatum, so this must run first.
        /// </summary>
        private void GetTimeProfileStatisticRows(List<TimeProfileStatisticRow> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("time profile list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                list.Add(GetTimeProfileStatisticRowData(data));
            }

        }

        /// <summary>
        /// Attaches each patient row to the time-profile row whose VergabeDatum equals the row's
        /// date, and drops patient rows with no matching date. The match is exact DateTime
        /// equality, so two dates that differ only in time of day do not match.
        /// </summary>
        private void GetTimeProfileStatisticPatients(List<TimeProfileStatisticRow> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("time profile list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                // When several rows share a date, Find returns the first one, so only it receives
                // patients.
                TimeProfileStatisticRow csr = list.Find(delegate(TimeProfileStatisticRow d) { return d.VergabeDatum.Equals(drh.GetDateTimeSafe("VergabeDatum", 0)); });

                if (csr != null)
                {
                    csr.Patients.Add( GetTimeProfileStatisticPatientData(data));
                }
            }
        }

        /// <summary>
        /// Adds each data row to the prescription patient with the same PatientId, as loaded
        /// earlier by GetPatientList. Rows for unknown patients are ignored.
        /// </summary>
        private void GetPrescriptionStatisticRows(List<PrescriptionStatisticPatient> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("prescription list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                PrescriptionStatisticPatient csr = list.Find(delegate(PrescriptionStatisticPatient p) { return p.PatientId.Equals(drh.GetInt64Safe("PatientId", 0)); });

                if (csr != null)
                {
                    csr.Data.Add(GetPrescriptionStatisticRowData(data));
                }
            }
        }

        /// <summary>
        /// Same matching as the PrescriptionStatisticPatient overload, but the mapped rows go into
        /// the patient's Drugs list.
        /// </summary>
        private void GetPrescriptionStatisticRows(List<RGVStatisticPatient> list, IDataReader data)
        {
            if (data == null) throw new System.ArgumentNullException("data");
            if (list == null) throw new System.ArgumentNullException("prescription list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                RGVStatisticPatient csr = list.Find(delegate(RGVStatisticPatient p) { return p.PatientId.Equals(drh.GetInt64Safe("PatientId", 0)); });

                if (csr != null)
                {
                    csr.Drugs.Add(GetPrescriptionStatisticRowData(data));
                }
            }
        }

        /// <summary>
        /// Matches rows to RGV patients by PatientId, maps them with
        /// GetPrescriptionStatisticRowData and adds them to Drugs. Rows with no matching patient
        /// are ignored.
        /// </summary>
        private void GetRemedyStatisticRows(List<RGVStatisticPatient> list, IDataReader data)
        {
            if (data == null) throw new System.ArgumentNullException("data");
            if (list == null) throw new System.ArgumentNullException("prescription list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                RGVStatisticPatient csr = list.Find(delegate(RGVStatisticPatient p) { return p.PatientId.Equals(drh.GetInt64Safe("PatientId", 0)); });

                if (csr != null)
                {
                    csr.Drugs.Add(GetPrescriptionStatisticRowData(data));
                }
            }
        }

        /// <summary>
        /// Appends one mapped row per reader row in reader order, with no matching or
        /// deduplication.
        /// </summary>
        private void GetScheinSearchStatisticRows(List<ScheinSearchStatisticRow> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("deferred schein list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                list.Add(GetScheinSearchStatisticRowData(data));
            }
        }

        /// <summary>
        /// Appends one diagnoses row per reader row in reader order, with no matching.
        /// </summary>
        private void GetDiagnosesStatisticRows(List<DiagnosesStatisticRow> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("diagnoses list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                list.Add(GetDiagnosesStatisticRowData(data));
            }
        }

        /// <summary>
        /// Appends one KRW diagnoses row per reader row in reader order, with no matching.
        /// </summary>
        private void GetKRWDiagnosesStatisticRows(List<KRWDiagnosesStatisticRow> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("diagnoses list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                list.Add(GetKRWDiagnosesStatisticRowData(data));
            }
        }

        /// <summary>
        /// Reads each row through GetDiagnosesStatisticRowData and appends it, in reader order.
        /// </summary>
        private void GetPatientCombinedSearchStatisticRows(List<DiagnosesStatisticRow> list, IDataReader data)
        {
            if (data == null)
                throw new System.ArgumentNullException("data");
            if (list == null)
                throw new System.ArgumentNullException("diagnoses list");

            while (data.Read())
            {
                DataReaderHelper drh = new DataReaderHelper(data);

                list.Add(GetDiagnosesStatisticRowData(data));
            }
        }

        #region Get Data

        /// <summary>
        /// Maps the current row into an EntryFile. An exception on any column turns the whole
        /// result into null, which GetEntryFiles treats as a row to skip.
        /// </summary>
        private EntryFile GetEntryFileData(IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");

            EntryFile ief = new EntryFile();
            DataReaderHelper drh = new DataReaderHelper(data);
            try
            {
                ief.IDEntryFile = drh.GetInt64Safe("IDEntryFile", 0);
                ief.PatientId = drh.GetInt64Safe("PatientId", 0);
                ief.Updated = drh.GetDateTimeSafe("TimeUpdated", 0);
                ief.EntryTypeLong = drh.GetStringSafe("TypeLong", 0);
                ief.DetailTextLong = drh.GetStringSafe("DetailTextLong", 0);
                ief.FileDescription = drh.GetStringSafe("FileDescription", 0);
                ief.IsRead = drh.GetBooleanSafe("IsRead", 0);
            }
            catch
            {
                // leider passieren manchmal Fehler, die keine neue Exception wert sind weil abgefangen werden kann
                ief = null;
            }

            return ief;
        }

        /// <summary>
        /// Fills the given patient from the current row and reports success instead of returning a
        /// new object. On an exception it returns false, and any fields read before the failure
        /// stay set on p.
        /// </summary>
        private bool GetPatientData(Patient p, IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");
            if (p == null)                      throw new System.ArgumentNullException("patient");

            bool erg = true;
            DataReaderHelper drh = new DataReaderHelper(data);
            try
            {
                p.CareproviderId            = drh.GetInt64Safe("CareProviderID", 0);
                p.PatientId                 = drh.GetInt64Safe("PatientId", 0);
                p.BirthDate                 = drh.GetStringSafe("BirthDate", 0);
                p.Deceased                  = drh.GetBooleanSafe("Deceased", 0);
                p.FirstName                 = drh.GetStringSafe("FirstName", 0);
                p.Name                      = drh.GetStringSafe("Name", 0);
                p.NameAffix                 = drh.GetStringSafe("NameAffix", 0);
                p.Opened                    = drh.GetDateTimeSafe("Opened", 0);
                p.PatientColor              = drh.GetInt32Safe("Color", 0);
                p.PatientNumber             = drh.GetInt64Safe("PatientNumber", 0);
                p.PhoneNumber               = drh.GetStringSafe("PhoneNumber", 0);
                p.VorsatzWort               = drh.GetStringSafe("VorsatzWort", 0);
                p.Tag                       = drh.GetStringSafe("Tag", 0);
                p.Title                     = drh.GetStringSafe("Title", 0);
                p.MemberShipId              = drh.GetStringSafe("MemberShipId", 0);
            }
            catch
            {
                // leider passieren manchmal Fehler, die keine neue Exception wert sind weil abgefangen werden kann
                erg = false;
            }

            return erg;
        }

        /// <summary>
        /// Maps a record entry and its nested EntryType from the current row. A failing column
        /// makes the whole result null.
        /// </summary>
        private PatientRecordEntry GetPatientRecordEntryData(IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");

            PatientRecordEntry phrEntry = new PatientRecordEntry();
            DataReaderHelper drh = new DataReaderHelper(data);
            try
            {
                phrEntry.PatientId = drh.GetInt64Safe("PatientId", 0);
                phrEntry.IDEntry = drh.GetInt64Safe("IDEntry", 0);
                phrEntry.IDEntryDetail = drh.GetInt64Safe("IDEntryDetail", 0);
                phrEntry.DetailTextLong = drh.GetStringSafe("DetailTextLong", 0);
                phrEntry.ColorMarker = drh.GetInt32Safe("ColorMarker", 0);
                phrEntry.Inserted = drh.GetDateTimeSafe("TimeInserted", 0);
                phrEntry.Updated = drh.GetDateTimeSafe("TimeUpdated", 0);
                phrEntry.EntryType.IdEntryType = drh.GetInt64Safe("IDEntryType", 0);
                phrEntry.EntryType.TypeShort = drh.GetStringSafe("TypeShort", 0);
                phrEntry.EntryType.TypeLong = drh.GetStringSafe("TypeLong", 0);
                phrEntry.EntryType.Description = drh.GetStringSafe("Description", 0);
                // SystemType is read as Int16 and cast straight to the enum, so a value that
                // SystemEntryType does not define is kept as a number instead of being rejected.
                phrEntry.EntryType.SystemEntryType = (Beo.Phr.SystemEntryType)drh.GetInt16Safe("SystemType", 0);
                phrEntry.EntryType.EntryColorWrapper = drh.GetInt32Safe("ColorARGB", 0);
            }
            catch
            {
                // leider passieren manchmal Fehler, die keine neue Exception wert sind weil abgefangen werden kann
                phrEntry = null;
            }

            return phrEntry;
        }

        /// <summary>
        /// Maps the same entry and EntryType columns as GetPatientRecordEntryData plus the
        /// search-specific ones. It returns null if any column fails.
        /// </summary>
        private PatientCombinedSearchEntry GetPatientCombinedSearchEntryData(IDataReader data)
        {
            if (data == null) throw new System.ArgumentNullException("data");

            PatientCombinedSearchEntry phrEntry = new PatientCombinedSearchEntry();
            DataReaderHelper drh = new DataReaderHelper(data);
            try
            {
                phrEntry.PatientId = drh.GetInt64Safe("PatientId", 0);
                phrEntry.IDEntry = drh.GetInt64Safe("IDEntry", 0);
                phrEntry.IDEntryDetail = drh.GetInt64Safe("IDEntryDetail", 0);
                phrEntry.DetailTextLong = drh.GetStringSafe("DetailTextLong", 0);
                phrEntry.ColorMarker = drh.GetInt32Safe("ColorMarker", 0);
                phrEntry.Inserted = drh.GetDateTimeSafe("TimeInserted", 0);
                phrEntry.Updated = drh.GetDateTimeSafe("TimeUpdated", 0);
                phrEntry.Fits = drh.GetBooleanSafe("Fits", 0);
                phrEntry.RowNumber = drh.GetStringSafe("RowNumber", 0);
                phrEntry.Item = drh.GetStringSafe("Item", 0);
                // Enum.Parse accepts a member name, matched case-sensitively, or a numeric string,
                // and throws on anything else. Such a throw lands in the catch and nulls the whole
                // entry.
                phrEntry.Operator = (Beo.Analyses.Operator) Enum.Parse(typeof(Beo.Analyses.Operator), drh.GetStringSafe("Operator", 0));
                phrEntry.Count = drh.GetInt64Safe("Count", 0);
                phrEntry.Existing = drh.GetInt64Safe("Existing", 0);
                phrEntry.EntryType.IdEntryType = drh.GetInt64Safe("IDEntryType", 0);
                phrEntry.EntryType.TypeShort = drh.GetStringSafe("TypeShort", 0);
                phrEntry.EntryType.TypeLong = drh.GetStringSafe("TypeLong", 0);
                phrEntry.EntryType.Description = drh.GetStringSafe("Description", 0);
                phrEntry.EntryType.SystemEntryType = (Beo.Phr.SystemEntryType)drh.GetInt16Safe("SystemType", 0);
                phrEntry.EntryType.EntryColorWrapper = drh.GetInt32Safe("ColorARGB", 0);
            }
            catch
            {
                // leider passieren manchmal Fehler, die keine neue Exception wert sind weil abgefangen werden kann
                phrEntry = null;
            }

            return phrEntry;
        }

        /// <summary>
        /// Maps the current row into a Schein together with its KVK. Only failures in the Schein's
        /// own columns null the result, because GetKVKData catches its own exceptions.
        /// </summary>
        private Schein GetScheinData(IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");

            Schein schein = new Schein();
            DataReaderHelper drh = new DataReaderHelper(data);
            try
            {
                schein.CareProviderId                   = drh.GetInt64Safe("CareProviderId", 0);
                schein.CareProviderNumber               = drh.GetStringSafe("CareProviderNumber", 0);
                schein.PatientId                        = drh.GetInt64Safe("PatientId", 0);
                schein.ScheinId                         = drh.GetInt64Safe("ScheinId", 0);
                schein.ScheinDetailId                   = drh.GetInt64Safe("ScheinDetailId", 0);
                schein.FK4101                           = drh.GetInt32Safe("FK4101", 0);
                schein.FK4106                           = drh.GetInt32Safe("FK4106", 0);
                schein.FK4239                           = drh.GetInt32Safe("FK4239", 0);
                // The FK4121 column is cast straight to GebuehrenOrdnung, so any integer is
                // accepted.
                schein.GO                               = (Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung)drh.GetInt32Safe("FK4121", 0);
                schein.ScheinType                       = (Beo.ScheinManagement.ScheinType)drh.GetInt32Safe("ScheinType", 0);
                schein.CreationDate                     = drh.GetDateTimeSafe("CreationDate", 0);
                schein.ValidFrom                        = drh.GetDateTimeSafe("ValidFrom", 0);
                schein.ValidUntil                       = drh.GetDateTimeSafe("ValidUntil", 0);
                schein.Abgerechnet                      = drh.GetBooleanSafe("Abgerechnet", 0);
                schein.AbrechnungDatum                  = drh.GetDateTimeSafe("AbrechnungDatum", 0);
                schein.IdentifyingName                  = drh.GetStringSafe("IdentifyingName", 0);

                // Reads from the same helper and row. KVK errors are caught inside, so the Schein
                // is still returned, possibly with partly filled KVK data.
                GetKVKData(schein.KVK, drh);
            }
            catch
            {
                // leider passieren manchmal Fehler, die keine neue Exception wert sind weil abgefangen werden kann
                schein = null;
            }

            return schein;
        }

        /// <summary>
        /// Fills the given KVK in place. A failure stops at the failing column: fields read earlier
        /// stay set and later ones keep whatever they held before.
        /// </summary>
        private void GetKVKData(Beo.Analyses.SmartObjects.KVK kvk, DataReaderHelper drh)
        {
            if (kvk == null)                    throw new System.ArgumentNullException("kvk");
            if (drh == null)                    throw new System.ArgumentNullException("data reader helper");

            try
            {
                kvk.KVKID                           = drh.GetInt64Safe("KVKID", 0);
                kvk.ApprovalDate                    = drh.GetDateTimeSafe("ApprovalDate", 0);
                kvk.IK                              = drh.GetStringSafe("IK", 0);
                kvk.IsApproved                      = drh.GetBooleanSafe("IsApproved", 0);
                kvk.KVName                          = drh.GetStringSafe("KVName", 0);
                kvk.MemberShipId                    = drh.GetStringSafe("MembershipId", 0);
                kvk.VKNR                            = drh.GetStringSafe("VKNR", 0);
                Int32 t                             = drh.GetInt32Safe("InsurantType", 0);
                try
                {
                    // The integer is turned into its decimal string and parsed. If parsing throws,
                    // InsurantType keeps its previous value and the other KVK fields already read
                    // are kept.
                    kvk.InsurantType = (Beo.PatientManagement.InsurantTypes)Enum.Parse(typeof(Beo.PatientManagement.InsurantTypes), t.ToString()); 
                }
                catch
                {
                    // do nothing
                }
            }
            catch
            {
                // error while loading kvk data - return empty kvk data
            }
        }

        /// <summary>
        /// Maps ScheinType, InsurantType and Total for one row. Unlike GetKVKData, this casts
        /// InsurantType directly from the integer. A failing column returns null.
        /// </summary>
        private ScheinListCountContainer GetScheinListCountData(IDataReader data)
        {
            if (data == null)                   throw new System.ArgumentNullException("data");

            ScheinListCountContainer schein = new ScheinListCountContainer();
            DataReaderHelper drh = new DataReaderHelper(data);
            try
            {
                schein.ScheinType       = (Beo.ScheinManagement.ScheinType)drh.GetInt32Safe("ScheinType", 0);
                schein.InsurantType     = (Beo.PatientManagement.InsurantTypes)drh.GetInt32Safe("InsurantType", 0);
                schein.Total            = drh.GetInt32Safe("Total", 0);
            }
            catch
            {
                // leider passieren manchmal Fehler, die keine neue Exception wert sind weil abgefangen werden kann
                schein = null;
            }

            return schein;
        }
        #endregion
    }
}
