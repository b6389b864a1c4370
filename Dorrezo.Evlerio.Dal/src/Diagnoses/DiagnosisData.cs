/*
 * Reads and writes diagnosis data through named stored procedures. The data covers diagnoses,
 * their thesaurus entries and per-Arztgruppe info, ambulant coding conventions, the WHO ICD
 * catalogue, and the KRW and VA XML master data. Every method asks the shared DbContext for a
 * command wrapper, adds named parameters, and runs it as a scalar, non-query or reader call. Most
 * reads that produce a Diagnosis go through GetDiagnosisByData, so column mapping lives in one
 * place. Saves are ordered: SaveDiagnosis returns the new id that SaveThesaurus and
 * SaveAmbulantCodingConvention take as diagnosisId. Deletes require a running transaction on the
 * context and remove thesaurus rows before the diagnosis row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Common;

using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

namespace Dorrezo.Evlerio.Dal.Diagnoses
{
    /// <summary>
    /// Datenbankzugriff zur DORREZO Tabelle Diagnosis.
    /// Diese Klasse ist verantwortlich für alle Lese-/ Schreibzugriffe für diese Tabelle.
    /// Alle Parametertypen sind vordefiniert.
    /// </summary>
    public class DiagnosisData
    {
        /// <summary>
        /// Every command in the class is created and executed through this one context, so
        /// connection and transaction state belong to it and not to DiagnosisData.
        /// </summary>
        private DbContext _Context;
        /// <summary>
        /// Constructor of the diagnosis-Dal.
        /// </summary>
        /// <param name="ctx">connects the DbContext of business-layer(BLL) with the DbContext of Dal </param>
        public DiagnosisData(DbContext ctx)
        {
            // Fails at construction rather than at the first database call, so every method can
            // use _Context without a null check.
            if (ctx == null)
                throw new ArgumentNullException("ctx");
            _Context = ctx;
        }

        /// <summary>
        /// Saves the diagnosis-data.
        /// </summary>
        /// <param name="dia">contains all diagnosis-data</param>
        /// <param name="groupId">contains the id of the diagnosis_group</param>
        /// <returns>returns the diagnosis id of the stored diagnosis-dataset</returns>
        public Int64 SaveDiagnosis(Diagnosis dia, Int64 groupId)
        {
            if (dia == null)
            {
                throw new ArgumentNullException("dia");
            }

            // The using block disposes the wrapper even when the procedure throws; every method in
            // the class follows this pattern.
            using (DBCommandWrapper CommandWrapper = _Context.GetStoredProcCommandWrapper(@"sp_insertDiagnosis"))
            {
                
                // The parameter names must match the parameters of sp_insertDiagnosis exactly. All
                // FK fields are sent as strings, whatever their content.
                CommandWrapper.AddInParameter("fk6001", System.Data.DbType.String, dia.FK6001);
                CommandWrapper.AddInParameter("fk6100", System.Data.DbType.String, dia.FK6100);
                CommandWrapper.AddInParameter("fk6103", System.Data.DbType.String, dia.FK6103);
                CommandWrapper.AddInParameter("fk6126", System.Data.DbType.String, dia.FK6126);
                CommandWrapper.AddInParameter("fk6127", System.Data.DbType.String, dia.FK6127);
                CommandWrapper.AddInParameter("fk6128", System.Data.DbType.String, dia.FK6128);
                CommandWrapper.AddInParameter("fk6129", System.Data.DbType.String, dia.FK6129);
                CommandWrapper.AddInParameter("fk6130", System.Data.DbType.String, dia.FK6130);
                CommandWrapper.AddInParameter("fk6131", System.Data.DbType.String, dia.FK6131);
                CommandWrapper.AddInParameter("fk6132", System.Data.DbType.String, dia.FK6132);
                CommandWrapper.AddInParameter("fk6133", System.Data.DbType.String, dia.FK6133);
                CommandWrapper.AddInParameter("accountable", System.Data.DbType.Boolean, dia.AccountableDiagnosis);
                CommandWrapper.AddInParameter("inappropriateaspermanent", System.Data.DbType.Boolean, dia.InappropriateAsPermanent);
                // The diagnosis is stored under the group given by the caller, not under any
                // GroupId the Diagnosis object may carry.
                CommandWrapper.AddInParameter("group_id", System.Data.DbType.Int64, groupId);

                CommandWrapper.AddInParameter("EncodingGuideChapters", System.Data.DbType.String, dia.EncodingGuideChapters);

                //Eingefügten Eintrag des Wertes in next_id.id auslesen
                Int64 diagnosis_id = 0;

                try
                {
                    // ExecuteScalar returns the first column of the first row, which is expected
                    // to be the new diagnosis id. The unboxing cast needs a boxed Int64, so a null
                    // or differently typed result throws here instead of returning 0.
                    diagnosis_id = (Int64)_Context.ExecuteScalar(CommandWrapper);
                }
                catch (SqlException)
                {
                    // A bare throw rethrows the same SqlException with its original stack trace,
                    // so callers see the database error unchanged.
                    throw;
                }

                // This id is the diagnosisId that SaveThesaurus and SaveAmbulantCodingConvention
                // expect, so those calls must come after this one.
                return diagnosis_id;
            }
        }


        /// <summary>
        /// Saves the thesaurus-data.
        /// </summary>
        /// <param name="thesaurus">contains thesaurus-data</param>
        /// <param name="diagnosisId">contains the id of the corresponding diagnosis</param>
        public void SaveThesaurus(ThesaurusInfo thesaurus, Int64 diagnosisId)
        {
            // There is no null check on thesaurus here, so a null argument throws
            // NullReferenceException when its description is read below.
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_insertDiagnosisThesaurus"))
            {
                cWrapper.AddInParameter("fk6102", System.Data.DbType.String, thesaurus.DescriptionFromThesaurus);
                cWrapper.AddInParameter("diagnosis_id", System.Data.DbType.Int64, diagnosisId);

                try
                {
                    // The scalar result is the id of the new thesaurus row, unboxed under the same
                    // Int64 rule as in SaveDiagnosis. It becomes the foreign key for the
                    // Arztgruppe rows written next.
                    Int64 thesaurusId = (Int64)_Context.ExecuteScalar(cWrapper);
                    // A thesaurus entry without Arztgruppe info is saved as a bare row; only a
                    // non-empty list triggers the extra inserts.
                    if (thesaurus.ArztgruppenInfos != null && thesaurus.ArztgruppenInfos.Count > 0)
                    {
                        // Runs inside the same try block, so a failure while inserting an
                        // Arztgruppe row surfaces after the thesaurus row has already been
                        // written.
                        SaveArztgruppenInfoForThesaurus(thesaurus.ArztgruppenInfos, thesaurusId);
                    }

                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Saves the specific "Arztgruppe" for catalog search enhancement per thesaurus entry
        /// </summary>
        /// <param name="arztgruppenInfos">contains the list of "Aztgruppen" /param>
        /// <param name="thesaurusId">contains the id of the corresponding thesaurus</param>
        private void SaveArztgruppenInfoForThesaurus(List<ThesaurusArztgruppenInfo> arztgruppenInfos, Int64 thesaurusId)
        {
            // The repeated guard makes the method a no-op for a null or empty list, whoever calls
            // it.
            if (arztgruppenInfos != null && arztgruppenInfos.Count > 0)
            {
                // Each entry gets its own wrapper and procedure call, so N Arztgruppen mean N
                // round trips, all tied to the same thesaurusId.
                foreach (ThesaurusArztgruppenInfo arztgruppe in arztgruppenInfos)
                {
                    using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_insertDiagnosisThesaurus_ArztgruppenInfo"))
                    {
                        cWrapper.AddInParameter("thesaurus_id", System.Data.DbType.Int64, thesaurusId);
                        cWrapper.AddInParameter("arztgruppe_key", System.Data.DbType.String, arztgruppe.ArztgruppenKey);
                        cWrapper.AddInParameter("arztgruppe_description", System.Data.DbType.String, arztgruppe.ArztgruppenDescription);

                        try
                        {
                            // No id is read back; Arztgruppe rows are only written, never
                            // referenced by later calls in the class.
                            _Context.ExecuteNonQuery(cWrapper);
                        }
                        catch (SqlException)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the ambulant coding conventions.
        /// </summary>
        /// <param name="ambulantCodingConvention">contains the ambulant coding conventions</param>
        /// <param name="diagnosisId">contains the id of the corresponding diagnosis</param>
        public void SaveAmbulantCodingConvention(string ambulantCodingConvention, Int64 diagnosisId)
        {
            // Each call inserts one convention string for one diagnosis; callers with several
            // conventions must call once per string.
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_insertAmbulantCodingConvention"))
            {
                cWrapper.AddInParameter("AmbulantCodingConvention", System.Data.DbType.String, ambulantCodingConvention);
                cWrapper.AddInParameter("diagnosis_id", System.Data.DbType.Int64, diagnosisId);

                try
                {
                    _Context.ExecuteNonQuery(cWrapper);
                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads thesaurus-data from the database
        /// </summary>
        /// <param name="diagnosisID">contains the diagnosis-id</param>
        /// <returns>List of thesaurus-information</returns>
        private List<ThesaurusInfo> GetThesaurusByDiagnosisId(Int64 diagnosisID, string arztgruppenKey)
        {
            // Returns an empty list, never null, when the procedure yields no rows.
            List<ThesaurusInfo> thesaurusInfos = new List<ThesaurusInfo>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getThesaurusByDiagnosisID"))
            {
                cWrapper.AddInParameter("diagnosis_id", System.Data.DbType.Int64, diagnosisID);
                // When the key is null or empty, the arztgruppe_key parameter is not added at all,
                // rather than being sent as null.
                if (!string.IsNullOrEmpty(arztgruppenKey))
                {
                    cWrapper.AddInParameter("arztgruppe_key", System.Data.DbType.String, arztgruppenKey);
                }
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    while (dr.Read())
                    {
                        ThesaurusInfo thesInfo = new ThesaurusInfo();
                        // Missing or null column values come back as null because of the explicit
                        // null default.
                        thesInfo.DescriptionFromThesaurus = drh.GetString("fk6102", null);

                        string arztgruppenKeyFromResult = drh.GetString("arztgruppe_key", null);
                        string arztgruppenDescriptionFromResult = drh.GetString("arztgruppe_description", null);  
                            

                        // Group info is attached only when both key and description are non-empty.
                        // A row that has just one of them still yields a ThesaurusInfo, but one
                        // without group info.
                        if (!string.IsNullOrEmpty(arztgruppenKeyFromResult) && !string.IsNullOrEmpty(arztgruppenDescriptionFromResult))
                        {
                            ThesaurusArztgruppenInfo arztgruppeInfo = new ThesaurusArztgruppenInfo()
                            {
                                ArztgruppenKey = arztgruppenKeyFromResult,
                                ArztgruppenDescription = arztgruppenDescriptionFromResult
                            };

                            // This relies on ArztgruppenInfos already being a list on a fresh
                            // ThesaurusInfo, since nothing here creates it.
                            thesInfo.ArztgruppenInfos.Add(arztgruppeInfo);
                        }

                        // Each row becomes its own ThesaurusInfo with at most one group entry. The
                        // same description returned for two groups gives two list items, not one
                        // merged item.
                        thesaurusInfos.Add(thesInfo);
                    }
                }
            }

            return thesaurusInfos;
        }

        /// <summary>
        ///  Loads thesaurus-data from the database
        /// </summary>
        /// <returns>List of thesaurus-information</returns>
        public  List<ThesaurusArztgruppenInfo> GetThesaurusArztgruppenliste()
        {
            // Collects the distinct-looking key/description pairs returned by
            // sp_GetICDArztgruppen. No deduplication happens here, so duplicates from the
            // procedure stay in the list.
            List<ThesaurusArztgruppenInfo> thesaurusArztgruppenInfoList = new List<ThesaurusArztgruppenInfo>(); ;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_GetICDArztgruppen"))
            {
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    while (dr.Read())
                    {
                        string arztgruppenKeyDB = drh.GetString("arztgruppe_key", null);
                        string arztgruppenDescriptionDB = drh.GetString("arztgruppe_description", null);

                        // Rows with an empty key or description are skipped, so every returned
                        // item has both values set.
                        if (!string.IsNullOrEmpty(arztgruppenKeyDB) && !string.IsNullOrEmpty(arztgruppenDescriptionDB))
                        {
                            ThesaurusArztgruppenInfo arztgruppeInfo = new ThesaurusArztgruppenInfo()
                            {
                                ArztgruppenKey = arztgruppenKeyDB,
                                ArztgruppenDescription = arztgruppenDescriptionDB
                            };

                            thesaurusArztgruppenInfoList.Add(arztgruppeInfo);
                        }
                    }
                }
            }

            // Sort() without arguments uses the default comparer of ThesaurusArztgruppenInfo. The
            // guard only skips that call for an empty list.
            if(thesaurusArztgruppenInfoList.Count > 0)
            {
                thesaurusArztgruppenInfoList.Sort();
            }
            return thesaurusArztgruppenInfoList;
        }


        /// <summary>
        /// Delete diagnosis from database.
        /// </summary>
        /// <param name="diagnosisId">contains the diagnosis id, which should be deleted</param>
        /// <returns>returns a bool-wert</returns>
        public bool DeleteDiagnosis(Int64 diagnosisId)
        {
            // The result is true whenever the delete completes; any SqlException propagates, so
            // false is never actually returned.
            bool result = false;

            //Check whether Transaction has began
            _Context.CheckRequiredTransaction();

            // The diagnosis delete command is built first but executed only after DeleteThesaurus
            // has succeeded.
            using (DBCommandWrapper DbCommandWrapper = _Context.GetStoredProcCommandWrapper(@"sp_deleteDiagnosis"))
            {
                DbCommandWrapper.AddInParameter("diagnosis_id", System.Data.DbType.Int64, diagnosisId);

                try
                {
                    //first you have to delete the thesaurus to avoid any FK constraint violations
                    DeleteThesaurus(diagnosisId);

                    // Runs after the thesaurus rows are gone. If DeleteThesaurus throws, this line
                    // is never reached and the diagnosis row stays.
                    _Context.ExecuteNonQuery(DbCommandWrapper);

                    // Reached only when both deletes completed without an exception.
                    result = true;
                }
                catch (SqlException)
                {
                    throw;
                }

                return result;
            }
        }

        /// <summary>
        /// Deletes the thesaurus-data from the database.
        /// </summary>
        /// <param name="diagnosisId">contains the diagnosis id for which thesaurus information should be deleted</param>
        private void DeleteThesaurus(Int64 diagnosisId)
        {
            // Removes every thesaurus row for the diagnosis in one call, through the same _Context
            // and therefore the same transaction the caller checked.
            using (DBCommandWrapper DbCommandWrapper2 = _Context.GetStoredProcCommandWrapper(@"sp_deleteThesaurus"))
            {
                DbCommandWrapper2.AddInParameter("diagnosis_id", System.Data.DbType.Int64, diagnosisId);

                try
                {
                    // Any Arztgruppe rows hanging off these thesaurus rows are not deleted by any
                    // call in this class.
                    _Context.ExecuteNonQuery(DbCommandWrapper2);

                }
                catch (SqlException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        //	Erzeugt eine neue Instanz von Diagnosis für jeden Datensatz der Tabelle.
        // <param name="groupId">contains the group id</param>
        /// </summary>
        public List<Diagnosis> GetDiagnosesByGroupId(Int64 groupId)
        {
            // Returns an empty list when the group has no diagnoses.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getDiagnosesByGroupID"))
            {
                cWrapper.AddInParameter("group_id", System.Data.DbType.Int64, groupId);

                // Every row is mapped by GetDiagnosisByData, so optional columns such as fk6102 or
                // IsPB/IsLHM are picked up only if the procedure returns them.
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);

                    while (dr.Read())
                    {
                        //Instanziiert pro Datensatz ein neues Diagnosis Objekt mit Hilfe der Daten
                        Diagnosis dia = GetDiagnosisByData(drh);
                        // No deduplication is done; each row becomes one Diagnosis in procedure
                        // order.
                        diagnoses.Add(dia);
                    }
                }
            }
            return diagnoses;
        }

        /// <summary>
        //	Erzeugt eine neue Instanz von Diagnosis für jeden Datensatz, die den Suchbegriff im fk6100 oder fk6101 haben.
        // <param name="searchword">contains the searchword</param>
        /// </summary>
        public List<Diagnosis> SearchIcdDiagnosis(string searchword)
        {
            // Unlike SearchDiagnosis, this method passes the raw search word to the procedure
            // without splitting or XML serialization.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_searchICDDiagnosis"))
            {
                // The whole string is sent as a single parameter, so any matching rules live in
                // sp_searchICDDiagnosis.
                cWrapper.AddInParameter("searchword", System.Data.DbType.String, searchword);

                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);

                    while (dr.Read())
                    {
                        //Instanziiert pro Datensatz ein neues Diagnosis Objekt mit Hilfe der Daten
                        Diagnosis dia = GetDiagnosisByData(drh);
                        diagnoses.Add(dia);
                    }
                }
            }
            return diagnoses;
        }

        /// <summary>
        //	Erzeugt eine neue Instanz von Diagnosis für jeden Datensatz, die den Suchbegriff im fk6100 oder fk6101 haben.
        /// </summary>
        /// <param name="searchword">contains the searchword</param>
        /// <param name="useThesaurus">bool-value to determine if thesaurus-informations are requested</param>
        /// <param name="costCenterId">contains the cost center</param>
        /// <returns>returns a list of diagnosis</returns>
        public List<Diagnosis> SearchDiagnosis(string searchword, bool useThesaurus, Int64 costCenterId, bool sorted, string Arztgruppe_Key)
        {
            // Merges rows by DiagnosisId. A procedure may return one diagnosis several times, once
            // per thesaurus or Arztgruppe row, and the loop below folds these into one Diagnosis.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_searchDiagnosis"))
            {
                // The search word is split into single words and sent as XML. For example, "acute
                // heart" becomes a serialized array of "acute" and "heart". A null searchword
                // throws inside SplitAndSerializeSearchword.
                cWrapper.AddInParameter("searchword", System.Data.DbType.String, SplitAndSerializeSearchword(searchword));
                cWrapper.AddInParameter("useThesaurus", System.Data.DbType.Boolean, useThesaurus);
                cWrapper.AddInParameter("CostCenterId", System.Data.DbType.Int64, costCenterId);
                cWrapper.AddInParameter("sorted", System.Data.DbType.Boolean, sorted);
                // Without a key, the arztgruppe_key parameter is omitted entirely, and the per-row
                // group handling below is skipped as well.
                if (!string.IsNullOrEmpty(Arztgruppe_Key))
                    cWrapper.AddInParameter("arztgruppe_key", System.Data.DbType.String, Arztgruppe_Key);

                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);

                    while (dr.Read())
                    {
                        bool isAllowedToSave = true;
                        //Instanziiert pro Datensatz ein neues Diagnosis Objekt mit Hilfe der Daten
                        Diagnosis dia = GetDiagnosisByData(drh);
                        // Group info is read from the row only when a key was requested and
                        // thesaurus data is wanted; otherwise the Diagnosis keeps only what
                        // GetDiagnosisByData mapped.
                        if (!string.IsNullOrEmpty(Arztgruppe_Key) && useThesaurus)
                        {
                            string arztgruppeKeyDB = drh.GetString("arztgruppe_key", null);             //Der aktuell im Datensatz befindliche Key
                            string arztgruppeDescriptionDB = drh.GetString("arztgruppe_description", null); //Die aktuell im Datensatz befindliche Beschreibung

                            // Only rows whose group key equals the requested key, by
                            // String.CompareTo (culture-sensitive), with a non-empty description,
                            // contribute group info; other rows are added without it.
                            if (!string.IsNullOrEmpty(arztgruppeKeyDB) && !string.IsNullOrEmpty(arztgruppeDescriptionDB) && arztgruppeKeyDB.CompareTo(Arztgruppe_Key) == 0)
                            {
                                // GetDiagnosisByData sets Thesaurus only when fk6102 is non-empty,
                                // so the list may still be missing at this point.
                                if (dia.Thesaurus == null)
                                    dia.Thesaurus = new List<ThesaurusInfo>();

                                // Creates one ThesaurusInfo from fk6102 when the row gave none, so
                                // the group info below has an entry to attach to.
                                if (dia.Thesaurus.Count == 0)
                                {
                                    ThesaurusInfo thes = new ThesaurusInfo();
                                    thes.DescriptionFromThesaurus = drh.GetString("fk6102", null); //Hole fk6102 per Thesaurus und nicht per Diagnose falls es einen Thesaurus-Eintrag gibt!
                                    dia.Thesaurus.Add(thes);
                                }

                                // The matched group is attached to every ThesaurusInfo of this
                                // row's Diagnosis, and each one receives its own new
                                // ThesaurusArztgruppenInfo object.
                                foreach (ThesaurusInfo thes in dia.Thesaurus)
                                {
                                    ThesaurusArztgruppenInfo thesauraArztgruppenInfo = new ThesaurusArztgruppenInfo();
                                    thesauraArztgruppenInfo.ArztgruppenDescription = arztgruppeDescriptionDB;
                                    thesauraArztgruppenInfo.ArztgruppenKey = arztgruppeKeyDB;

                                    // The list is created on demand, so an existing list from the
                                    // ThesaurusInfo is kept and appended to.
                                    if (thes.ArztgruppenInfos == null)
                                        thes.ArztgruppenInfos = new List<ThesaurusArztgruppenInfo>();

                                    thes.ArztgruppenInfos.Add(thesauraArztgruppenInfo);
                                }
                            }
                        }

                        if (isAllowedToSave)
                        {
                            // Exists scans the list linearly, which makes the merge quadratic in
                            // the row count. With useThesaurus false, later rows with an id
                            // already present are simply dropped.
                            if (!diagnoses.Exists(p => p.DiagnosisId.Equals(dia.DiagnosisId)))
                                diagnoses.Add(dia);
                            else if (useThesaurus)
                            {
                                // Later rows append their Thesaurus entries to the first Diagnosis
                                // with that id. For example, rows for id 5 with thesaurus "x" and
                                // then "y" yield one Diagnosis whose Thesaurus holds "x" and "y".
                                // Both Thesaurus lists must be non-null for this line to succeed.
                                diagnoses.Find(p => p.DiagnosisId.Equals(dia.DiagnosisId)).Thesaurus.AddRange(dia.Thesaurus);
                            }
                        }
                    }
                }
            }

            return diagnoses;
        }

        /// <summary>
        ///	Erzeugt eine neue Instanz von Diagnosis für jeden Datensatz
        ///	<param name="dia">contains the diagnosis dataset</param> 
        /// </summary>
        /// <returns>returns a list of diagnosis, which are accountable </returns>
        public List<Diagnosis> GetAccountableDiagnosisByNonAccountable(Diagnosis dia)
        {
            // The argument is checked before the command is built, so no database call happens for
            // a null diagnosis.
            if (dia == null)
                throw new ArgumentNullException("dia");

            // Collects the diagnoses the procedure returns for the group of dia together with its
            // code prefix.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getAccountableDiagnosisByGroupID"))
            {
                // The group comes from dia.GroupId, so dia must carry its group and not just its
                // code.
                cWrapper.AddInParameter("group_id", System.Data.DbType.Int64, dia.GroupId);
                // Only the first three characters of FK6001 are sent. For example, "A12.3" sends
                // "A12". A code shorter than three characters throws ArgumentOutOfRangeException,
                // and a null code throws NullReferenceException.
                cWrapper.AddInParameter("nonaccountable", System.Data.DbType.String, dia.FK6001.Substring(0, 3));

                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);

                    while (dr.Read())
                    {
                        // Each row is mapped through the shared GetDiagnosisByData, in procedure
                        // order.
                        diagnoses.Add(GetDiagnosisByData(drh));
                    }
                }
            }

            return diagnoses;
        }

        /// <summary>
        /// Sucht die letzten 10 Diagnosen des aktuell angemeldeten Benutzers und gibt diese zurück
        /// </summary>
        /// <param name="userId">Die ID des aktuell angemeldeten Benutzers</param>
        /// <returns>Liste aller Diagnosen des Benutzers</returns>
        public List<Diagnosis> GetTop10DiagnosesByUser(Int64 userId)
        {
            // How many diagnoses come back is decided by sp_getTop10DiagnosisByMandator; the
            // method itself applies no limit.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getTop10DiagnosisByMandator"))
            {
                // The user id is sent as mandator_id, so the procedure's notion of mandator is
                // what selects the rows.
                cWrapper.AddInParameter("mandator_id", System.Data.DbType.Int64, userId);

                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    // The do/while with NextResult reads every result set the procedure returns
                    // and appends all their rows into one list.
                    do
                    {
                        while (dr.Read())
                        {
                            // Builds the Diagnosis directly instead of using GetDiagnosisByData.
                            // Column 0 must be an Int32 and fills the slot GetDiagnosisByData
                            // fills with 0. Ambulant conventions stay empty, and thesaurus and
                            // PB/LHM data are never read.
                            diagnoses.Add(new Diagnosis(drh.GetInt64("diagnosis_id"),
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
                                drh.GetBoolean("accountable_diagnosis", 0),
                                drh.GetBoolean("inappropriateaspermanent", 0),
                                drh.GetInt64("group_id"),
                                new List<string>(),
                                drh.GetDateTime("date", (DateTime?)null),
                                dr.GetInt32(0),
                                new List<string>(),
                                drh.GetString("EncodingGuideChapters")));
                        }
                    } while (dr.NextResult());
                }
            }
            // Returns an empty list, never null, when no result set has rows.
            return diagnoses;
        }

        /// <summary>
        ///	Erzeugt eine neue Instanz von Diagnosis für jeden
        /// </summary>
        /// <param name="fk6001">contains the code from the diagnosis</param> 
        /// <returns>returns one diagnosis</returns>
        public Diagnosis GetDiagnosisByFK6001(string fk6001)
        {
            // Stays null when the code has no matching row, so callers must check for null.
            Diagnosis diag = null;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getDiagnosisByFK6001"))
            {
                cWrapper.AddInParameter("fk6001", System.Data.DbType.String, fk6001);
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    // Only the first row is read; any further rows from the procedure are ignored.
                    if (dr.Read())
                    {
                        diag = GetDiagnosisByData(drh);
                    }
                }
            }
            return diag;
        }

        /// <summary>
        /// Looks up a diagnosis by its shortcut. Like GetDiagnosisByFK6001, it returns the first
        /// matching row or null when there is none.
        /// </summary>
        internal Diagnosis GetDiagnosisByShortcut(string shortcut)
        {
            // Stays null when no row matches the shortcut.
            Diagnosis diag = null;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getDiagnosisByShortcut"))
            {
                cWrapper.AddInParameter("shortcut", System.Data.DbType.String, shortcut);
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    if (dr.Read())
                    {
                        diag = GetDiagnosisByData(drh);
                    }
                }
            }
            return diag;
        }

        /// <summary>
        /// Instanziiert pro Datensatz ein neues Diagnosis Objekt mit Hilfe der Daten
        /// </summary>
        /// <param name="drh">contains the dataReaderHelper</param>
        /// <returns>returns one diagnosis with certain data</returns>
        private Diagnosis GetDiagnosisByData(DataReaderHelper drh)
        {
            // Passes 0 for the slot that GetTop10DiagnosesByUser fills from column 0.
            // AmbulantCodingConventions is stored as serialized XML and turned back into a
            // List<string> here. All string columns default to null when missing or null.
            Diagnosis dia = new Diagnosis(drh.GetInt64("diagnosis_id"),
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
                                drh.GetBooleanSafe("accountable_diagnosis", 0),
                                drh.GetBooleanSafe("inappropriateaspermanent", 0),
                                drh.GetInt64("group_id"),
                                new List<string>(),
                                drh.GetDateTime("date", (DateTime?)null),
                                0,
                                ObjSerializer<List<String>>.DeserializeObjectFromXml(drh.GetString("AmbulantCodingConventions", null)),
                                drh.GetString("EncodingGuideChapters", null)
                                );

            // Procedures differ in their columns, so fk6102 is read only when present. Diagnoses
            // without it keep whatever Thesaurus the constructor gave them.
            if (drh.ColumnExists("fk6102"))
            {
                string desc = drh.GetStringSafe("fk6102", 0);
                // An empty description produces no ThesaurusInfo. A non-empty one replaces
                // Thesaurus with a fresh one-element list.
                if (!String.IsNullOrEmpty(desc))
                {
                    dia.Thesaurus = new List<ThesaurusInfo>();
                    dia.Thesaurus.Add(new ThesaurusInfo()
                    {
                        DescriptionFromThesaurus = desc
                    });
                }
            }

            // Both flag columns must be present. When they are, the columns is_hp, is_hs, is_he
            // and notes are read too, and must then also be returned by the procedure.
            if (drh.ColumnExists("IsPB") && drh.ColumnExists("IsLHM"))
            {
                string _indicationsKeyHP = drh.GetString("is_hp", null);
                string _indicationsKeyHS = drh.GetString("is_hs", null);
                string _indicationsKeyHE = drh.GetString("is_he", null);
                string _notesNLIS = drh.GetString("notes", null);
                bool _isPbSpecific = drh.GetBoolean("IsPB", false);
                bool _isLhmSpecific = drh.GetBoolean("IsLHM", false);
                // PbLhmProperties is set only when at least one flag is true; with both false it
                // stays as the constructor left it.
                if (_isPbSpecific || _isLhmSpecific)
                {
                    PBOrLHProperties _pbLhmProperties = new PBOrLHProperties();
                    if (!string.IsNullOrEmpty(_indicationsKeyHS))
                    {
                        // Values are pipe-separated and empty parts are kept. For example, "A|B|C"
                        // gives three items, while "A||B" gives "A", "" and "B".
                        var hsItems = _indicationsKeyHS.Split(new[] { '|' });
                        _pbLhmProperties.IndikationsschluesselHS = new List<string>(hsItems);
                    }

                    // A null or empty column leaves IndikationsschluesselHP as PBOrLHProperties
                    // initializes it, rather than setting an empty list.
                    if (!string.IsNullOrEmpty(_indicationsKeyHP))
                    {
                        var hpItems = _indicationsKeyHP.Split(new[] { '|' });
                        _pbLhmProperties.IndikationsschluesselHP = new List<string>(hpItems);
                    }

                    if (!string.IsNullOrEmpty(_indicationsKeyHE))
                    {
                        var heItems = _indicationsKeyHE.Split(new[] { '|' });
                        _pbLhmProperties.IndikationsschluesselHE = new List<string>(heItems);
                    }

                    // Notes and flags are copied unchanged from the row, even when all three key
                    // lists are empty.
                    _pbLhmProperties.Notes = _notesNLIS;
                    _pbLhmProperties.IsPB = _isPbSpecific;
                    _pbLhmProperties.IsLHM = _isLhmSpecific;

                    dia.PbLhmProperties = _pbLhmProperties;
                }
            }

            return dia;
        }

        /// <summary>
        ///	 Erzeugt eine neue Instanz von Diagnosis für jeden Datensatz
        /// </summary>
        /// <param name="groupId">contains the id of the group</param>
        /// <returns>returns a list of nonaccountable diagnosis of a group</returns>
        public List<Diagnosis> GetNonAccountableDiagnosisOfGroup(Int64 groupId)
        {
            // Returns an empty list when the group has no matching rows.
            List<Diagnosis> diagnoses = new List<Diagnosis>();

            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_GetNonAccountableDiagnosisOfGroup"))
            {
                cWrapper.AddInParameter("group_id", System.Data.DbType.Int64, groupId);

                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);

                    while (dr.Read())
                    {
                        // Each row is mapped by the shared GetDiagnosisByData, so any optional
                        // thesaurus or PB/LHM columns are handled the same way as in the other
                        // lookups.
                        diagnoses.Add(GetDiagnosisByData(drh));
                    }
                }
            }

            return diagnoses;
        }

        /// <summary>
        /// Returns a diagnosis by the complete diagnosis-id (fk6001) and date.
        /// </summary>
        /// <param name="fk6001">Contains the complete diagnosis-id</param>
        /// <param name="date">Contains the date</param>
        /// <returns>Returns a diagnosis</returns>
        public Diagnosis GetDiagnosisByFK6001AndDate(String fk6001, DateTime date)
        {
            // Stays null when no diagnosis matches the code for that day.
            Diagnosis diag = null;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getDiagnosisByFK6001AndDate"))
            {
                cWrapper.AddInParameter("fk6001", System.Data.DbType.String, fk6001);
                // Date strips the time of day. For example, 14:30 on a given day is sent as
                // midnight of that day, so any time on the same day gives the same lookup.
                cWrapper.AddInParameter("date", System.Data.DbType.DateTime, date.Date);
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);
                    // Only the first returned row is mapped.
                    if (dr.Read())
                    {
                        diag = GetDiagnosisByData(drh);
                    }
                }
            }
            return diag;
        }

        /// <summary>
        /// Saves the Who Diagnosis data.
        /// </summary>
        /// <param name="whoDiagnosis">contains all Who Diagnosis data</param>
        /// <returns>returns the whoDiagnosis id of the stored whoDiagnosis-dataset</returns>
        public Int64 SaveWhoDiagnosis(WhoDiagnosis whoDiagnosis, Int64? parentWhoDiagnosisId)
        {
            // The argument is checked before the command is built, so no database call happens for
            // a null diagnosis.
            if (whoDiagnosis == null)
            {
                throw new ArgumentNullException("whoDiagnosis");
            }

            using (DBCommandWrapper CommandWrapper = _Context.GetStoredProcCommandWrapper(@"sp_insertWhoDiagnosis"))
            {
                // Code, Name, Advice, Inclusive and Exclusive are sent as strings exactly as set
                // on the object.
                CommandWrapper.AddInParameter("Code", System.Data.DbType.String, whoDiagnosis.Code);
                CommandWrapper.AddInParameter("Name", System.Data.DbType.String, whoDiagnosis.Name);
                CommandWrapper.AddInParameter("Advice", System.Data.DbType.String, whoDiagnosis.Advice);
                CommandWrapper.AddInParameter("Inclusive", System.Data.DbType.String, whoDiagnosis.Inclusive);
                CommandWrapper.AddInParameter("Exclusive", System.Data.DbType.String, whoDiagnosis.Exclusive);
                // A null parentWhoDiagnosisId marks a top-level entry. A non-null one must be the
                // id returned by an earlier SaveWhoDiagnosis call, so parents have to be saved
                // before their children.
                CommandWrapper.AddInParameter("ParentWhoDiagnosisId", System.Data.DbType.String, parentWhoDiagnosisId);
                CommandWrapper.AddInParameter("Date", System.Data.DbType.DateTime, whoDiagnosis.Date);

                //Eingefügten Eintrag des Wertes in next_id.id auslesen
                Int64 whoDiagnosisId = 0;

                try
                {
                    // The scalar result is the new WHO diagnosis id, unboxed under the same Int64
                    // rule as in SaveDiagnosis. Callers pass it as the parent id when saving
                    // children.
                    whoDiagnosisId = (Int64)_Context.ExecuteScalar(CommandWrapper);
                }
                catch (SqlException)
                {
                    throw;
                }

                return whoDiagnosisId;
            }
        }

        /// <summary>
        /// Delete the whole WHO-Diagnoses catalog from database.
        /// </summary>
        /// <returns>boolean indicating successful execution</returns>
        public bool DeleteWhoIcdCatalogue()
        {
            // The result is true when the delete completes; a SqlException propagates instead of
            // producing false.
            bool result = false;

            //Check whether Transaction has began
            _Context.CheckRequiredTransaction();

            // A single procedure call removes the whole catalogue. It takes no parameters, so
            // nothing limits it to a subset.
            using (DBCommandWrapper DbCommandWrapper = _Context.GetStoredProcCommandWrapper(@"sp_deleteWhoIcdCatalogue"))
            {
                try
                {
                    _Context.ExecuteNonQuery(DbCommandWrapper);
                    // Reached only after the delete has run without an exception.
                    result = true;
                }
                catch (SqlException)
                {
                    throw;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the whole WHO-Diagnosis catalog from database.
        /// </summary>
        /// <returns>returns a whole result-record as whoDiagnosis-Object</returns>
        public WhoDiagnosis GetWhoIcdCatalog()
        {
            // Holds the root of the tree built so far. It stays null, and null is returned, when
            // the procedure yields no rows.
            WhoDiagnosis parentDiag = null;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"sp_getWhoIcdCatalogue"))
            {
                using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(dr);

                    // Rows must come in an order where each parent precedes its children; the
                    // first row becomes the root of the whole tree.
                    while (dr.Read())
                    {
                        // Every node starts with an empty child list that SetWhoDiagnosis fills as
                        // later rows name it as their parent.
                        WhoDiagnosis who = new WhoDiagnosis(drh.GetInt64("WhoDiagnosisId")
                                                           , drh.GetString("Code")
                                                           , drh.GetString("Name")
                                                           , drh.GetString("Advice", null)
                                                           , drh.GetString("Inclusive", null)
                                                           , drh.GetString("Exclusive", null)
                                                           , drh.GetDateTime("Date")
                                                           , new List<WhoDiagnosis>()
                                                           );
                        // A missing parent id is read as null, which marks a top-level row.
                        Nullable<Int64> parentWhoDiagnosisId = drh.GetInt64("ParentWhoDiagnosisId", (Int64?)null);
                        // Feeds each row into the tree and keeps the root returned, which after
                        // the first row is always the same object.
                        parentDiag = SetWhoDiagnosis(parentDiag, parentWhoDiagnosisId, who);
                    }

                }

            }

            // The root carries the entire catalogue through its ChildWhoDiagnoses lists.
            return parentDiag;
        }

        /// <summary>
        //	Sets the parentWhoDiagnosis - WhoDiagnosis structure.
        /// </summary>
        private WhoDiagnosis SetWhoDiagnosis(WhoDiagnosis parentWhoDiagnosis, Nullable<Int64> parentWhoDiagnosisId, WhoDiagnosis who)
        {
            // The first row becomes the root, whatever its own parent id is.
            if (parentWhoDiagnosis == null)
            {
                return who;
            }
            else
            {
                // After the root exists, a row with a null parent id falls through here and is not
                // attached anywhere.
                if (parentWhoDiagnosisId != null)
                {
                    // Int64 compared with Int64? uses lifted equality, which is true only when the
                    // nullable has a value equal to the root id.
                    if (parentWhoDiagnosis.WhoDiagnosisId == parentWhoDiagnosisId)
                    {
                        parentWhoDiagnosis.ChildWhoDiagnoses.Add(who);
                    }
                    else
                    {
                        // Children are searched from the last added to the first, since in
                        // parent-first ordering the most recent sibling is the likeliest parent.
                        // For example, rows 1 (no parent), 2 (parent 1) and 3 (parent 2) give root
                        // 1 with child 2, and 3 then lands under 2.
                        for (int i = parentWhoDiagnosis.ChildWhoDiagnoses.Count - 1; i >= 0; i--)
                        {
                            if (parentWhoDiagnosisId == parentWhoDiagnosis.ChildWhoDiagnoses[i].WhoDiagnosisId)
                            {
                                // A direct match stops the loop, so the row is attached once at
                                // this level.
                                parentWhoDiagnosis.ChildWhoDiagnoses[i].ChildWhoDiagnoses.Add(who);
                                break;
                            }
                            else
                            {
                                // Recurses into the child's subtree. Its return value is not used,
                                // and the loop goes on to earlier siblings, so a row whose parent
                                // exists nowhere is silently dropped.
                                SetWhoDiagnosis(parentWhoDiagnosis.ChildWhoDiagnoses[i], parentWhoDiagnosisId, who);
                            }
                        }
                    }
                }

                // The root is returned unchanged so that GetWhoIcdCatalog keeps the same tree
                // reference.
                return parentWhoDiagnosis;
            }
        }

        /// <summary>
        /// Turns the user input into an array of single words, serialized to XML by ContainerTools
        /// for sp_searchDiagnosis. A null searchword throws at the Contains call.
        /// </summary>
        private string SplitAndSerializeSearchword(string searchword)
        {
            if (searchword.Contains(";"))
            {
                List<string> splitList = new List<string>();
                // Splits on semicolons first and drops empty segments. For example, "heart
                // failure;;acute" gives the segments "heart failure" and "acute".
                string[] searchStrings = searchword.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in searchStrings)
                {
                    // Each segment is split again on spaces, so the example above ends as the
                    // three words "heart", "failure" and "acute".
                    splitList.AddRange(s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
                return ContainerTools.SerializeObjectToXml(splitList.ToArray());
            }
            else
            {
                // Without a semicolon, only spaces separate words. Repeated spaces produce no
                // empty entries, and an all-blank input gives an empty array.
                string[] searchList = searchword.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                return ContainerTools.SerializeObjectToXml(searchList);
            }
        }

        #region KRW

        /// <summary>
        /// Returns null when the procedure yields no row or the XML has no kodierregel_liste
        /// element.
        /// </summary>
        public kodierregel_liste_typ GetKRW(DateTime date)
        {
            kodierregel_liste_typ result = null;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"Remedies_GetData"))
            {
                // The same Remedies_GetData procedure serves several data kinds; "krw" together
                // with the date selects which stored document is returned.
                cWrapper.AddInParameter("DataType", System.Data.DbType.String, "krw");
                cWrapper.AddInParameter("Date", System.Data.DbType.DateTime, date);

                try
                {
                    using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dr);

                        try
                        {
                            MemoryStream microStream = null;
                            // Only the first row is used; its Data column must contain a complete
                            // XML document for LoadXml.
                            if (dr.Read())
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                string data = drh.GetString("Data");
                                xmlDoc.LoadXml(data);
                                // GetElementsByTagName matches the qualified name. The element is
                                // first looked up without a prefix and, if none is found, with the
                                // krw: prefix.
                                XmlNodeList nodes = xmlDoc.GetElementsByTagName("kodierregel_liste");
                                if ((nodes != null) && (nodes.Count == 0))
                                    nodes = xmlDoc.GetElementsByTagName("krw:kodierregel_liste");

                                if ((nodes != null) && (nodes.Count > 0))
                                {
                                    XmlNode node = nodes.Item(0);
                                    if (node != null)
                                    {
                                        // OuterXml holds just the matched element, with no XML
                                        // declaration. It is encoded to ISO-8859-15 bytes and read
                                        // back below with the same encoding, so the characters
                                        // survive the round trip.
                                        microStream = new MemoryStream(System.Text.Encoding.GetEncoding("ISO-8859-15").GetBytes(node.OuterXml));
                                    }
                                }
                            }

                            if (microStream != null)
                            {
                                // XmlSerializer maps the element onto kodierregel_liste_typ, so
                                // the element must fit that type's serialization attributes or
                                // Deserialize throws.
                                XmlSerializer ser = new XmlSerializer(typeof(kodierregel_liste_typ));
                                StreamReader sr = new StreamReader(microStream, System.Text.Encoding.GetEncoding("ISO-8859-15"));
                                result = (kodierregel_liste_typ)ser.Deserialize(sr);
                                sr.Close();
                            }
                        }
                        catch (Exception e)
                        {
                            // Wraps any failure with the same message. The outer catch wraps it
                            // once more, so the original exception ends up two InnerException
                            // levels down.
                            throw new Exception(e.Message, e);
                        }
                    }
                    // The result is returned from inside the using blocks, so the reader and
                    // wrapper are disposed after the value is taken.
                    return result;
                }
                catch (Exception e)
                {
                    // Also catches failures from opening the reader, which therefore arrive
                    // wrapped only once, unlike failures while parsing.
                    throw new Exception(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Calls the same procedure with the same parameters as GetKRW but reads only the FileName
        /// column. It returns String.Empty rather than null when no row exists.
        /// </summary>
        public string GetKRWFileName(DateTime date)
        {
            String result = String.Empty;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"Remedies_GetData"))
            {
                cWrapper.AddInParameter("DataType", System.Data.DbType.String, "krw");
                cWrapper.AddInParameter("Date", System.Data.DbType.DateTime, date);

                try
                {
                    using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dr);
                        try
                        {
                            if (dr.Read())
                            {
                                // Only the first row's file name is returned, which is the same
                                // row GetKRW parses for the same date.
                                result = drh.GetString("FileName");
                            }
                        }
                        catch (Exception e)
                        {
                            // Wraps the failure with the same message; the outer catch wraps it
                            // again, as in GetKRW.
                            throw new Exception(e.Message, e);
                        }
                    }
                    return result;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message, e);
                }
            }
        }

        #endregion

        #region VA

        /// <summary>
        /// Use this function to get the relevant va-xml
        /// </summary>
        /// <param name="date">Context Date</param>
        /// <returns>relevant VA-xml</returns>
        public va_stammdaten GetVA(DateTime date)
        {
            // Works exactly like GetKRW, with the data kind "SDVA" and the element va_stammdaten
            // or va:va_stammdaten. It returns null when no row or element is found.
            va_stammdaten result = null;
            using (DBCommandWrapper cWrapper = _Context.GetStoredProcCommandWrapper(@"Remedies_GetData"))
            {
                // "SDVA" together with the date selects the stored VA document in
                // Remedies_GetData.
                cWrapper.AddInParameter("DataType", System.Data.DbType.String, "SDVA");
                cWrapper.AddInParameter("Date", System.Data.DbType.DateTime, date);

                try
                {
                    using (IDataReader dr = _Context.ExecuteReader(cWrapper))
                    {
                        DataReaderHelper drh = new DataReaderHelper(dr);

                        try
                        {
                            MemoryStream microStream = null;
                            if (dr.Read())
                            {
                                XmlDocument xmlDoc = new XmlDocument();
                                string data = drh.GetString("Data");
                                xmlDoc.LoadXml(data);
                                // The unprefixed name is tried first and the va: prefix second,
                                // because GetElementsByTagName compares the qualified name.
                                XmlNodeList nodes = xmlDoc.GetElementsByTagName("va_stammdaten");
                                if ((nodes != null) && (nodes.Count == 0))
                                    nodes = xmlDoc.GetElementsByTagName("va:va_stammdaten");

                                if ((nodes != null) && (nodes.Count > 0))
                                {
                                    XmlNode node = nodes.Item(0);
                                    if (node != null)
                                    {
                                        // The matched element is re-encoded as ISO-8859-15 and
                                        // decoded below with the same encoding before
                                        // XmlSerializer reads it.
                                        microStream = new MemoryStream(System.Text.Encoding.GetEncoding("ISO-8859-15").GetBytes(node.OuterXml));
                                    }
                                }
                            }

                            if (microStream != null)
                            {
                                // Deserialization into va_stammdaten throws if the element does
                                // not fit that type; the error is wrapped by the catch blocks
                                // below.
                                XmlSerializer ser = new XmlSerializer(typeof(va_stammdaten));
                                StreamReader sr = new StreamReader(microStream, System.Text.Encoding.GetEncoding("ISO-8859-15"));
                                result = (va_stammdaten)ser.Deserialize(sr);
                                sr.Close();
                            }
                        }
                        catch (Exception e)
                        {
                            // The inner wrap keeps the original exception as InnerException; the
                            // outer catch adds a second wrapping layer.
                            throw new Exception(e.Message, e);
                        }
                    }
                    return result;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message, e);
                }
            }
        }

        #endregion

    }
}
