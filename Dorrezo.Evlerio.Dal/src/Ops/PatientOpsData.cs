/*
 * Reads and writes patient OPS records through stored procedures on one DbContext, and keeps each
 * record's patient record (phr) entry in step with it. The public Save, Edit and
 * Delete...AndPhrEntry methods first require a transaction on the context. They then call the
 * private single-row helpers and a PatientRecordEntryDataAccess built on the same context, so both
 * writes run under that one transaction. Every reader method turns the rows from the procedures
 * into PatientOps objects through FillPatientOps. ValidateOpsString only builds an unsaved
 * PatientOps from comma-separated text and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Dal.Ops;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Dal.EmergencyManagement;
using System.Data.SqlClient;

namespace Dorrezo.Evlerio.Dal.Ops
{
    public class PatientOpsData
    {
        /// <summary>
        /// Set once by the constructor and never null afterwards; every command and every helper
        /// data-access object in this class is created from it.
        /// </summary>
        DbContext _Context = null;

        public PatientOpsData(DbContext ctx)
        {
            if (ctx == null) throw new ArgumentNullException("ctx");
            this._Context = ctx;
        }

        /// <summary>
        /// Saves the given patientOps
        /// </summary>
        /// <param name="patientOps">patientOps</param>
        /// <returns>long PatientOpsId</returns>
        private long SavePatientOps(PatientOps patientOps)
        {
            if (patientOps == null)
            {
                throw new ArgumentNullException("patientOps");
            }

            // The scalar from the procedure is unboxed straight to long below, so its first result
            // value must be a non-null bigint; that value becomes the new PatientOpsId.
            long idPatientOps = 0;
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_InsertPatientOps"))
            {
                // patientOps.CustomOps is dereferenced a few lines down, so it must be non-null,
                // or the method fails before the procedure runs.
                cmd.AddInParameter("UserId", DbType.Int64, patientOps.UserId);
                cmd.AddInParameter("Date", DbType.DateTime, patientOps.Date);
                cmd.AddInParameter("PatientId", DbType.Int64, patientOps.PatientId);
                //wurde in phr überführt, der Einfachheit halber wird aber FK gefüllt
                cmd.AddInParameter("CustomOpsId", DbType.Int64, patientOps.CustomOps.CustomId);

                
                // The side is sent as the integer code of FK6004. FillPatientOps reads the
                // Sidelocalization column back and casts it to SideLocalization, so the enum's
                // numeric values must stay stable.
                cmd.AddInParameter("Sidelocalization", DbType.Int32, (int)patientOps.FK6004);

                // Only SqlException is caught, and a bare throw rethrows it with its original
                // stack, so callers get the database error unchanged; other exceptions pass
                // through as well.
                try
                {
                    idPatientOps = (long)this._Context.ExecuteScalar(cmd);
                }
                catch (SqlException)
                {
                    throw;
                }
            }
            
            return idPatientOps;
        }

        /// <summary>
        /// Updates the given patientOps
        /// </summary>
        /// <param name="patientOps">patientOps</param>
        private void UpdatePatientOps(PatientOps patientOps)
        {
            if (patientOps == null)
            {
                throw new ArgumentNullException("patientOps");
            }

            // The row is found by PatientOpsId, which must come from an earlier SavePatientOps or
            // a read; all other columns are overwritten with the object's current values.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_UpdatePatientOps"))
            {
                cmd.AddInParameter("PatientOpsId", DbType.Int64, patientOps.PatientOpsId);
                cmd.AddInParameter("UserId", DbType.Int64, patientOps.UserId);
                cmd.AddInParameter("Date", DbType.DateTime, patientOps.Date);
                cmd.AddInParameter("PatientId", DbType.Int64, patientOps.PatientId);
                //wurde in phr überführt, der Einfachheit halber wird aber FK gefüllt
                cmd.AddInParameter("CustomOpsId", DbType.Int64, patientOps.CustomOps.CustomId);
                cmd.AddInParameter("Sidelocalization", DbType.Int32, (int)patientOps.FK6004);

                try
                {
                    this._Context.ExecuteNonQuery(cmd);
                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes patientOps
        /// </summary>
        /// <param name="patientOpsId">identifier of the patientOps</param>
        /// <returns>true if successful</returns>
        private bool DeletePatientOps(long patientOpsId)
        {
            // success is set only after ExecuteNonQuery returns, and any exception leaves the
            // method, so whenever the method returns at all the result is true.
            bool success = false;
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_DeletePatientOps"))
            {
                cmd.AddInParameter("PatientOpsId", DbType.Int64, patientOpsId);

                try
                {
                    this._Context.ExecuteNonQuery(cmd);
                    success = true;
                }
                catch (SqlException)
                {
                    throw;
                }
            }
            return success;
        }        

        /// <summary>
        /// Fills a patientOps from the reader, does not fill the ICD.
        /// </summary>
        /// <param name="drh">DataReaderHelper</param>
        /// <returns>PatientOps</returns>
        private PatientOps FillPatientOps(DataReaderHelper drh)
        {
            // Expects the reader to be on a row from one of the patient-ops procedures, with the
            // custom diagnosis and ops catalog columns joined in. FK6006 and FK6008 hold
            // XML-serialized string lists, and the default passed to GetString is a serialized
            // empty list. The Diagnosis is left null. The nested Ops gets id -1 and
            // OpsLevel.OPS2000 and is filled from the ops_key, ops_name, ops_advice and
            // ops_sidelocalization columns.
            return new PatientOps(
                    drh.GetInt64("PatientOpsId"),
                    drh.GetInt64("UserId"),
                    drh.GetInt64("PatientId"),
                    drh.GetDateTime("Date", 0),
                    (SideLocalization)drh.GetInt32("Sidelocalization"),
                    new CustomBase(drh.GetInt64("custom_diagnosis_id"),
                                               drh.GetString("custom_diagnosis_text", string.Empty),
                                               (DiagnosticSureness)drh.GetInt32("FK6003"),
                                               (SideLocalization)drh.GetInt32("FK6004"),
                                               (List<string>)Dorrezo.Evlerio.Beo.Common.ContainerTools.DeserializeObjectFromXml(drh.GetString("FK6006", Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(new List<string>())), typeof(List<string>)),
                                               (List<string>)Dorrezo.Evlerio.Beo.Common.ContainerTools.DeserializeObjectFromXml(drh.GetString("FK6008", Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(new List<string>())), typeof(List<string>)),
                                               drh.GetInt64("patient_nr", null),
                                               drh.GetInt64("schein_id", null),
                                               drh.GetInt64("mandator_id"),
                                               drh.GetDateTime("create_date", null),
                                               (Diagnosis)null,
                                               new Dorrezo.Evlerio.Beo.Ops.Ops(-1, drh.GetString("ops_key", null), drh.GetString("ops_name", null), OpsLevel.OPS2000, false, drh.GetString("ops_advice", null), null, null, null, drh.GetBoolean("ops_sidelocalization", false), false, new List<Dorrezo.Evlerio.Beo.Ops.Ops>())));
        }

        /// <summary>
        /// Returns all ops of a patient for the ops history.
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<PatientOps> GetAllOpsOfPatient(long patientId)
        {
            // Returns an empty list, not null, when the patient has no ops rows.
            List<PatientOps> patOpsList = new List<PatientOps>();
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_getAllOpsOfPatient"))
            {
                cmd.AddInParameter("PatientId", DbType.Int64, patientId);

                using (IDataReader dr = this._Context.ExecuteReader(cmd))
                {
                    // The helper wraps the same reader, so each dr.Read() advances the row that
                    // FillPatientOps reads from.
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    while (dr.Read())
                    {
                        patOpsList.Add(FillPatientOps(drh));
                    }
                }
            }
            return patOpsList;
        }

        /// <summary>
        /// Saves the given patientOps and an entry for the phr if successful
        /// </summary>
        /// <param name="entry">patientRecordEntry holding the patientOps</param>
        /// <returns>PatientRecordEntry</returns>
        public PatientRecordEntry SavePatientOpsAndPhrEntry(PatientRecordEntry entry)
        {
            if (entry == null) throw new ArgumentNullException("entry");
            // Checked before anything is written, so the ops row and the phr entry below are both
            // saved under the transaction the context must already have.
            this._Context.CheckRequiredTransaction();
            //check if it is a patientOps
            PatientOps patientOps = entry.EntryDetail as PatientOps;
            // Throws when EntryDetail is null or holds anything other than a PatientOps; the
            // parameter name reported is patientOps, not entry.
            if (patientOps == null)
            {
                throw new ArgumentNullException("patientOps");
            }

            // The new id is stored on the detail before SaveEntry, so the phr entry is saved with
            // a reference to the row just inserted.
            patientOps.PatientOpsId = this.SavePatientOps(patientOps);
            entry.EntryDetail = patientOps;  
            PatientRecordEntryDataAccess patientRecordEntryDAC = new PatientRecordEntryDataAccess(this._Context);
            // SaveEntry returns an array of ids; only its first element is taken as this entry's
            // IdEntry.
            entry.IdEntry = patientRecordEntryDAC.SaveEntry(entry)[0];
            return entry;
        }

        /// <summary>
        /// Updates the given patientOps and an entry in the phr the corresponds to the patientOps
        /// </summary>
        /// <param name="entry">patientRecordEntry holding the patientOps</param>
        public PatientRecordEntry EditPatientOpsAndPhrEntry(PatientRecordEntry entry)
        {
            if (entry == null) throw new ArgumentNullException("entry");
            this._Context.CheckRequiredTransaction();

            PatientOps patientOps = entry.EntryDetail as PatientOps;
            if (patientOps == null)
            {
                throw new ArgumentNullException("patientOps");
            }

            // The ops row is updated first. The entry's DetailText and TimeInserted are then
            // rebuilt from it, so the phr entry shows the same text and date as the saved ops.
            this.UpdatePatientOps(patientOps);
            entry.DetailText = patientOps.ToPatientRecordString();
            entry.TimeInserted = patientOps.Date;

            // The returned id array is ignored; the entry keeps the IdEntry it came in with.
            new PatientRecordEntryDataAccess(this._Context).SaveEntry(entry);
            return entry;
        }
        
        /// <summary>
        /// Deletes the given patientOps and an entry in the phr of type "Operation"
        /// </summary>
        /// <param name="patientOpsIds">idPatOps, identifier of the patientOps</param>
        /// <returns>deleted patientRecordEntries</returns>
        public PatientRecordEntry[] DeletePatientOpsAndPhrEntry(long[] patientOpsIds)
        {
            // An empty id array gives an empty result; a null array fails in the foreach below.
            this._Context.CheckRequiredTransaction();

            List<PatientRecordEntry> patientRecordEntryList = new List<PatientRecordEntry>();

            foreach (long idPatOps in patientOpsIds)
            {
                //kann auch nur 1 sein, trotzdem als Array
                PatientRecordEntryDataAccess prEntryDAC = new PatientRecordEntryDataAccess(this._Context);
                // The entry is looked up by record id and the entry type a PatientOps is saved
                // under (OperationProcedureKey), so only "operation" entries are removed.
                PatientRecordEntry entry = prEntryDAC.GetPatientRecordEntryByIdEntryDetail(
                    idPatOps, SystemEntryType.OperationProcedureKey);

                //if patientOps was deleted before - no deletion to be done
                if (entry != null)
                {
                    // The phr entry is removed before the ops row it refers to.
                    prEntryDAC.DeleteEntry(entry.IdEntry);
                    patientRecordEntryList.Add(entry);
                }
                // Runs whether or not a phr entry was found, so an id without an entry still has
                // its ops row deleted; the bool result is not used.
                DeletePatientOps(idPatOps);
            }

            // Holds only the entries actually found and deleted, so it can be shorter than
            // patientOpsIds.
            return patientRecordEntryList.ToArray();
        }

        /// <summary>
        /// Returns all not transferred operations from emergency report
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<EmergencyDiagnosisOps> GetAllEmergencyOpsOfPatient(long patientId)
        {
            List<EmergencyDiagnosisOps> emergencyOpsList = new List<EmergencyDiagnosisOps>();

            // The empty list created above is replaced by the list the emergency data access
            // returns.
            emergencyOpsList = new EmDatabaseAccess(this._Context).GetEmergencyDiagnosisOpsOfPatient(patientId);

            //Alle Einträge die eine Diagnose sind herausrechnen (aber nicht mit Ops-Filter,
            //da es auch Ops gibt die als Diagnose verwendet werden - also IsDiagnosis muss gesetzt sein) 
            for (int i = emergencyOpsList.Count - 1; i >= 0; i--)
            {
                // The loop runs from the end so that RemoveAt never shifts an item that has not
                // been checked yet. For example, with diagnosis items at 0 and 1, a forward loop
                // would remove item 0, move the other item to index 0 and then skip it.
                if (emergencyOpsList[i].IsDiagnosis)
                {
                    emergencyOpsList.RemoveAt(i);
                }
            }
           
            return emergencyOpsList;
        }

        /// <summary>
        /// Builds a patientOps and returns it if the string is valid, else returns null
        /// </summary>
        /// <param name="opsText">string to validate, there is done no spellchecking</param>
        /// <param name="patient">patient</param>
        /// <param name="userId">userId</param>
        /// <param name="date">date of entry</param>
        /// <returns>PatientOps</returns>
        public PatientOps ValidateOpsString(string opsText, Patient patient, long userId, DateTime date)
        {
            //first try to get a valid opsKey
            string[] splittedOpsString = opsText.Split(',');
            // opsText must be non-null, because Split on the line above needs an instance. Split
            // always returns at least one segment, so index 0 exists.
            string txtOpsKey = splittedOpsString[0].Trim();
            // The trimmed first segment is tried as an ops key and only then as a shortcut. If
            // neither lookup finds an ops, the method returns null and parses nothing else.
            Dorrezo.Evlerio.Beo.Ops.Ops chosenOps = new OpsData(this._Context).GetOpsByKey(txtOpsKey);
            if (chosenOps == null)
            {
                chosenOps = new OpsData(this._Context).GetOpsByShortcut(txtOpsKey);

                if (chosenOps == null)
                    return null;
            }
              

            SideLocalization sideLocalization = SideLocalization.None;
            // The last segment, trimmed and upper-cased with the invariant culture, is compared
            // with three resource strings. A match sets the side and keeps that segment out of the
            // custom description. With a single segment, the key itself is the last segment and is
            // tested the same way.
            string txtClearance = splittedOpsString[splittedOpsString.Length - 1].Trim().ToUpperInvariant();
            int removeForCustomDesc = 0;

            // string.Equals with one argument is ordinal and case-sensitive, so only resource
            // values held in upper case can match the upper-cased text.
            if (txtClearance.Equals(Evlerio.Dal.Diagnoses.SR.ScheinDiagnosisData_BothSides))
            {
                sideLocalization = SideLocalization.BothSides;
                removeForCustomDesc = 1;
            }

            // The three checks are independent ifs rather than else-ifs; if more than one resource
            // value matched, the last matching check would set the side.
            if (txtClearance.Equals(Evlerio.Dal.Diagnoses.SR.ScheinDiagnosisData_Left))
            {
                sideLocalization = SideLocalization.Left;
                removeForCustomDesc = 1;
            }

            if (txtClearance.Equals(Evlerio.Dal.Diagnoses.SR.ScheinDiagnosisData_Right))
            {
                sideLocalization = SideLocalization.Right;
                removeForCustomDesc = 1;
            }
            //eigene Beschreibung hinzufügen
            string customOpsText = null;
            // Segments between the key and the optional side marker are joined untrimmed and with
            // no separator, so the commas disappear. For example, "K1,ab, cd" with no side match
            // gives "ab cd". With only the key, customOpsText stays null.
            for (int i = 1; i < (splittedOpsString.Length - removeForCustomDesc); i++)
            {
                customOpsText += splittedOpsString[i];
            }
            // Id 0 and the two empty lists mark this as a new custom entry that carries the chosen
            // ops and the parsed side.
            CustomBase customOps = new CustomBase
                (
                    0,
                    customOpsText,
                    DiagnosticSureness.None,
                    sideLocalization,
                    new List<string>(),
                    new List<string>(),
                    patient.PatientID,
                    null,
                    userId,
                    date,
                    (Diagnosis)null,
                    chosenOps
                );

            // PatientOpsId 0 likewise marks the object as unsaved; nothing has been written to the
            // database at this point.
            PatientOps patientOps = new PatientOps(
                     0,
                     userId,
                     patient.PatientID,
                     date,
                     sideLocalization,
                     customOps
                 );
            return patientOps;
        }

        /// <summary>
        /// returns if the patientOps already exists
        /// </summary>
        /// <param name="patientOps">patientOps</param>
        /// <returns></returns>
        public bool PatientOpsAlreadyExists(PatientOps patientOps)
        {
            // patientOps.CustomOps.Ops must be non-null, since its Key is read below; PatientId
            // and that key select the candidate rows.
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_GetPatientOpsByPatientAndKey"))
            {
                cmd.AddInParameter("PatientId", DbType.Int64, patientOps.PatientId);
                cmd.AddInParameter("ops_key", DbType.String, patientOps.CustomOps.Ops.Key);

                using (IDataReader dr = this._Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    List<PatientOps> opsList = new List<PatientOps>();
                    while (dr.Read())
                    {
                        opsList.Add(FillPatientOps(drh));
                    }
                    // Only the calendar date is compared, so the time of day is ignored. Ops with
                    // this key at 09:00 and 17:30 on one day count as a match, while 23:59 and
                    // 00:01 on the next day do not.
                    foreach (PatientOps patOps in opsList)
                    {
                        if (patOps.Date.Date == patientOps.Date.Date)
                        {
                            // Returning from inside the using blocks still disposes the reader and
                            // the command.
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// returns a patientops by id
        /// </summary>
        /// <param name="patientOpsId">patientOpsId</param>
        /// <returns></returns>
        internal PatientOps GetPatientOpsById(long patientOpsId)
        {
            PatientOps patientOps = null;
            using (DBCommandWrapper cmd = this._Context.GetStoredProcCommandWrapper("sp_GetPatientOpsById"))
            {
                cmd.AddInParameter("PatientOpsId", DbType.Int64, patientOpsId);
                using (IDataReader idr = this._Context.ExecuteReader(cmd))
                {
                    DataReaderHelper drh = new DataReaderHelper(idr);
                    // Only the first row is read; null is returned when no row has this id.
                    if (idr.Read())
                    {
                        patientOps = FillPatientOps(drh);
                    }
                }
            }
            return patientOps;
        }
    }
}
