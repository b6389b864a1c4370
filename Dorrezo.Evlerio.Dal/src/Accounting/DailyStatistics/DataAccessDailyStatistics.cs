/*
 * Loads the IV daily statistics through one stored procedure call that returns eight result sets,
 * which are read in a fixed order. Each result set has its own extractor that turns the rows into
 * patients, scheine, diagnoses, permanent diagnoses, Leistungen, Zusätze, KVK data or patient
 * participations. The extractors reuse row readers from other data-access classes that share the
 * same DbContext. Diagnoses, permanent diagnoses and Leistungen are grouped by schein id in one
 * shared dictionary, and the Zusätze pass then attaches to the Leistungen already in it. After the
 * reader closes, CreateDailyStatisticResults joins all these maps into one DailyStatisticResult
 * per schein.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.ScheinManagement;
using Dorrezo.Evlerio.Dal.Leistungsvergabe;
using Dorrezo.Evlerio.Dal.HausarztPlus;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;

using Dorrezo.Evlerio.Beo.ContractManagement;

namespace Dorrezo.Evlerio.Dal.Accounting.DailyStatistics
{
    /// <summary>
    /// An instance keeps only the context, and every call creates its helper data-access objects
    /// again, so nothing read by one call carries over to the next.
    /// </summary>
    public class DataAccessDailyStatistics
    {
        /// <summary>
        /// Builds and runs the command, and is passed to every helper that reads rows:
        /// ScheinDataAccess, ContractDataAccess, DataAccessBezifferung and the two diagnosis
        /// readers.
        /// </summary>
        private DbContext _Context;

        #region Stored procedures

        /// <summary>
        /// This stored procedure returns the list of IV scheins to the given kriteria.
        /// </summary>
        private const string ProcGetIvDailyStatisticData = "ACC_GetIvDailyStatisticData";

        #endregion Stored procedures


        /// <summary>
        /// Stores the context as given without checking it, so a null context fails only when the
        /// first query is built.
        /// </summary>
        public DataAccessDailyStatistics(DbContext context)
        {
            _Context = context;
        }

        /// <summary>
        /// Sends every filter and both paging values to ACC_GetIvDailyStatisticData and builds
        /// results from its result sets. leistungenOfSchein receives every Leistung of each schein
        /// whatever the Ziffer filter, while the detail arrays inside the results hold only the
        /// Leistungen that pass the filter.
        /// </summary>
        public List<DailyStatisticResult> GetIvDailyStatisticData(
            long costCenterID, IVDailyStatisticType type, DateTime startDate, DateTime endDate, string ik, long? careProviderID,
            string contractIdentifyingName, string ziffer, bool? outstandingItems, ScheinAccountingState accountingState,
            bool ascendingSortOrder, bool filterLeistungen, out Dictionary<long, List<Leistung>> leistungenOfSchein, int pageSize, int pageNum)
        {
            List<Schein> scheine = null;
            Dictionary<long, Patient> patients = null;
            Dictionary<long, KVK> kvkScheinMapping = null;
            Dictionary<long, string> contractNames = null;
            Dictionary<long, PatientParticipation> patientParticipations = null;
            // Only this map is created up front, because the diagnosis, permanent diagnosis,
            // Leistung and Zusatz extractors all add to this same instance; each of the other maps
            // is created by its own extractor.
            Dictionary<long, List<AbstractPatientRecordEntryDetail>> details = new Dictionary<long, List<AbstractPatientRecordEntryDetail>>();

            using (DBCommandWrapper dbCommand = _Context.GetStoredProcCommandWrapper(ProcGetIvDailyStatisticData))
            {
                dbCommand.AddInParameter("CostCenterID", DbType.Int64, costCenterID);
                dbCommand.AddInParameter("Type", DbType.Int32, type);
                dbCommand.AddInParameter("StartDate", DbType.DateTime, startDate);
                dbCommand.AddInParameter("EndDate", DbType.DateTime, endDate);
                dbCommand.AddInParameter("IK", DbType.String, ik);
                dbCommand.AddInParameter("CareProviderID", DbType.Int64, careProviderID);
                dbCommand.AddInParameter("IdentifyingName", DbType.String, contractIdentifyingName);
                dbCommand.AddInParameter("LeistungsZiffer", DbType.String, ziffer);
                dbCommand.AddInParameter("accountingState", DbType.Int32, (int)accountingState);
                dbCommand.AddInParameter("outstandingItems", DbType.Boolean, outstandingItems);
                dbCommand.AddInParameter("excludeZiffern", DbType.Xml, HausarztPlusDataConverter.GetPracticeFeeZiffernForQ4AsXml()); // RQ-64269 BEO.RP: Auswertung der Tagesliste stimmt nicht; 21.09.17;
                dbCommand.AddInParameter("Mypagesize", DbType.Int32, pageSize);
                dbCommand.AddInParameter("Mypagenum", DbType.Int32, pageNum);

                using (IDataReader dataReader = _Context.ExecuteReader(dbCommand))
                {
                    // The NextResult calls must follow the order in which the procedure returns
                    // its result sets, because each extractor reads fixed column positions; moving
                    // one read would feed rows to the wrong extractor.
                    patients = ExtractPatient(dataReader);
                    dataReader.NextResult();
                    scheine = ExtractScheine(dataReader, out contractNames);
                    dataReader.NextResult();
                    ExtractDiagnoses(dataReader, details);
                    dataReader.NextResult();
                    ExtractPermanentDiagnoses(dataReader, details);
                    dataReader.NextResult();
                    ExtractLeistungen(dataReader, details, filterLeistungen, ziffer, out leistungenOfSchein);
                    dataReader.NextResult();
                    // Must run after ExtractLeistungen, because a Zusatz is attached only to a
                    // Leistung detail already in details; Zusätze of Leistungen removed by the
                    // Ziffer filter are therefore dropped.
                    ExtractLeistungZusaetze(dataReader, details);
                    dataReader.NextResult();
                    kvkScheinMapping = ExtractKvkForScheine(dataReader);
                    dataReader.NextResult();
                    patientParticipations = ExtractPatientParticipations(dataReader); // RQ-58397 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung;
                }
            }

            // The results are built after the reader and the command are disposed, since every
            // value needed is already held in the maps.
            return CreateDailyStatisticResults(scheine, contractNames, kvkScheinMapping, patients, details, patientParticipations, startDate, endDate, ascendingSortOrder);
        }

        // RQ-58397 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung; 08.10.2015;
        private List<DailyStatisticResult> CreateDailyStatisticResults(List<Schein> scheine, Dictionary<long, string> contractNames, Dictionary<long, KVK> kvkScheinMapping, Dictionary<long, Patient> patients,
            Dictionary<long, List<AbstractPatientRecordEntryDetail>> details, Dictionary<long, Beo.ContractManagement.PatientParticipation> patientParticipations, // RQ-58397 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung;
            DateTime startDate, DateTime endDate, bool ascendingSortOrder)
        {
            // Walks the scheine in the order the procedure returned them. The patient, KVK,
            // participation and contract name of each schein are read by indexer, so a schein
            // without an entry in any of these maps raises KeyNotFoundException; only the detail
            // map may lack a schein.
            var result = new List<DailyStatisticResult>();

            foreach (Schein schein in scheine)
            {
                Patient patient = patients[schein.PatientId];
                KVK kvk = kvkScheinMapping[schein.ScheinId];

                #region RQ-58397 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung;
                // ExtractScheine builds only IvSchein objects, so this cast does not yield null
                // for scheine read here.
                IvSchein ivSchein = schein as IvSchein;
                // The participation already on the schein is used only for its id and is then
                // replaced by the object read from the last result set, so scheine with the same
                // id end up sharing one instance.
                ivSchein.PatientParticipation = patientParticipations[ivSchein.PatientParticipation.PatientParticipationId];
                #endregion RQ-58397 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung;

                // Holds one empty error list per detail, keyed by the detail object itself; no
                // validation runs here.
                var validationErrors = new Dictionary<AbstractPatientRecordEntryDetail, List<ErrorMessage>>();

                if (details.ContainsKey(schein.ScheinId))
                {
                    foreach (AbstractPatientRecordEntryDetail scheinDetails in details[schein.ScheinId])
                    {
                        validationErrors.Add(scheinDetails, new List<ErrorMessage>());
                    }
                }

                // The patient counts as new when PatientSince is on or after startDate, and a
                // missing PatientSince counts as not new; the schein flag compares CreationDate
                // with startDate the same way. endDate plays no part in either flag, so a patient
                // registered one day after startDate gets true even if that day is after endDate.
                DailyStatisticResult res = new DailyStatisticResult(
                    patient,
                    patient.PatientSince.HasValue ? patient.PatientSince.Value >= startDate : false,
                    null,
                    validationErrors,
                    schein,
                    schein.CreationDate >= startDate,
                    kvk,
                    details.ContainsKey(schein.ScheinId) ? details[schein.ScheinId].ToArray() : new AbstractPatientRecordEntryDetail[0],
                    startDate,
                    endDate,
                    ascendingSortOrder);

                // Uses the name that ExtractScheine stored under this schein id from column 0 of
                // the schein result set.
                res.ContractName = contractNames[schein.ScheinId];
                result.Add(res);
            }

            return result;
        }

        // BEO B.II.3.(2)a): Leistungen in Tagesliste; 08.10.2015;
        // RQ-58428: Tagesliste, Patienten-Speichern; 10.11.2015;
        // RQ-59359 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung; 25.01.2016;
        private Dictionary<long, Patient> ExtractPatient(IDataReader dataReader)
        {
            // Reads each row by fixed positions: id, number, name and first name, then birth date
            // and birth name. These last two may be NULL and are then left unset. A second row
            // with the same PatientID makes Dictionary.Add throw.
            var result = new Dictionary<long, Patient>();

            while (dataReader.Read())
            {
                var patient = new Patient();

                patient.PatientID = dataReader.GetInt64(0);
                patient.PatientNumber = dataReader.GetInt64(1);
                patient.Name = dataReader.GetString(2);
                patient.FirstName = dataReader.GetString(3);

                // RQ-59359
                if (!dataReader.IsDBNull(4))
                {
                    // The birth date is read and stored as a string, not a DateTime.
                    patient.BirthDate = dataReader.GetString(4);
                }
                // RQ-59359 Ende

                if (!dataReader.IsDBNull(5))
                {
                    patient.BirthName = dataReader.GetString(5);
                }

                result.Add(patient.PatientID, patient);
            }

            return result;
        }

        /// <summary>
        /// Maps the schein id in column 0 to a KVK that SetKVKData fills from the same row; a
        /// schein id that appears twice makes Add throw.
        /// </summary>
        private Dictionary<long, KVK> ExtractKvkForScheine(IDataReader dataReader)
        {
            var result = new Dictionary<long, KVK>();

            while (dataReader.Read())
            {
                long scheinId = dataReader.GetInt64(0);

                var kvk = new KVK();
                kvk.SetKVKData(dataReader);

                result.Add(scheinId, kvk);
            }

            return result;
        }

        /// <summary>
        /// Builds one IvSchein per row, with ScheinDataAccess filling the base schein fields first
        /// and then the IV fields, and records the contract name from column 0 under that schein's
        /// id.
        /// </summary>
        private List<Schein> ExtractScheine(IDataReader dataReader, out Dictionary<long, string> contractNames)
        {
            List<Schein> result = new List<Schein>();
            contractNames = new Dictionary<long, string>();

            ScheinDataAccess scheinDa = new ScheinDataAccess(_Context);

            // initialize datareader with all required resultset fields
            DataReaderHelper dr = new DataReaderHelper(dataReader);

            while (dataReader.Read())
            {
                // assemble IV schein
                var ivSchein = new IvSchein();
                scheinDa.SetScheinParameter(ivSchein, dr);
                scheinDa.SetIvScheinDetailParameter(ivSchein, dr);

                // The name is stored only after both setters have run, because ScheinId is known
                // only then; a repeated schein id makes Add throw ArgumentException.
                contractNames.Add(ivSchein.ScheinId, dataReader.GetString(0));

                result.Add(ivSchein);
            }

            return result;
        }

        // RQ-58397 / BEO B.II.3.(2)a): Tagesliste, Abrechnungsvorbereitung;
        private Dictionary<long, PatientParticipation> ExtractPatientParticipations(IDataReader dataReader)
        {
            // Rows are read by ContractDataAccess. When a participation id repeats, the first row
            // is kept and later rows are skipped, so unlike the other extractors duplicates do not
            // throw here.
            Dictionary<long, PatientParticipation> result = new Dictionary<long, PatientParticipation>();

            ContractDataAccess contractDataAccess = new ContractDataAccess(_Context);

            while (dataReader.Read())
            {
                var patientParticipation = contractDataAccess.ExtractPatientParticipationData(dataReader);
                if (!result.ContainsKey(patientParticipation.PatientParticipationId))
                {
                    result.Add(patientParticipation.PatientParticipationId, patientParticipation);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds every Leistung to leistungenOfSchein before filtering, then wraps only the
        /// Leistungen that pass as LeistungRecordEntryDetail in the shared map. For example, with
        /// filterLeistungen true and filterZiffer "123", a schein with Leistungen "123" and "456"
        /// keeps both in leistungenOfSchein but gets only the "123" detail.
        /// </summary>
        private Dictionary<long, List<AbstractPatientRecordEntryDetail>> ExtractLeistungen(IDataReader dataReader,
            Dictionary<long, List<AbstractPatientRecordEntryDetail>> result, bool filterLeistungen, string filterZiffer, out Dictionary<long, List<Leistung>> leistungenOfSchein)
        {
            leistungenOfSchein = new Dictionary<long, List<Leistung>>();

            DataAccessBezifferung dataAccess = new DataAccessBezifferung(_Context);
            // The filter applies only when filterLeistungen is true and a Ziffer is given; with a
            // null or empty Ziffer every Leistung becomes a detail even if filterLeistungen is
            // true.
            bool applyLeistungenFilter = filterLeistungen && !string.IsNullOrEmpty(filterZiffer);

            while (dataReader.Read())
            {
                var leistung = new Leistung();
                dataAccess.SetLeistungProperties(dataReader, ref leistung);

                if (leistungenOfSchein.ContainsKey(leistung.ScheinId))
                {
                    leistungenOfSchein[leistung.ScheinId].Add(leistung);
                }
                else
                {
                    List<Leistung> lstLeistungen = new List<Leistung>();
                    lstLeistungen.Add(leistung);
                    leistungenOfSchein.Add(leistung.ScheinId, lstLeistungen);
                }

                // FK5001 is compared with the ordinal string inequality operator, so a value that
                // differs only in case or spacing is filtered out.
                if (applyLeistungenFilter && leistung.FK5001 != filterZiffer)
                {
                    continue;
                }

                var leiDetail = new LeistungRecordEntryDetail();
                leiDetail.AssignedLeistung = leistung;

                AddDetailToResult(leistung.ScheinId, leiDetail, result);
            }

            return result;
        }

        /// <summary>
        /// For each Zusatz row, searches every schein's detail list for Leistung details with the
        /// same LeistungId and appends the Zusatz to that Leistung's Zusatzangaben. The work grows
        /// with rows times details, and a Zusatz with no matching detail is discarded.
        /// </summary>
        private void ExtractLeistungZusaetze(IDataReader dataReader, Dictionary<long, List<AbstractPatientRecordEntryDetail>> result)
        {
            DataAccessBezifferung dataAccess = new DataAccessBezifferung(_Context);

            while (dataReader.Read())
            {
                var zusatz = new LeistungsZusatz();
                dataAccess.SetLeistungsZusatzProperties(dataReader, zusatz);

                foreach (List<AbstractPatientRecordEntryDetail> details in result.Values)
                {
                    foreach (LeistungRecordEntryDetail leistungDetail in details.FindAll(p => p is LeistungRecordEntryDetail && ((LeistungRecordEntryDetail)p).AssignedLeistung != null && ((LeistungRecordEntryDetail)p).AssignedLeistung.LeistungId.Equals(zusatz.LeistungId)))
                    {
                        if (leistungDetail.AssignedLeistung != null && leistungDetail.AssignedLeistung.LeistungId.Equals(zusatz.LeistungId))
                            leistungDetail.AssignedLeistung.Zusatzangaben.Add(zusatz);
                    }
                }
            }
        }

        /// <summary>
        /// The diagnosis is built by ScheinDiagnosisData through a helper that wraps the same
        /// reader, and its schein id is then read from column 0 of the same row.
        /// </summary>
        private Dictionary<long, List<AbstractPatientRecordEntryDetail>> ExtractDiagnoses(IDataReader dataReader, Dictionary<long, List<AbstractPatientRecordEntryDetail>> result)
        {
            ScheinDiagnosisData scheinDiagnosisData = new ScheinDiagnosisData(_Context);
            DataReaderHelper dr = new DataReaderHelper(dataReader);

            while (dataReader.Read())
            {
                ScheinDiagnosis dx = scheinDiagnosisData.GetScheinDiagnosisByData(dr, true, 0);
                long scheinId = dataReader.GetInt64(0);

                AddDetailToResult(scheinId, dx, result);
            }

            return result;
        }

        /// <summary>
        /// Unlike ExtractDiagnoses, the schein id is taken from the built diagnosis object rather
        /// than from a column read here.
        /// </summary>
        private Dictionary<long, List<AbstractPatientRecordEntryDetail>> ExtractPermanentDiagnoses(IDataReader dataReader, Dictionary<long, List<AbstractPatientRecordEntryDetail>> result)
        {
            PermanentDiagnosisData permanentDiagnosisData = new PermanentDiagnosisData(_Context);
            DataReaderHelper dr = new DataReaderHelper(dataReader);

            while (dataReader.Read())
            {
                PermanentScheinDiagnosis dx = permanentDiagnosisData.GetPermanentScheinDiagnosisData(dr);

                AddDetailToResult(dx.ScheinId, dx, result);
            }

            return result;
        }

        /// <summary>
        /// Groups details by schein id and creates the list on first use. Within a list, items keep
        /// the order of the calls: diagnoses first, then permanent diagnoses, then Leistungen.
        /// </summary>
        private void AddDetailToResult(long scheinId, AbstractPatientRecordEntryDetail detail, Dictionary<long, List<AbstractPatientRecordEntryDetail>> result)
        {
            if (result.ContainsKey(scheinId))
            {
                result[scheinId].Add(detail);
            }
            else
            {
                List<AbstractPatientRecordEntryDetail> lstresult = new List<AbstractPatientRecordEntryDetail>();

                lstresult.Add(detail);

                result.Add(scheinId, lstresult);
            }
        }
    }
}
