/*
 * Reads and writes permanent diagnoses and their links to a schein through stored procedures, all
 * run on the one DbContext passed to the constructor. Each method builds a stored procedure
 * command, binds parameters by name and executes it. Row data is mapped into nested
 * PermanentDiagnosis, CustomDiagnosis and Diagnosis objects. GetPermanentScheinDiagnosisData is
 * the shared mapper for every schein-level read. The PHR methods call CheckRequiredTransaction
 * first, then pair the schein diagnosis write with a PatientRecordEntryDataAccess call on the same
 * context. ValidatePermanentDiagnosisString turns comma-separated text into unsaved objects, and
 * GeneratePermanentDiagnosesXml builds the XML used for a bulk insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Common.Data;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Dal;
using System.Xml;
using Dorrezo.Evlerio.Beo.Common;
using System.Transactions;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.Phr;


namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Datenzugriffsklasse für Dauerdiagnose
    /// </summary>
    public class PermanentDiagnosisData
    {

        /// <summary>
        /// The context is handed on to every helper this class creates (CustomDiagnosisData,
        /// DiagnosisData, PatientRecordEntryDataAccess), so all of their commands run on this same
        /// context.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// A null context is rejected here, so the failure happens at construction rather than at
        /// the first command.
        /// </summary>
        public PermanentDiagnosisData(DbContext ctx)
        {
            if (ctx == null)
                throw new ArgumentNullException("ctx");
            this._Context = ctx;
        }


        /// <summary>
        /// SP: insertContinuousDiagnosis
        /// </summary>
        /// <param name="conDiagnosis"></param>
        public long SavePermanentDiagnosis(PermanentDiagnosis conDiagnosis)
        {
            ///Erstellt die benutzerdefinierte Diagnose von neuem.
            if (conDiagnosis.CustomDiagnosis.CustomId <= 0)
            {
                // If the custom diagnosis has no positive id, it is saved first and its new id is
                // written back onto the caller's object. The insert below then references an
                // existing custom diagnosis row.
                conDiagnosis.CustomDiagnosis.CustomId =
                    new CustomDiagnosisData(this._Context).SaveCustomDiagnosis(conDiagnosis.CustomDiagnosis.ConvertToCustomBase())
                    .CustomId;
            }

            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_insertContinuousDiagnosis"))
            {
                // Parameter names must match the stored procedure's parameters. Enum fields are
                // bound as int values and list fields as XML strings.
                dbCom.AddInParameter("FK3673", DbType.String, conDiagnosis.FK3673);
                dbCom.AddInParameter("FK3674", DbType.Int32, (int)conDiagnosis.FK3674);
                dbCom.AddInParameter("FK3675", DbType.Int32, (int)conDiagnosis.FK3675);
                // The two lists are stored as XML strings. GetPermanentDiagnosisByPatient
                // deserializes the same columns back into lists.
                dbCom.AddInParameter("FK3676", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(conDiagnosis.FK3676));
                dbCom.AddInParameter("FK3677", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(conDiagnosis.FK3677));
                dbCom.AddInParameter("date", DbType.DateTime, conDiagnosis.Date);
                dbCom.AddInParameter("patient_nr", DbType.Int64, conDiagnosis.PatientId);
                dbCom.AddInParameter("custom_diagnosis_id", DbType.Int64, conDiagnosis.CustomDiagnosis.CustomId);
                dbCom.AddInParameter("PermanentlyAcctable", DbType.Boolean, conDiagnosis.IsPermanentlyAccountable);
                // The formatted duplicate message is passed to the procedure. The catch below
                // compares the SqlException message with the same formatted string, so both places
                // must use the same format and the same FK6001 value.
                dbCom.AddInParameter("error_message", DbType.String, string.Format(SR.DuplicatePermanentDiagnosisException, conDiagnosis.CustomDiagnosis.Diagnosis.FK6001));

                long identity = 0;

                try
                {
                    // This is an unboxing cast, so it works only if the scalar comes back as a
                    // boxed long. A null result throws NullReferenceException, and any other
                    // numeric type throws InvalidCastException.
                    identity = (long)_Context.ExecuteScalar(dbCom);
                }
                catch (SqlException ex)
                {
                    // Only a message exactly equal to the formatted duplicate text becomes a
                    // DuplicateException. Every other SqlException is thrown again.
                    if (ex.Message.Equals(string.Format(SR.DuplicatePermanentDiagnosisException, conDiagnosis.CustomDiagnosis.Diagnosis.FK6001)))
                        throw new DuplicateException(ex.Message);
                    else
                        throw ex;
                }

                return identity;
            }
        }


        /// <summary>
        /// Sp: updateContinuousDiagnosis
        /// </summary>
        /// <param name="conDiagnosis"></param>
        public void UpdatePermanentDiagnosis(PermanentDiagnosis conDiagnosis)
        {
            if (conDiagnosis == null)
                throw new ArgumentNullException("conDiagnosis");

            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_updateContinuousDiagnosis"))
            {
                // The row is found by PermanentDiagnosisId. FK3673, the patient and the custom
                // diagnosis are not sent, so only sureness, side, the two lists, the date and the
                // accountable flag can change.
                dbCom.AddInParameter("continuous_diagnosis_id", DbType.Int64, conDiagnosis.PermanentDiagnosisId);
                dbCom.AddInParameter("FK3674", DbType.Int32, (int)conDiagnosis.FK3674);
                dbCom.AddInParameter("FK3675", DbType.Int32, (int)conDiagnosis.FK3675);
                dbCom.AddInParameter("FK3676", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(conDiagnosis.FK3676));
                dbCom.AddInParameter("FK3677", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(conDiagnosis.FK3677));
                dbCom.AddInParameter("date", DbType.DateTime, conDiagnosis.Date);
                dbCom.AddInParameter("PermanentlyAcctable", DbType.Boolean, conDiagnosis.IsPermanentlyAccountable);

                try
                {
                    this._Context.ExecuteNonQuery(dbCom);
                }
                catch (SqlException ex)
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// sp: deleteContinuousDiagnosis
        /// </summary>
        /// <param name="permanentDiagnosisIds"></param>
        /// <returns></returns>
        public bool DeletePermanentDiagnosis(long[] permanentDiagnosisIds)
        {
            // ret stays false for an empty array. Otherwise it becomes true after the first
            // delete, and any failure throws, so a returned true means every id was processed.
            // Each id runs its own command, and deletes made before a failure are not undone by
            // this method.
            Boolean ret = false;

            foreach (long permanentDiagnosisId in permanentDiagnosisIds)
            {
                using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_deleteContinuousDiagnosis"))
                {
                    dbCom.AddInParameter("continuous_diagnosis_id", DbType.Int64, permanentDiagnosisId);

                    try
                    {
                        this._Context.ExecuteNonQuery(dbCom);

                        ret = true;
                    }
                    catch (SqlException ex)
                    {
                        throw;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// sp: getContinuousDiagnosisByPatient
        /// </summary>
        /// <param name="patientId"></param>
        /// <returns></returns>
        public List<PermanentDiagnosis> GetPermanentDiagnosisByPatient(long patientId)
        {
            // The result is an empty list, never null, when the patient has no rows.
            List<PermanentDiagnosis> perDiagnoses = new List<PermanentDiagnosis>();

            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_getContinuousDiagnosisByPatient"))
            {
                dbCom.AddInParameter("patient_nr", DbType.Int64, patientId);
                using (IDataReader dReader = this._Context.ExecuteReader(dbCom))
                {
                    // The helper reads whatever row dReader is on, so its getters are used only
                    // after Read returns true.
                    DataReaderHelper reader = new DataReaderHelper(dReader);
                    while (dReader.Read())
                    {
                        // Maps one row into the three nested objects. The column names match the
                        // inner PermanentDiagnosis in GetPermanentScheinDiagnosisData, so a change
                        // to the procedure's columns must be made in both places. The Diagnosis
                        // gets -1 as its id and fixed constants for the arguments not read from
                        // the row.
                        PermanentDiagnosis permanentDiagnosis = new PermanentDiagnosis
                        (
                            reader.GetInt64("continuous_diagnosis_id"),
                            reader.GetString("FK3673", null),
                            (DiagnosticSureness)reader.GetInt32("FK3674"),
                            (SideLocalization)reader.GetInt32("FK3675"),
                            ObjSerializer<List<string>>.DeserializeObjectFromXml(reader.GetString("FK3676", null)),
                            ObjSerializer<List<string>>.DeserializeObjectFromXml(reader.GetString("FK3677", null)),
                            reader.GetDateTime("date", null),
                            reader.GetInt64("patient_nr"),
                            new CustomDiagnosis(reader.GetInt64("custom_diagnosis_id"),
                                reader.GetString("custom_diagnosis_text", string.Empty),
                                (DiagnosticSureness)reader.GetInt32("FK6003"),
                                (SideLocalization)reader.GetInt32("FK6004"),
                                ObjSerializer<List<string>>.DeserializeObjectFromXml(reader.GetString("FK6006", null)),
                                ObjSerializer<List<string>>.DeserializeObjectFromXml(reader.GetString("FK6008", null)),
                                reader.GetInt64("custom_patient_nr", null),
                                reader.GetInt64("schein_id", null),
                                reader.GetInt64("mandator_id"),
                                reader.GetDateTime("create_date", null),
                                new Diagnosis(-1,
                                    reader.GetString("fk6001", null),
                                    reader.GetString("fk6100", null),
                                    reader.GetString("fk6103", null),
                                    reader.GetString("fk6126", null),
                                    reader.GetString("fk6127", null),
                                    reader.GetString("fk6128", null),
                                    reader.GetString("fk6129", null),
                                    reader.GetString("fk6130", null),
                                    reader.GetString("fk6131", null),
                                    reader.GetString("fk6132", null),
                                    reader.GetString("fk6133", null),
                                    reader.GetBoolean("accountable_diagnosis", false),
                                    false,
                                    -1,
                                    new List<string>(),
                                    null,
                                    0,
                                    ObjSerializer<List<string>>.DeserializeObjectFromXml(reader.GetString("AmbulantCodingConventions", null)),
                                    null)),
                            reader.GetBoolean("PermanentlyAcctable", false)
                        );
                        // InCatalog is read with true as the fallback argument. Only a false value
                        // marks the diagnosis as expired through DiagnoseIstAbgelaufen.
                        permanentDiagnosis.DiagnoseIstAbgelaufen = !reader.GetBoolean("InCatalog", true);
                        perDiagnoses.Add(permanentDiagnosis);
                    }
                }
            }
            return perDiagnoses;
        }


        /// <summary>
        /// Überprüft, ob die Dauerdiagnose schon für den entsprechenden Patienten existiert.
        /// </summary>
        /// <param name="conDiagnosis"></param>
        /// <returns></returns>
        public bool PermanentDiagnosisAlreadyExist(PermanentDiagnosis conDiagnosis)
        {
            // Without this guard, the CustomDiagnosis access below would throw a less clear
            // NullReferenceException.
            if (conDiagnosis == null)
                throw new ArgumentNullException("conDiagnosis");

            // A match is checked by custom diagnosis id, patient, sureness and side. Date, lists
            // and accountable flag are ignored, so entries that differ only in those count as
            // existing.
            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_getContinuousDiagnosisByDetails"))
            {
                dbCom.AddInParameter("custom_diagnosis_id", DbType.Int64, conDiagnosis.CustomDiagnosis.CustomId);
                dbCom.AddInParameter("patient_nr", DbType.Int64, conDiagnosis.PatientId);
                dbCom.AddInParameter("FK3674", DbType.String, (int)conDiagnosis.FK3674);
                dbCom.AddInParameter("FK3675", DbType.String, (int)conDiagnosis.FK3675);
                using (IDataReader dReader = this._Context.ExecuteReader(dbCom))
                {
                    // Returns true as soon as one row comes back. No columns are read.
                    if (dReader.Read())
                        return true;
                    else
                        return false;
                }
            }
        }


        /// <summary>
        /// SP: sp_insertContinuousDiagnosisScheinReference
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public PatientRecordEntry SavePermanentScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
        {
            if (null == entry)
            {
                throw new ArgumentNullException("entry");
            }

            // Runs before any write, so the context's transaction requirement is checked before
            // either the schein diagnosis or the record entry is saved. Both writes share
            // _Context.
            this._Context.CheckRequiredTransaction();

            // EntryDetail must be a PermanentScheinDiagnosis. For any other type the `as` cast
            // gives null, and the next line throws NullReferenceException.
            PermanentScheinDiagnosis psd = entry.EntryDetail as PermanentScheinDiagnosis;
            // The new schein diagnosis id is stored on the detail before the entry is saved, so
            // the saved record entry carries that id.
            psd.PermanentScheinDiagnosisId = this.SavePermanentScheinDiagnosis(psd);
            entry.EntryDetail = psd;
            PatientRecordEntryDataAccess dataAccess = new PatientRecordEntryDataAccess(_Context);
            // SaveEntry returns an indexable result, and its first element is taken as the entry's
            // id.
            entry.IdEntry = dataAccess.SaveEntry(entry)[0];
            return entry;
        }

        /// <summary>
        /// Editieren einer BGPermanentDiagnose, welche bereits im FallPHR vorhanden ist (Updaten des PatientRecordEntry-Detail)
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public PatientRecordEntry EditPermanentScheinDiagnosisAndPhrEntry(PatientRecordEntry entry)
        {
            // Same transaction check as the save path, run before either update.
            this._Context.CheckRequiredTransaction();

            PermanentScheinDiagnosis permanentScheinDiagnosis = entry.EntryDetail as PermanentScheinDiagnosis;
            // The schein-level row is updated first, then the whole entry is saved again. IdEntry
            // is not reassigned, and the caller's instance is returned.
            this.UpdatePermanentScheinDiagnosis(permanentScheinDiagnosis);
            PatientRecordEntryDataAccess dataAccess = new PatientRecordEntryDataAccess(_Context);
            dataAccess.SaveEntry(entry);
            return entry;
        }


        /// <summary>
        /// Shared by EditPermanentScheinDiagnosisAndPhrEntry and
        /// ResetPermanentScheinDiagnosisToNotRelevant. The row is keyed by
        /// PermanentScheinDiagnosisId, and only the schein-level sureness, side, lists and
        /// relevance flag are sent. The linked permanent diagnosis is left unchanged.
        /// </summary>
        internal void UpdatePermanentScheinDiagnosis(PermanentScheinDiagnosis perScheinDia)
        {
            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_UpdateContinuousDiagnosisScheinWithRelevance"))
            {
                dbCom.AddInParameter("ContinuousDiagnosisScheinId", DbType.Int64, perScheinDia.PermanentScheinDiagnosisId);
                dbCom.AddInParameter("ContinuousDiagnosisScheinFK3674", DbType.Int32, (int)perScheinDia.FK3674);
                dbCom.AddInParameter("ContinuousDiagnosisScheinFK3675", DbType.Int32, (int)perScheinDia.FK3675);
                dbCom.AddInParameter("ContinuousDiagnosisScheinFK3676", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(perScheinDia.FK3676));
                dbCom.AddInParameter("ContinuousDiagnosisScheinFK3677", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(perScheinDia.FK3677));
                dbCom.AddInParameter("ContinuousDiagnosisScheinIsRelevant", DbType.Boolean, perScheinDia.IsAbrechnungsrelevant);

                try
                {
                    this._Context.ExecuteNonQuery(dbCom);
                }
                catch (SqlException ex)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// setzt die BGPermanent-Diagnose wohl irgend in den Zustand not-relevant
        /// </summary>
        /// <param name="perScheinDiagnosisId"></param>
        public void ResetPermanentScheinDiagnosisToNotRelevant(long perScheinDiagnosisId)
        {
            // Loads the full row and writes it back with only the relevance flag changed. An
            // unknown id gives null, and the method then does nothing and raises no error.
            PermanentScheinDiagnosis psd = this.GetPermanentScheinDiagnosisById(perScheinDiagnosisId);
            if (psd != null)
            {
                psd.IsAbrechnungsrelevant = false;

                this.UpdatePermanentScheinDiagnosis(psd);
            }
        }



        /// <summary>
        /// Used by SavePermanentScheinDiagnosisAndPhrEntry. Only the parent PermanentDiagnosisId is
        /// sent, so the parent permanent diagnosis must already be saved and carry its id.
        /// </summary>
        internal long SavePermanentScheinDiagnosis(PermanentScheinDiagnosis permanentScheinDiagnosis)
        {
            long id = 0;

            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_insertContinuousDiagnosisScheinReference"))
            {
                dbCom.AddInParameter("continuous_diagnosis_id", DbType.Int64, permanentScheinDiagnosis.PermanentDiagnosis.PermanentDiagnosisId);
                dbCom.AddInParameter("schein_id", DbType.Int64, permanentScheinDiagnosis.ScheinId);
                dbCom.AddInParameter("date", DbType.DateTime, permanentScheinDiagnosis.Date);
                dbCom.AddInParameter("FK3674", DbType.Int32, permanentScheinDiagnosis.FK3674);
                dbCom.AddInParameter("FK3675", DbType.Int32, permanentScheinDiagnosis.FK3675);
                dbCom.AddInParameter("FK3676", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(permanentScheinDiagnosis.FK3676));
                dbCom.AddInParameter("FK3677", DbType.String, ObjSerializer<List<string>>.SerializeObjectToXml(permanentScheinDiagnosis.FK3677));
                dbCom.AddInParameter("ContinuousDiagnosisScheinIsRelevant", DbType.Boolean, permanentScheinDiagnosis.IsAbrechnungsrelevant);

                try
                {
                    // In ADO.NET a CommandTimeout of 0 means no limit, so this insert waits as
                    // long as the server takes.
                    dbCom.Command.CommandTimeout = 0;
                    // Same unboxing rule as in SavePermanentDiagnosis: the scalar must be a boxed
                    // long.
                    id = (long)this._Context.ExecuteScalar(dbCom);
                }
                catch
                {
                    throw;
                }

            }

            return id;
        }


        /// <summary>
        /// Returns null when no row matches. When several rows match, only the first is read.
        /// </summary>
        public PermanentScheinDiagnosis GetPermanentScheinDiagnosisById(long permanentScheinDiagnosisId)
        {
            PermanentScheinDiagnosis psds = null;
            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_getContinuousDiagnosisScheinById"))
            {
                dbCom.AddInParameter("ContinuousDiagnosisScheinId", DbType.Int64, permanentScheinDiagnosisId);
                using (IDataReader dataReader = this._Context.ExecuteReader(dbCom))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    if (dataReader.Read())
                    {
                        psds = GetPermanentScheinDiagnosisData(drh);
                    }
                }
            }
            return psds;
        }


        /// <summary>
        /// Löscht BGPermanent-Diagnosen und gibt die gelöschten Einträge zurück
        /// </summary>
        /// <param name="permanentScheinDiagnosisIds"></param>
        /// <returns></returns>
        public PatientRecordEntry[] DeletePermanentScheinDiagnosisAndPatientRecordEntry(long[] permanentScheinDiagnosisIds)
        {
            // The list holds only the record entries that were found. Ids without an entry still
            // have their schein diagnosis row deleted.
            List<PatientRecordEntry> entries = new List<PatientRecordEntry>();
            // The transaction check runs before the first delete, as in the save and edit paths.
            this._Context.CheckRequiredTransaction();

            foreach (long permanentScheinDiagnosisId in permanentScheinDiagnosisIds)
            {
                PatientRecordEntryDataAccess prAccess = new PatientRecordEntryDataAccess(this._Context);
                // Finds the record entry whose detail is this schein diagnosis. The entry is
                // deleted before the schein diagnosis row, so if the row delete fails, the entry
                // is already gone unless a surrounding transaction is rolled back.
                PatientRecordEntry entry = prAccess.GetPatientRecordEntryByIdEntryDetail(permanentScheinDiagnosisId, SystemEntryType.PermanentScheinDiagnosis);
                if (null != entry)
                {
                    prAccess.DeleteEntry(entry.IdEntry);
                    entries.Add(entry);
                }
                this.DeletePermanentScheinDiagnosis(permanentScheinDiagnosisId);
            }

            // The returned entries are the objects loaded before deletion, so callers can still
            // see what was removed.
            return entries.ToArray();

        }

        private void DeletePermanentScheinDiagnosis(long permanentScheinDiagnosisId)
        {
            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_deleteContinuousDiagnosisScheinReference"))
            {
                // Removes only the schein link row. The parent permanent diagnosis is kept.
                dbCom.AddInParameter("ContinuousDiagnosisScheinId", DbType.Int64, permanentScheinDiagnosisId);

                try
                {
                    this._Context.ExecuteNonQuery(dbCom);
                }
                catch
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Validiert einen String, genauer gesagt FK6001, Sicherheit, Seitenlokalisation, ggf. die freie Dokumentation
        /// für den Prozess des Diagnosestakt-Aktivierungs-Assistenten.
        /// 
        /// Diese Methode ergibt nur Sinn, wenn ein solcher Stapel-String durch die GUI angenommen wird. 
        /// </summary>
        /// <param name="diagnosisText">z.B. M51.17+,gesichert,Mitte</param>
        /// <param name="patientId"></param>
        /// <param name="scheinId"></param>
        /// <param name="userId"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public PermanentDiagnosis ValidatePermanentDiagnosisString(string diagnosisText, long patientId, long? scheinId, long userId, DateTime date)
        {
            // The text is split on commas, and the first item is used as the code to look up. For
            // "M51.17+,gesichert,Mitte" the items are "M51.17+", "gesichert" and "Mitte". A null
            // diagnosisText throws NullReferenceException here.
            string[] diagnosisArray = diagnosisText.Split(',');
            string fk6001 = diagnosisArray[0];

            //Überprüfung, ob es sich schon um eine vollständige Diagnose handelt
            Diagnosis diag = new DiagnosisData(_Context).GetDiagnosisByFK6001(fk6001);
            // Up to three lookups run in order, and the first non-null result wins: the exact
            // code, then the code with "-" appended (e.g. "M51.17+-"), then the text as a
            // shortcut. If all three fail, the method returns null and builds nothing.
            if (diag == null)
            {
                //Suche nach Diagnose ohne Sternchen
                string searchString = fk6001 + "-";
                diag = new DiagnosisData(_Context).GetDiagnosisByFK6001(searchString);
                if (diag == null)
                {
                    diag = new DiagnosisData(_Context).GetDiagnosisByShortcut(fk6001);
                    if (diag == null)
                    {
                        return null;
                    }
                }
            }

            //Zeit darf nicht in Zukunft liegen
            if (date.Ticks > DateTime.Now.Ticks)
                date = DateTime.Now;

            //Defaultwerte
            DiagnosticSureness fk3674 = DiagnosticSureness.None;
            // Both values stay None unless a later item matches one of the resource strings.
            SideLocalization fk3675 = SideLocalization.None;

            //Letzter Eintrag bei Diagnose in X muss Seite sein ( wenn nicht, dann muss im Array X=[3] die Sicherheit sein und X=[2] muss die Seite sein )
            string lastEntryInDiag = diagnosisArray[diagnosisText.Split(',').Length-1].Trim().ToUpperInvariant();
            string secondLastEntryInDiag = null;
            int LastTwoIndex = 0;

            // Three independent checks. If none matches, the side stays None.
            if (lastEntryInDiag.Equals(SR.ScheinDiagnosisData_BothSides))
                fk3675 = SideLocalization.BothSides;
            if (lastEntryInDiag.Equals(SR.ScheinDiagnosisData_Left))
                fk3675 = SideLocalization.Left;
            if (lastEntryInDiag.Equals(SR.ScheinDiagnosisData_Right))
                fk3675 = SideLocalization.Right;

            // Sind auf der letzten Stelle Seiten Last-Two auf der letzten Stelle Sicherheiten
            if (fk3675.Equals(SideLocalization.None) && (!(lastEntryInDiag.Equals(SR.ScheinDiagnosisData_None))))
            {
                secondLastEntryInDiag = diagnosisArray[diagnosisText.Split(',').Length-1].Trim().ToUpperInvariant();
                LastTwoIndex = 1;
            }
            else
            {
                secondLastEntryInDiag = diagnosisArray[diagnosisText.Split(',').Length-2].Trim().ToUpperInvariant();
                LastTwoIndex = 2;
            }
            
            // If no sureness string matches, fk3674 stays None.
            if (secondLastEntryInDiag.Equals(SR.ScheinDiagnosisData_Assured))
                fk3674 = DiagnosticSureness.Assured;
            if (secondLastEntryInDiag.Equals(SR.ScheinDiagnosisData_ConditionAfter))
                fk3674 = DiagnosticSureness.ConditionAfter;
            if (secondLastEntryInDiag.Equals(SR.ScheinDiagnosisData_ExclusionOf))
                fk3674 = DiagnosticSureness.ExclusionOf;
            if (secondLastEntryInDiag.Equals(SR.ScheinDiagnosisData_SuspicionOf))
                fk3674 = DiagnosticSureness.SuspicionOf;


            //Freitext+ existiert nicht immer, deswegen string=diagnosisArray[2]+diagnosisArray[3]+...
            string input = null;
            // Items from index 1 up to Length-LastTwoIndex-1 are joined without commas or
            // trimming, so leading spaces stay. Example: 4 items with a side last give
            // LastTwoIndex 2 and only item 1 becomes text. 3 items with a side give no text, so
            // input stays null.
            for (int i = 1; i < diagnosisArray.Length - LastTwoIndex; i++)
            {
               input += diagnosisArray[i];
            }

            // CustomId 0 marks the custom diagnosis as unsaved. SavePermanentDiagnosis treats any
            // id of 0 or less as new and inserts it first.
            CustomDiagnosis custom = new CustomDiagnosis(0, input, fk3674, fk3675, new List<string>(), new List<string>(), patientId, scheinId,userId,date, diag);
            // FK3673 takes the code from the diagnosis that was found, not the typed text. A
            // shortcut or "-" match therefore stores the code from the looked-up diagnosis.
            return new PermanentDiagnosis(0, diag.FK6001, fk3674, fk3675, new List<string>(), new List<string>(), date, patientId, custom);
        }


        /// <summary>
        /// Lädt die Scheindiagnosen zu einem Schein
        /// </summary>
        /// <param name="scheinId"></param>
        /// <returns></returns>
        public List<PermanentScheinDiagnosis> GetPermanentDiagnosesOfSchein(long scheinId)
        {
            // Returns an empty list, never null, when the schein has no permanent diagnoses.
            List<PermanentScheinDiagnosis> perScheinDiagnoses = new List<PermanentScheinDiagnosis>();

            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_getContinuousDiagnosesOfSchein"))
            {
                dbCom.AddInParameter("ContinuousDiagnosisScheinScheinId", DbType.Int64, scheinId);

                using (IDataReader dReader = this._Context.ExecuteReader(dbCom))
                {
                    DataReaderHelper drh = new DataReaderHelper(dReader);
                    while (dReader.Read())
                    {
                        PermanentScheinDiagnosis psd = GetPermanentScheinDiagnosisData(drh);
                        perScheinDiagnoses.Add(psd);
                    }
                }
            }
            return perScheinDiagnoses;
        }

        /// <summary>
        /// Lädt die PermanentScheinDiagnose(n) zu eine PermanentDiagnosis
        /// </summary>
        /// <param name="permanentDiagnosisId">ID der PermanentDiagnosis</param>
        /// <returns>PermanentScheinDiagnosen</returns>
        public List<PermanentScheinDiagnosis> GetPermanentScheinDiagnosisOfPermanentDiagnosis(long permanentDiagnosisId)
        {
            List<PermanentScheinDiagnosis> perScheinDiagnoses = new List<PermanentScheinDiagnosis>();

            // Same read loop as GetPermanentDiagnosesOfSchein, keyed by the parent permanent
            // diagnosis instead of the schein.
            using (DBCommandWrapper dbCom = this._Context.GetStoredProcCommandWrapper("sp_getContinuousScheinDiagnosesOfContinuousDiagnosis"))
            {
                dbCom.AddInParameter("continuous_diagnosis_id", DbType.Int64, permanentDiagnosisId);

                using (IDataReader dataReader = this._Context.ExecuteReader(dbCom))
                {
                    DataReaderHelper drh = new DataReaderHelper(dataReader);
                    while (dataReader.Read())
                    {
                        perScheinDiagnoses.Add(GetPermanentScheinDiagnosisData(drh));
                    }
                }
            }
            return perScheinDiagnoses;
        }

        /// <summary>
        /// Popuiert eine PermanentScheinDiagnosis
        /// </summary>
        /// <param name="drh">DataReaderHelper</param>
        /// <returns></returns>
        public PermanentScheinDiagnosis GetPermanentScheinDiagnosisData(DataReaderHelper drh)
        {
            // The reader must already be on a row. The inner permanent diagnosis uses the same
            // column names as GetPermanentDiagnosisByPatient, plus the ContinuousDiagnosisSchein*
            // columns for the schein level. Unlike that method, it does not set
            // DiagnoseIstAbgelaufen, and ContinuousDiagnosisScheinDate is read without a fallback
            // argument.
            return new PermanentScheinDiagnosis
            (
                drh.GetInt64("ContinuousDiagnosisScheinId"),
                new PermanentDiagnosis
                (
                    drh.GetInt64("continuous_diagnosis_id"),
                    drh.GetString("FK3673", null),
                    (DiagnosticSureness)drh.GetInt32("FK3674"),
                    (SideLocalization)drh.GetInt32("FK3675"),
                    ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK3676", null)),
                    ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK3677", null)),
                    drh.GetDateTime("date", null),
                    drh.GetInt64("patient_nr"),
                    new CustomDiagnosis
                    (
                        drh.GetInt64("custom_diagnosis_id"),
                        drh.GetString("custom_diagnosis_text", string.Empty),
                        (DiagnosticSureness)drh.GetInt32("FK6003"),
                        (SideLocalization)drh.GetInt32("FK6004"),
                        ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK6006", null)),
                        ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("FK6008", null)),
                        drh.GetInt64("custom_patient_nr", null),
                        drh.GetInt64("schein_id", null),
                        drh.GetInt64("mandator_id"),
                        drh.GetDateTime("create_date", null),
                        new Diagnosis
                        (
                            -1,
                            drh.GetString("fk6001", null),
                            drh.GetString("fk6100", null),
                            drh.GetString("fk6103", null),
                            drh.GetString("fk6126", null),
                            drh.GetString("fk6127", null),
                            drh.GetString("fk6128", null),
                            drh.GetString("fk6129", null),
                            drh.GetString("fk6130", null),
                            drh.GetString("fk6131", null),
                            drh.GetString("fk6132", null),
                            drh.GetString("fk6133", null),
                            drh.GetBoolean("accountable_diagnosis", false),
                            false,
                            -1,
                            new List<string>(),
                            null,
                            0,
                            ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("AmbulantCodingConventions", null)),
                            null
                        )
                    ),
                    drh.GetBoolean("PermanentlyAcctable", false)
                ),
                drh.GetInt64("ContinuousDiagnosisScheinScheinId"),
                drh.GetDateTime("ContinuousDiagnosisScheinDate"),
                (DiagnosticSureness)drh.GetInt32("ContinuousDiagnosisScheinFK3674"),
                (SideLocalization)drh.GetInt32("ContinuousDiagnosisScheinFK3675"),
                ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("ContinuousDiagnosisScheinFK3676", null)),
                ObjSerializer<List<string>>.DeserializeObjectFromXml(drh.GetString("ContinuousDiagnosisScheinFK3677", null)),
                drh.GetBoolean("ContinuousDiagnosisScheinIsRelevant", false)
            );

        }


        /// <summary>
        /// Methode um PermanentDiagnosen via XML-String einzuloggen
        /// </summary>
        /// <param name="permanentDiagnoses"></param>
        public void InsertPermanentDiagnoses(List<PermanentDiagnosis> permanentDiagnoses)
        {
            // The whole list is sent as one XML string in a single procedure call. An empty list
            // sends a root element with no children.
            using (DBCommandWrapper wrapper = this._Context.GetStoredProcCommandWrapper("sp_InsertPermanentDiagnoses"))
            {
                wrapper.AddInParameter("PermanentDiagnoses", DbType.String, this.GeneratePermanentDiagnosesXml(permanentDiagnoses));
                this._Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Wandelt die Permanent_Diagnosen in das xml-format um.
        /// </summary>
        /// <param name="permanentDiagnoses"></param>
        /// <returns></returns>
        public string GeneratePermanentDiagnosesXml(List<PermanentDiagnosis> permanentDiagnoses)
        {
            //Neue XML-Datei mit Rootelement PermanentDiagnoses anlegen
            XmlDocument doc = new XmlDocument();
            // Element names here and below must match what the procedure reads from the XML.
            XmlElement l_PermanentDiagnoses = doc.CreateElement("", "PermanentDiagnoses", "");
            
            //Aufgrund des Übergabeparameters für jede Permanentdiagnose einen neuen Eintrag erstellen
            foreach (PermanentDiagnosis perDiag in permanentDiagnoses)
            {
                //Permanent-Diagnose Eintrag
                XmlElement l_PermanentDiagnosis = doc.CreateElement("", "PermanentDiagnosis", "");

                //FK3673
                XmlElement l_FK3673 = doc.CreateElement("", "FK3673", "");
                l_FK3673.InnerText = perDiag.FK3673;
                //FK3674
                XmlElement l_FK3674 = doc.CreateElement("", "FK3674", "");
                // The enum is converted to its int value, the same number SavePermanentDiagnosis
                // binds as an Int32 parameter.
                l_FK3674.InnerText = Convert.ToInt32(perDiag.FK3674).ToString();
                //FK3675
                XmlElement l_FK3675 = doc.CreateElement("", "FK3675", "");
                l_FK3675.InnerText = Convert.ToInt32(perDiag.FK3675).ToString();
                //FK3676
                XmlElement l_FK3676 = doc.CreateElement("", "FK3676", "");
                // The serialized list is set as InnerText, so XmlDocument escapes it as text
                // inside the element rather than nesting it as child elements.
                l_FK3676.InnerText = ObjSerializer<List<string>>.SerializeObjectToXml(perDiag.FK3676);
                //FK3677
                XmlElement l_FK3677 = doc.CreateElement("", "FK3677", "");
                l_FK3677.InnerText = ObjSerializer<List<string>>.SerializeObjectToXml(perDiag.FK3677);
                //Date
                XmlElement l_Date = doc.CreateElement("", "Date", "");
                // Date is nullable. When it is null, the Date element is still appended but left
                // empty.
                if (perDiag.Date != null)
                {
                    l_Date.InnerText = this.ConvertDateTimeToSqlDate(perDiag.Date.Value);
                }
                //PatientId
                XmlElement l_PatientId = doc.CreateElement("", "PatientId", "");
                l_PatientId.InnerText = perDiag.PatientId.ToString();
                //PermanentlyAcctable
                XmlElement l_PermanentlyAccountable = doc.CreateElement("", "PermanentlyAcctable", "");
                // The boolean is written as "1" or "0".
                l_PermanentlyAccountable.InnerText = perDiag.IsPermanentlyAccountable ? "1" : "0";

                //Hinzufügen aller Werte unter einem Permanentdiagnosen-Eintrag
                l_PermanentDiagnosis.AppendChild(l_FK3673);
                l_PermanentDiagnosis.AppendChild(l_FK3674);
                l_PermanentDiagnosis.AppendChild(l_FK3675);
                l_PermanentDiagnosis.AppendChild(l_FK3676);
                l_PermanentDiagnosis.AppendChild(l_FK3677);
                l_PermanentDiagnosis.AppendChild(l_Date);
                l_PermanentDiagnosis.AppendChild(l_PatientId);
                l_PermanentDiagnosis.AppendChild(l_PermanentlyAccountable);

                //CustomDiagnosis Eintrag unter PermanentDiagnosis
                XmlElement l_CustomDiagnosis = doc.CreateElement("", "CustomDiagnosis", "");
                XmlElement l_UserId = doc.CreateElement("", "UserId", "");
                // UserId is the only custom diagnosis value written, so the XML carries no custom
                // id or text. A null CustomDiagnosis throws NullReferenceException here.
                l_UserId.InnerText = perDiag.CustomDiagnosis.UserId.ToString();

                //Permanentdiagnosen-UserId unter Customdiagnosis setzen
                l_CustomDiagnosis.AppendChild(l_UserId);

                // Custom-Eintrag unter PermanentDiagnosis einhängen
                l_PermanentDiagnosis.AppendChild(l_CustomDiagnosis);

                // neuen Eintrag im Permanentdiagnosen-Bereich einhängen.
                l_PermanentDiagnoses.AppendChild(l_PermanentDiagnosis);
            }
            //xml-Datei dem Rootelement anhängen und zurück in das sqlCommand-Format
            doc.AppendChild(l_PermanentDiagnoses);
            // No XML declaration node is added, so OuterXml starts directly with the root element.
            return doc.OuterXml;
        }

        /// <summary>
        /// Wandelt den Datum-/Zeitparameter in einen String im Format "Jahr-Monat-Tag 24h:60i:60s" um und gibt diesen zurück
        /// zb. Input --> 2008:12:31:23:59:59, Output --> '2008-12-31 23:59:59'
        /// </summary>
        /// <param name="date">Datum</param>
        /// <returns>String 'Datum'</returns>
        private string ConvertDateTimeToSqlDate(DateTime date)
        {
            // The parts are not zero-padded and fractional seconds are dropped. For example,
            // 2008-01-05 03:04:05 becomes "2008-1-5 3:4:5", and no quotes are added.
            return (date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString() + " " + date.Hour.ToString() + ":" + date.Minute.ToString() + ":" + date.Second.ToString());
        }

    }
}
