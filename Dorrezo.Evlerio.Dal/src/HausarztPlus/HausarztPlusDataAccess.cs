/*
 * Runs stored procedures against the DbContext given to the constructor and maps the results for
 * contract-related data: blank service codes and code whitelists, denied contracts, patient
 * participations and their send records, Arriba data, controllable aids, PTV import histories,
 * coding-assistance diagnoses and PCN/ATC medication rules. Most methods follow one path: get a
 * command wrapper for a named procedure, add parameters (optional ones only when set), then run it
 * as a scalar, non-query or reader call inside using blocks. Reader rows are mapped into business
 * objects through DataReaderHelper, DataMappingHelper or the private Extract and Get helpers. List
 * arguments become small XML strings through the Create...Xml helpers and are sent as string
 * parameters. UpdatePhrContractEntry is the exception to the shared context: it opens, commits or
 * rolls back a DbContext of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Arriba;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HAContract;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Dal.Phr;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using static Dorrezo.Evlerio.Security.World;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.HausarztPlus
{
    /// <summary>
    /// Stellt den Datenzugriff auf die Selektivvertragsdaten zur Verfügung.
    /// </summary>
    public sealed class HausarztPlusDataAccess
    {
        #region Private Member Variables

        /// <summary>Speichert den aktuellen Context.</summary>
        private DbContext _Context;

        #endregion // Private Member Variables

        #region Construction and Finalization

        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
        /// <param name="context">Der DbContext.</param>
        public HausarztPlusDataAccess(DbContext context)
        {
            // Every other method calls the context stored here, so a null context is rejected now
            // instead of failing at the first query.
            if (context == null) { throw new ArgumentNullException("context"); }

            _Context = context;
        }

        #endregion

        #region Öffentliche Methode

        /// <summary>
        /// Gibt eine Blankoziffer zurück.
        /// </summary>
        /// <param name="r">Beschreibt eine BlankoZiffer Anfrage</param>
        /// <returns>Eine <see cref="List"/> von <see cref="Blankoziffer"/>.</returns>
        public List<Blankoziffer> GetBlankoZiffern(BlankoZifferRequest r)
        {
            // The wrapper is filled first and disposed by the using block further down, together
            // with the reader it produces.
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_BlankoZiffer_Get");

            // The id filter is only sent when positive, so a request with id 0 searches by the
            // other criteria and lets the procedure use its default for the id.
            if (r.BlankoZifferId > 0)
                wrapper.AddInParameter("BlankoZifferId", DbType.Int64, r.BlankoZifferId);

            // These four filters are sent even when they are 0 or null, so the procedure gets them
            // on every call.
            wrapper.AddInParameter("CostCenterID", DbType.Int64, r.CostCenterId);
            wrapper.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);
            wrapper.AddInParameter("IdentifyingName", DbType.String, r.IdentifyingName);
            wrapper.AddInParameter("LeistungsZiffer", DbType.String, r.LeistungsZiffer);

            // A set Date asks for codes valid on that single day; only when Date is left at
            // DateTime.MinValue is the From/Until range sent instead. The two modes are never sent
            // together, and From/Until go out even if they are themselves unset.
            if (r.Date > DateTime.MinValue)
                wrapper.AddInParameter("Date", DbType.DateTime, r.Date);
            else
            {
                wrapper.AddInParameter("From", DbType.DateTime, r.From);
                wrapper.AddInParameter("Until", DbType.DateTime, r.Until);
            }


            // ExactSearch is passed through as given; how it changes the match is decided by the
            // procedure.
            wrapper.AddInParameter("ExactSearch", DbType.Boolean, r.ExactSearch);

            using (wrapper)
            using (var bunchesOfCyphers = _Context.ExecuteReader(wrapper))
            {
                // Mapping reads the whole reader into a list before the using blocks dispose the
                // reader and the wrapper.
                return ExtractBlankoZifferData(bunchesOfCyphers);
            }
        }

        /// <summary>
        /// Builds a map from contract identifying name to its allowed codes. Both filters are
        /// optional: a null date or an empty name is not sent, so the procedure may return rows for
        /// every date or every contract.
        /// </summary>
        public Dictionary<string, List<string>> GetHA_ZifferWhitelist(DateTime? DateToCheck, string IdentifyingName)
        {
            // The dictionary is returned empty, never null, when the procedure yields no usable
            // rows.
            Dictionary<string, List<string>> output = new Dictionary<string, List<string>>();

            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetZiffernWhitelist");

            if (DateToCheck.HasValue)
                wrapper.AddInParameter("DateToCheck", DbType.DateTime, DateToCheck.Value);

            if (!string.IsNullOrEmpty(IdentifyingName))
                wrapper.AddInParameter("Contract_Identifyingname", DbType.String, IdentifyingName);

            using (wrapper)
            using (var itemList = _Context.ExecuteReader(wrapper))
            {
                // One helper wraps the reader for every row; it reads the current row each time
                // Read advances.
                var itemListReader = new DataReaderHelper(itemList);
                while (itemList.Read())
                {
                    // GetStringSafe with a default of 0 gives a fallback for missing or null
                    // columns; the emptiness check below then filters such rows out.
                    var contractName = itemListReader.GetStringSafe("Contract_Identifyingname", 0);
                    var ziffer = itemListReader.GetStringSafe("Ziffer", 0);

                    // Rows lacking either the contract name or the code are skipped, so no key
                    // maps to an empty code and no empty code is stored.
                    if (!string.IsNullOrEmpty(contractName) && !string.IsNullOrEmpty(ziffer))
                    {
                        // Codes are grouped per contract without duplicates. For rows (A,1),
                        // (A,2), (A,1), (B,1) the result is A → [1, 2] and B → [1], in order of
                        // first appearance.
                        if( output.ContainsKey(contractName) )
                        {
                            if (!output[contractName].Contains(ziffer))
                                output[contractName].Add(ziffer);
                        }
                        else
                        {
                            output.Add(contractName, new List<string> { ziffer });
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Speichert eine Blankoziffer.
        /// </summary>
        /// <param name="cypher">The cypher.</param>
        /// <returns>Die BlankoZifferId.</returns>
        public long BlankoZifferToDB(Blankoziffer cypher)
        {
            // Saves a blank code; the procedure returns the id of the saved row as a scalar.
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_BlankoZiffer_SetValues");

            // The ID parameter is only added for an existing record (id > 0); leaving it out for
            // id 0 lets the procedure treat the call as a new record.
            if (cypher.BlankoZifferId > 0)
                wrapper.AddInParameter("ID", DbType.Int64, cypher.BlankoZifferId);

            wrapper.AddInParameter("CostCenterId", DbType.Int64, cypher.CostCenterId);
            wrapper.AddInParameter("CareProviderId", DbType.Int64, cypher.CareProviderId);
            wrapper.AddInParameter("IdentifyingName", DbType.String, cypher.IdentifyingName);
            wrapper.AddInParameter("LeistungsZiffer", DbType.String, cypher.Ziffer);
            wrapper.AddInParameter("Description", DbType.String, cypher.Description);
            // Amount is sent as DbType.Double whatever numeric type the property holds.
            wrapper.AddInParameter("Amount", DbType.Double, cypher.Amount);
            wrapper.AddInParameter("ValidFrom", DbType.DateTime, cypher.ValidFrom);

            // ValidUntil is only sent when it lies strictly between DateTime.MinValue and
            // DateTime.MaxValue, so an unset or open-ended end date leaves the parameter to the
            // procedure's default.
            if (cypher.ValidUntil > DateTime.MinValue && cypher.ValidUntil < DateTime.MaxValue)
                wrapper.AddInParameter("ValidUntil", DbType.DateTime, cypher.ValidUntil);

            using (wrapper)
            {
                // A failed save is written to the debug output and the exception is rethrown to
                // the caller.
                try
                {
                    var value = _Context.ExecuteScalar(wrapper);
                    // The scalar is converted with the invariant culture and written back into the
                    // passed object, so after a successful call the caller's object carries the
                    // stored id as well as the return value.
                    cypher.BlankoZifferId = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.Write(ex.Message);
                    throw;
                }
            }

            // Returns the id that was just written to cypher.BlankoZifferId.
            return cypher.BlankoZifferId;
        }

        /// <summary>
        /// Löscht ein Blankoziffer.
        /// </summary>
        /// <param name="blankoZifferId">Die BlankoZifferId.</param>
        public void BlankoZifferDelete(long blankoZifferId)
        {
            // Deletes the blank code row identified by its id; no result is read back.
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_BlankoZiffer_Delete");

            wrapper.AddInParameter("ID", DbType.Int64, blankoZifferId);

            using (wrapper)
            {
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Liefert alle abgelehnten Verträge (IV/HZV) für einen Patienten.
        /// </summary>
        /// <param name="patientId">Eindeutiger Schlüssel des Patienten in Evlerio.PatientenInformation.Patient.</param>
        /// <param name="costCenterId">Eindeutige Kostenstelle der Einrichtung.</param>
        /// <returns>Liste aus DeniedContracts.</returns>
        public List<DeniedContract> GetDeniedContracts(long patientId, long costCenterId)
        {
            // Collects denied contracts from two separate procedures into one list, HA rows first
            // and S3C rows after them.
            List<DeniedContract> outList = new List<DeniedContract>();

            var deniedContractWrapper = _Context.GetStoredProcCommandWrapper("HA_GetDeniedContracts");
            deniedContractWrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
            deniedContractWrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
            using (deniedContractWrapper)
            using (IDataReader deniedContract = _Context.ExecuteReader(deniedContractWrapper))
            {
                while (deniedContract.Read())
                {
                    // ExtractDeniedContract maps only name, patient, date and cost center, so the
                    // participation type is set here from the procedure that produced the row.
                    var denied = this.ExtractDeniedContract(deniedContract);
                    denied.TypeOfParticipation = ParticipationType.HA;
                    outList.Add(denied);
                }
            }

            // The second query runs only after the first reader has been disposed, so both never
            // stay open on the context at the same time.
            var deniedContractWrapperS3C = _Context.GetStoredProcCommandWrapper("S3C_GetDeniedContracts");
            deniedContractWrapperS3C.AddInParameter("@PatientId", DbType.Int64, patientId);
            deniedContractWrapperS3C.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
            using (deniedContractWrapperS3C)
            using (IDataReader deniedContract = _Context.ExecuteReader(deniedContractWrapperS3C))
            {
                while (deniedContract.Read())
                {
                    var denied = this.ExtractDeniedContract(deniedContract);
                    denied.TypeOfParticipation = ParticipationType.S3C;
                    outList.Add(denied);
                }
            }

            // The list is empty when neither procedure returns rows.
            return outList;
        }

        /// <summary>
        /// Liefert zu einem Patient die Falltrennung pro Einrichtung.
        /// </summary>
        /// <param name="patientId">Eindeutiger Schlüssel des Patienten in Evlerio.PatientenInformation.Patient.</param>
        /// <param name="costCenterId">Eindeutige Kostenstelle der Einrichtung.</param>
        /// <returns>Falltrennungsdatum.</returns>
        public DateTime? GetFalltrennungsdatum(long patientId, long costCenterId)
        {
            // Stays null unless the procedure returns a value; both a null result and DBNull.Value
            // give null back to the caller.
            DateTime? result = null;
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetFalltrennungsdatum");
            wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);

            using (wrapper)
            {
                var value = _Context.ExecuteScalar(wrapper);
                if (value != null && value != DBNull.Value)
                {
                    // The direct cast needs the scalar to be a boxed DateTime; any other type
                    // would throw InvalidCastException.
                    result = (DateTime)value;
                }
            }

            return result;
        }

        /// <summary>
        /// Liefert alle Patienten die einen Vertrag aktiv haben und sich in einer Einrichtung befinden.
        /// </summary>
        /// <param name="request">Filter für die Anfrage.</param>
        /// <returns>Liste aus  patientenParticipationDetails.</returns>
        public List<PatientParticipationDetail> GetPatientParticipationDetails(
            PatientParticipationDetailRequest request)
        {
            // Returns one PatientParticipationDetail per row that matches the filter.
            var patientParticipationDetails = new List<PatientParticipationDetail>();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatientParticipationsByFilter");
            // StartDate is sent unconditionally, while EndDate is only sent when it has a value
            // later than DateTime.MinValue, leaving an open end to the procedure.
            wrapper.AddInParameter("@StartDate", DbType.DateTime, request.StartDate);

            if (request.EndDate.HasValue && request.EndDate.Value > DateTime.MinValue)
                wrapper.AddInParameter("@EndDate", DbType.DateTime, request.EndDate);

            wrapper.AddInParameter("@IdentifyingName", DbType.String, request.IdentifyingName);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, request.CareProviderID);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, request.CostCenterId);
            // The five status flags are all sent; which combination selects which participations
            // is decided by the procedure.
            wrapper.AddInParameter("@Active", DbType.Boolean, request.Active);
            wrapper.AddInParameter("@Cancelled", DbType.Boolean, request.Cancelled);
            wrapper.AddInParameter("@Requested", DbType.Boolean, request.Requested);
            wrapper.AddInParameter("@Declined", DbType.Boolean, request.Declined);
            wrapper.AddInParameter("@PhysicianAlternationRequested", DbType.Boolean, request.PhysicianAlternationRequested);

            using (wrapper)
            using (var patientParticipationDetail = _Context.ExecuteReader(wrapper))
            {
                while (patientParticipationDetail.Read())
                {
                    var patientParticipations = this.ExtractPatientParticipationDetail(patientParticipationDetail);
                    // The cost center is not mapped from the row, so it is copied from the request
                    // onto each result.
                    patientParticipations.CostCenterId = request.CostCenterId;
                    patientParticipationDetails.Add(patientParticipations);
                }
            }

            return patientParticipationDetails;
        }

        /// <summary>
        /// Returns a List of CareProviderIds
        /// </summary>
        /// <param name="costCenterId">Eindeutige Kostenstelle der Einrichtung.</param>
        /// <returns>List of CareProviderIds.</returns>
        public List<long> GetCareProviderOfContractParticipations(long costCenterId, List<string> contracts)
        {
            // Returns the care provider ids taken from the first column of each row, in the order
            // the procedure returns them.
            var careProviderIds = new List<long>();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetCareProviderForContracts");

            wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
            // The contract names travel as one XML string built by CreateContractsXml, for example
            // <Contracts><IdentifyingName>X</IdentifyingName></Contracts>.
            wrapper.AddInParameter("@Contracts", DbType.String, this.CreateContractsXml(contracts));

            using (wrapper)
            using (var careProvider = _Context.ExecuteReader(wrapper))
            {
                while (careProvider.Read())
                {
                    // GetInt64 on column 0 needs a non-null bigint value in every row.
                    careProviderIds.Add(careProvider.GetInt64(0));
                }
            }

            return careProviderIds;
        }

        /// <summary>
        /// Erstellt in der DB einen neuen Eintrag für einen &quot;abgelehnten&quot; Vertrag.
        /// </summary>
        /// <param name="deniedContract">Zu erstellender Eintrag.</param>
        public void CreateDeniedContract(DeniedContract deniedContract)
        {
            // The participation type selects the procedure; HA and S3C records live behind
            // different procedures but take the same parameters.
            string procName = string.Empty;
            switch (deniedContract.TypeOfParticipation)
            {
                case ParticipationType.HA:
                    procName = "HA_CreateDeniedContract";
                    break;
                case ParticipationType.S3C:
                    procName = "S3C_CreateDeniedContract";
                    break;
            }

            // For a type other than HA or S3C procName keeps its empty starting value when it
            // reaches GetStoredProcCommandWrapper.
            var wrapper = _Context.GetStoredProcCommandWrapper(procName);
            using (wrapper)
            {
                // The shared helper adds the four identifying parameters and executes the command
                // inside this using block.
                CreateDeleteDeniedContract(deniedContract, wrapper);
            }
        }

        /// <summary>
        /// Löscht in der DB einen &quot;abgelehnten&quot; Vertrag.
        /// </summary>
        /// <param name="deniedContract">Zu löschender Eintrag.</param>
        public void DeleteDeniedContract(DeniedContract deniedContract)
        {
            // Mirrors CreateDeniedContract: the same type switch picks the matching delete
            // procedure.
            string procName = string.Empty;
            switch (deniedContract.TypeOfParticipation)
            {
                case ParticipationType.HA:
                    procName = "HA_DeleteDeniedContract";
                    break;
                case ParticipationType.S3C:
                    procName = "S3C_DeleteDeniedContract";
                    break;
            }

            var wrapper = _Context.GetStoredProcCommandWrapper(procName);
            using (wrapper)
            {
                // The delete call sends the same name, patient, date and cost center values that
                // were used to create the entry.
                CreateDeleteDeniedContract(deniedContract, wrapper);
            }
        }
        #endregion

        #region Privates Methoden

        /// <summary>
        /// Diese Methode füllt die Parameter bei Löschen und Einfügen eines <see cref="DeniedContract"/> Eintrags.
        /// </summary>
        /// <param name="deniedContract">Zu befüllender Eintrag.</param>
        /// <param name="wrapper">Der DBCommandWrapper.</param>
        private void CreateDeleteDeniedContract(DeniedContract deniedContract, DBCommandWrapper wrapper)
        {
            // Fills the parameters shared by the create and delete procedures and runs the
            // command; the caller owns and disposes the wrapper.
            wrapper.AddInParameter("@IdentifyingName", DbType.String, deniedContract.IdentifyingContractName);
            wrapper.AddInParameter("@PatientId", DbType.Int64, deniedContract.PatientId);
            wrapper.AddInParameter("@DateOfDenial", DbType.DateTime, deniedContract.DateOfDenial);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, deniedContract.CostCenterId);

            // Executed as non-query, so no result or affected-row count is returned to the caller.
            _Context.ExecuteNonQuery(wrapper);
        }

        /// <summary>
        /// Legt die Daten des Tables Register aus der DB in ein Object ab.
        /// </summary>
        /// <param name="leistungsziffern">Soll-Daten.</param>
        /// <returns>DAL Objekt.</returns>
        private List<Leistungsziffer> ExtractLeistungszifferData(IDataReader leistungsziffern)
        {
            // Each row yields one Leistungsziffer; mapping pairs property names with column names
            // where they differ, such as Name from LeistungszifferName.
            List<Leistungsziffer> ziffern = new List<Leistungsziffer>();

            while (leistungsziffern.Read())
            {
                Leistungsziffer leistungsziffer = new Leistungsziffer();
                // A mapping exception is written to the console and the loop goes on, so the
                // object is still added with whatever properties were set before the failure.
                try
                {
                    using (var mapper = new DataMappingHelper<Leistungsziffer>(
                        leistungsziffer,
                        new DataReaderHelper(leistungsziffern)))
                    {
                        mapper.SetProperty("LeistungszifferId");
                        mapper.SetProperty("Name", "LeistungszifferName");
                        // Accountable and the two Accounted flags are read from the Billable
                        // columns of the same meaning.
                        mapper.SetProperty("Accountable", "Billable");
                        mapper.SetProperty("AccountedAutomaticallyWithNewContract", "BilledAutomaticallyWithNewContract");
                        mapper.SetProperty("AccountedContinuously", "BilledContinuously");
                        mapper.SetProperty("Amount");
                        mapper.SetProperty("Description");
                        mapper.SetProperty("ValidFrom");
                        mapper.SetProperty("ValidUntil");
                        mapper.SetProperty("Ziffer", "LeistungsZiffer");
                        mapper.SetProperty("RuleDescription");
                        mapper.SetProperty("Descriptor");
                        mapper.SetProperty("IcfName");
                        mapper.SetProperty("IcfValidFrom");
                        mapper.SetProperty("IcfFieldName");
                        mapper.SetProperty("InformationDialogText");
                        mapper.SetProperty("ParticipationContext");
                        mapper.SetProperty("IsBlankoZiffer");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("********************************  " + ex.Message);
                }

                // The object is added whether or not mapping succeeded, so the list has one entry
                // per row read.
                ziffern.Add(leistungsziffer);
            }

            return ziffern;
        }

        /// <summary>
        /// Legt die Daten des Reader in ein Object ab.
        /// </summary>
        /// <param name="reader">Soll-Daten.</param>
        /// <returns>DAL Objekt.</returns>
        private List<Blankoziffer> ExtractBlankoZifferData(IDataReader reader)
        {
            // One DataReaderHelper is created before the loop and reused for all rows, since it
            // reads the reader's current row.
            List<Blankoziffer> ziffern = new List<Blankoziffer>();
            DataReaderHelper helper = new DataReaderHelper(reader);
            while (reader.Read())
            {
                Blankoziffer cypher = new Blankoziffer();
                // If a column mapping fails, the exception is written to the console and rethrown,
                // so no partly filled object is added to the list.
                try
                {
                    // Name and Description are both filled from the Description column.
                    cypher.LeistungszifferId = helper.GetInt64Safe("LeistungszifferId", 0);
                    cypher.Name = helper.GetStringSafe("Description", 0);
                    // Accountable and IsBlankoZiffer are set to true for every row, not read from
                    // the data.
                    cypher.Accountable = true;

                    // Amount is only read when the column exists and is not null; otherwise it
                    // keeps the default of a new Blankoziffer.
                    if (helper.ColumnExists("Amount") && !helper.IsDBNull("Amount", 0))
                        cypher.Amount = helper.GetDecimal("Amount", 0);

                    cypher.Description = helper.GetStringSafe("Description", 0);
                    cypher.ValidFrom = helper.GetDateTimeSafe("ValidFrom", 0);
                    cypher.ValidUntil = helper.GetDateTimeSafe("ValidUntil", 0);
                    cypher.Ziffer = helper.GetStringSafe("LeistungsZiffer", 0);

                    cypher.IsBlankoZiffer = true;

                    // The final id comes from GetInt64Safe just below, which falls back to 0 for a
                    // null value.
                    if (helper.ColumnExists("BlankoZifferId") && helper.IsDBNull("BlankoZifferId", 0))
                        cypher.BlankoZifferId = 0;

                    // Blankoziffer
                    cypher.BlankoZifferId = helper.GetInt64Safe("BlankoZifferId", 0);
                    // Cost center, care provider and contract name tie the blank code to one
                    // practice and contract.
                    cypher.CostCenterId = helper.GetInt64Safe("CostCenterId", 0);
                    cypher.CareProviderId = helper.GetInt64Safe("CareProviderId", 0);
                    cypher.IdentifyingName = helper.GetStringSafe("IdentifyingName", 0);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("********************************  " + ex.Message);
                    throw;
                }

                // Reached only when all columns mapped, because a failure above rethrows.
                ziffern.Add(cypher);
            }

            return ziffern;
        }

        /// <summary>
        /// Legt die Daten des Reader in ein Object ab.
        /// </summary>
        /// <param name="deniedContract">Soll-Daten.</param>
        /// <returns>DAL Objekt.</returns>
        private DeniedContract ExtractDeniedContract(IDataReader deniedContract)
        {
            // Maps the four columns shared by the HA and S3C denied-contract procedures;
            // IdentifyingContractName is read from the IdentifyingName column.
            DeniedContract denied = new DeniedContract();
            // A mapping failure is only written to the console, and the possibly partly filled
            // object is still returned and added by the caller.
            try
            {
                using (var mapper = new DataMappingHelper<DeniedContract>(
                   denied,
                   new DataReaderHelper(deniedContract)))
                {
                    mapper.SetProperty("IdentifyingContractName", "IdentifyingName");
                    mapper.SetProperty("PatientId");
                    mapper.SetProperty("DateOfDenial");
                    mapper.SetProperty("CostCenterId");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return denied;
        }

        /// <summary>
        /// Legt die Daten des Returndatasets der Methode GetPatientParticipationDetail auf ein Objekt.
        /// </summary>
        /// <param name="reader">Der DataReader.</param>
        /// <returns>Ein <see cref="PatientParticipationDetail"/> Objekt.</returns>
        private PatientParticipationDetail ExtractPatientParticipationDetail(IDataReader reader)
        {
            // The helper is kept in a local so it can be used again after the mapper is disposed,
            // to read the birthdate.
            DataReaderHelper helper = new DataReaderHelper(reader);
            PatientParticipationDetail information = new PatientParticipationDetail();

            // Most properties map to columns of the same name; the care provider and patient name
            // fields come from the shorter CP/P columns, and CareProviderToken from Token.
            using (var mapper = new DataMappingHelper<PatientParticipationDetail>(information, helper))
            {
                mapper.SetProperty("CareProviderFirstName", "CPFirstName");
                mapper.SetProperty("CareProviderID");
                mapper.SetProperty("CareProviderName", "CPName");
                mapper.SetProperty("CareProviderToken", "Token");
                mapper.SetProperty("ContractID");
                mapper.SetProperty("ContractName");
                mapper.SetProperty("ParticipationCancelledBy");
                mapper.SetProperty("ParticipationFrom");
                mapper.SetProperty("ParticipationRequested");
                mapper.SetProperty("ParticipationUntil");
                mapper.SetProperty("PatientCancellationDate");
                mapper.SetProperty("DirectActivation");
                mapper.SetProperty("PatientFirstName", "PFirstName");
                mapper.SetProperty("PatientID");
                mapper.SetProperty("PatientName", "PName");
                mapper.SetProperty("PatientNumber");
                mapper.SetProperty("PatientParticipationId", "PatientParticipationID");
                mapper.SetProperty("IdentifyingName");
                mapper.SetProperty("ParticipationDeclined");
                mapper.SetProperty("CareProviderParticipationFrom");
                mapper.SetProperty("ActivParticipationExists");
                mapper.SetProperty("TypeOfParticipation");
            }

            // The birthdate is read as text, not as a DateTime, and only non-empty values are
            // reformatted by ConvertUtil.FormatDateWithDots; null or empty values are stored as
            // read.
            var birthdate = helper.GetString("Birthdate", 0);

            if (!string.IsNullOrEmpty(birthdate))
            {
                birthdate = ConvertUtil.FormatDateWithDots(birthdate);
            }

            information.PatientBirthdate = birthdate;

            return information;
        }

        /// <summary>
        /// Aktualisiert einen Eintrag in der PatientenAkte
        /// </summary>
        /// <param name="entry">Patientenakteneintrag</param>
        public void UpdatePhrContractEntry(PatientRecordEntry entry)
        {
            // Opens a DbContext of its own instead of the shared one, so this save runs in a
            // separate transaction that commits or rolls back independently of work done through
            // _Context.
            using (DbContext saveContext = new DbContext())
            {
                PatientRecordEntryDataAccess dataAccess = new PatientRecordEntryDataAccess(saveContext);
                try
                {
                    // The transaction must be started before SaveEntry so the entry's writes
                    // belong to it.
                    saveContext.BeginTransaction();
                    dataAccess.SaveEntry(entry);
                }
                catch (Exception e)
                {
                    // On failure the transaction is rolled back and the exception is written to
                    // the console and rethrown to the caller.
                    if (saveContext != null) { saveContext.Rollback(); }
                    Console.WriteLine(e);
                    throw;
                }
                finally
                {
                    // On success the commit happens here in finally, guarded by InTransaction so
                    // it only commits while a transaction is still open.
                    if (saveContext.InTransaction) saveContext.Commit();

                }
            }
        }
        
        /// <summary>
        /// Gibt einen Eintrag über die Participation ID
        /// </summary>
        /// <param name="participationId">Participation ID</param>
        /// <param name="participationType">Participation Type</param>
        /// <returns>Der Vertragseintrag.</returns>
        internal AbstractPatientRecordEntryDetail GetPhrContractEntryByParticipationId(long participationId, ParticipationType participationType)
        {
            // Builds a contract record entry for a participation of either type; the contract is
            // only used to look up a display name and, for S3C, the entry type.
            PatientParticipation participation = null;
            GeneralContractInformation contract = null;
            SystemEntryType systemEntryType = SystemEntryType.Contract;
           

            switch (participationType)
            {
                case ParticipationType.HA:
                    // HA participations are loaded through ContractDataAccess on the shared
                    // context and matched against the integrated-care contract valid on the
                    // participation's start date.
                    participation = new ContractDataAccess(_Context).GetPatientParticipation(participationId);
                    // The lookup date is ParticipationFrom when set and ParticipationRequested
                    // otherwise, so a participation with neither date set makes .Value throw
                    // InvalidOperationException.
                    IntegratedCareContract selectiveContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(participation.CostCenterId, participation.IdentifyingContractName, participation.ParticipationFrom.HasValue ? participation.ParticipationFrom.Value : participation.ParticipationRequested.Value);

                    // If no contract matches, contract stays null and the entry gets an empty
                    // contract name.
                    if (selectiveContract != null)
                         contract = new GeneralContractInformation(selectiveContract);

                    break;
                case ParticipationType.S3C:
                    // S3C participations use their own loader and the S3C contract cache, with the
                    // same date choice as the HA branch.
                    participation = new ContractDataAccess(_Context).GetS3CPatientParticipation(participationId);
                    S3CDataContainer s3cContract = World.Instance.S3CContracts.GetContract(participation.CostCenterId,
                        participation.IdentifyingContractName,
                        participation.ParticipationFrom.HasValue
                            ? participation.ParticipationFrom.Value
                            : participation.ParticipationRequested.Value);

                    if (s3cContract != null)
                    {
                        contract = new GeneralContractInformation(s3cContract);
                        // The entry type switches to S3CContract only when the S3C contract is
                        // found; otherwise it keeps the default Contract type.
                        systemEntryType = SystemEntryType.S3CContract;
                    } 
                    break;
            }

            // The entry is always created with status None, whatever the
            // participation's actual state.
            ContractRecordEntryDetail entry = new ContractRecordEntryDetail(
                participationId,
                contract != null ? contract.ContractName : string.Empty,
                ParticipationStatus.None,
                participationType)
            {
                SystemEntryType = systemEntryType,
                IdDetail = participationId
            };


            return entry;
        }

        

        /// <summary>
        /// Erstellt die Sende Informationen Teilnahmeerklärung.
        /// </summary>
        /// <param name="sendInfo">Die PatientParticipationSendInfo.</param>        
        /// <returns>Die Id des neuen Eintrags.</returns>
        public long InsertPatientParticipationSendInfo(PatientParticipationSendInfo sendInfo)
        {
            // Inserts a send record for a participation declaration and returns the new id
            // produced by the procedure.
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_CreatePatientParticipationSendInfo");

            wrapper.AddInParameter("@PatientParticipationId", DbType.Int64, sendInfo.PatientParticipationId);
            wrapper.AddInParameter("@SendState", DbType.Int32, sendInfo.SendState);
            wrapper.AddInParameter("@SendDate", DbType.DateTime, sendInfo.SendDate);
            wrapper.AddInParameter("@UserId", DbType.Int64, sendInfo.UserId);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, sendInfo.CareProviderId);
            wrapper.AddInParameter("@ErrorText", DbType.String, sendInfo.ErrorText);
            // The two signature flags record whether the first and second signature are present.
            wrapper.AddInParameter("@FirstSignature", DbType.Boolean, sendInfo.HasFirstSignature);
            wrapper.AddInParameter("@SecondSignature", DbType.Boolean, sendInfo.HasSecondSignature);
            wrapper.AddInParameter("@PatientRecordId", DbType.Int64, sendInfo.PatientRecordEntryId);
            wrapper.AddInParameter("@TEID", DbType.String, sendInfo.TEID);
           

            using (wrapper)
            {
                // The unboxing cast needs the scalar to be a boxed Int64; an int, a decimal or a
                // null result would throw.
                return (long)_Context.ExecuteScalar(wrapper);
            }
        }

        /// <summary>
        /// Aktualisiert die Sende Informationen Teilnahmeerklärung.
        /// </summary>
        /// <param name="sendInfo">Die PatientParticipationSendInfo.</param>
        public void UpdatePatientParticipationSendInfo(PatientParticipationSendInfo sendInfo)
        {
            // Updates the send record identified by SendInfoId; PatientParticipationId and
            // PatientRecordEntryId are not sent, so those links cannot be changed here.
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_UpdatePatientParticipationSendInfo");

            wrapper.AddInParameter("@SendInfoId", DbType.Int64, sendInfo.SendInfoId);
            wrapper.AddInParameter("@SendState", DbType.Int32, sendInfo.SendState);
            wrapper.AddInParameter("@SendDate", DbType.DateTime, sendInfo.SendDate);
            wrapper.AddInParameter("@UserId", DbType.Int64, sendInfo.UserId);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, sendInfo.CareProviderId);
            wrapper.AddInParameter("@ErrorText", DbType.String, sendInfo.ErrorText);
            wrapper.AddInParameter("@FirstSignature", DbType.Boolean, sendInfo.HasFirstSignature);
            wrapper.AddInParameter("@SecondSignature", DbType.Boolean, sendInfo.HasSecondSignature);
            wrapper.AddInParameter("@TEID", DbType.String, sendInfo.TEID);

            using (wrapper)
            {
                // Runs as non-query; no count of updated rows is returned.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

       /// <summary>
        /// Liefert alle PatientParticipationSendInfos anhand eines Filter-Objekts.
        /// </summary>
        /// <param name="filter">Der Filter.</param>
        /// <returns>Die Teilnahmeerklärungs Sendeinformationen.</returns>
        public List<PatientParticipationSendInfo> GetPatientParticipationSendInfosByFilter(PatientParticipationSendInfoFilter filter)
        {
            // Shares its procedure with GetNotSentPatientParticipationContracts;
            // GetNotSentContracts set to false asks for full send records rather than contract
            // names.
            var result = new List<PatientParticipationSendInfo>();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatientParticipationSendInfosByFilter");

            wrapper.AddInParameter("@SendState", DbType.Int32, filter.SendState);
            wrapper.AddInParameter("@BeginDate", DbType.DateTime, filter.BeginDate);
            wrapper.AddInParameter("@EndDate", DbType.DateTime, filter.EndDate);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, filter.CareProviderId);
            // Cost centers and contracts are sent as XML strings; both lists must be non-null,
            // since the builders iterate them directly.
            wrapper.AddInParameter("@CostCenter", DbType.String, this.CreateCostCenterXml(filter.CostCenterIds));
            wrapper.AddInParameter("@Contracts", DbType.String, this.CreateContractsXml(filter.Contracts));
            wrapper.AddInParameter("@GetNotSentContracts", DbType.Boolean, false);
            // The command timeout is raised to 600 seconds for this potentially large query.
            wrapper.Command.CommandTimeout = 600;

            using (wrapper)
            using (var reader = _Context.ExecuteReader(wrapper))
            {
                while (reader.Read())
                {
                    var patientParticipationSendInfo = this.ExtractPatientParticipationSendInfo(reader);
                    result.Add(patientParticipationSendInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the same filter procedure with GetNotSentContracts set to true and returns only the
        /// contract names found in the first column of each row.
        /// </summary>
        public List<string> GetNotSentPatientParticipationContracts(PatientParticipationSendInfoFilter filter)
       {
            var result = new List<string>();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatientParticipationSendInfosByFilter");

            wrapper.AddInParameter("@SendState", DbType.Int32, filter.SendState);
            wrapper.AddInParameter("@BeginDate", DbType.DateTime, filter.BeginDate);
            wrapper.AddInParameter("@EndDate", DbType.DateTime, filter.EndDate);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, filter.CareProviderId);
            wrapper.AddInParameter("@CostCenter", DbType.String, this.CreateCostCenterXml(filter.CostCenterIds));
            wrapper.AddInParameter("@Contracts", DbType.String, this.CreateContractsXml(filter.Contracts));
            wrapper.AddInParameter("@GetNotSentContracts", DbType.Boolean, true);
            // Uses the same 600-second timeout as the full send-record query.
            wrapper.Command.CommandTimeout = 600;

            using (wrapper)
            using (var reader = _Context.ExecuteReader(wrapper))
            {
                while (reader.Read())
                {
                    // GetString on column 0 needs a non-null string value in every row.
                    string contract = reader.GetString(0);
                    result.Add(contract);
                }
            }

            return result;
       }

    
        /// <summary>
        /// Creates the CostCenter xml.
        /// </summary>
        /// <param name="costCenterIds">The cost center ids.</param>
        /// <returns>
        /// The cost center xml.
        /// </returns>
        private string CreateCostCenterXml(List<long> costCenterIds)
        {
            // Builds a flat XML list of cost center ids. For ids 5 and 7 the result is
            // <CostCenter><CostCenterId>5</CostCenterId><CostCenterId>7</CostCenterId></CostCenter>;
            // an empty list gives <CostCenter />.
            var xml = new XmlDocument();

            var rootNode = xml.CreateElement(string.Empty, "CostCenter", string.Empty);

            foreach (var costCenterId in costCenterIds)
            {
                var costCenterNode = xml.CreateElement(string.Empty, "CostCenterId", string.Empty);
                costCenterNode.InnerText = costCenterId.ToString();
                rootNode.AppendChild(costCenterNode);
            }

            // The root element is attached only after its children so the document has exactly one
            // root.
            xml.AppendChild(rootNode);

            return xml.OuterXml;
        }

        /// <summary>
        /// Creates the contracts xml.
        /// </summary>
        /// <param name="contracts">The contracts.</param>
        /// <returns>
        /// The contracts xml.
        /// </returns>
        private string CreateContractsXml(List<string> contracts)
        {
            // Builds the contract name list in the same shape as the cost center XML; setting
            // InnerText escapes characters such as & and < in the names.
            var xml = new XmlDocument();

            var rootNode = xml.CreateElement(string.Empty, "Contracts", string.Empty);

            foreach (var contract in contracts)
            {
                var contractNode = xml.CreateElement(string.Empty, "IdentifyingName", string.Empty);
                contractNode.InnerText = contract;
                rootNode.AppendChild(contractNode);
            }

            xml.AppendChild(rootNode);

            return xml.OuterXml;
        }

        /// <summary>
        /// Builds SubContracts XML from entries that combine a name and a fee annex name joined by
        /// '#'; a null or empty list gives &lt;SubContracts /&gt;.
        /// </summary>
        private string CreateSubContractXml(List<string> subContracts)
        {
            string result = string.Empty;

            if(subContracts == null || subContracts.Count == 0)
                subContracts = new List<string>();

            var xml = new XmlDocument();
            var rootNode = xml.CreateElement(string.Empty, "SubContracts", string.Empty);
             
            foreach (var subContractMerged in subContracts)
            {
                //Contains IdentifyingName and FeeAnnexIdentifyingName
                if (string.IsNullOrEmpty(subContractMerged))
                    continue;

                // Splitting "A#B" gives ["A", "B"] and produces <IdentifyingName
                // FeeAnnexIdentifyingName="B">A</IdentifyingName>. With empty parts removed, "A#"
                // yields one part and "A#B#C" three, so both are skipped by the length check
                // below.
                var subContractsArray = subContractMerged.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

                if (subContractsArray.Length == 2)
                {
                    var subContractsNode = xml.CreateElement(string.Empty, "IdentifyingName", string.Empty);
                    var subContractsAttr = xml.CreateAttribute("FeeAnnexIdentifyingName");
                    subContractsAttr.Value = subContractsArray[1];
                    subContractsNode.Attributes.Append(subContractsAttr);
                    subContractsNode.InnerText = subContractsArray[0];
                    rootNode.AppendChild(subContractsNode);
                }
            }

            xml.AppendChild(rootNode);

            result = xml.OuterXml;

            return result;
        }

       

        /// <summary>
        /// Builds &lt;Cyphers&gt; with one &lt;Cypher&gt; element per string; an empty list gives
        /// &lt;Cyphers /&gt;.
        /// </summary>
        private string CreateCypherXml(List<string> cyphers)
        {
            string result = string.Empty;

            if (cyphers.Count == 0)
                cyphers = new List<string>();

            var xml = new XmlDocument();
            var rootNode = xml.CreateElement(string.Empty, "Cyphers", string.Empty);

            foreach (var cypher in cyphers)
            {
                var cyphersNode = xml.CreateElement(string.Empty, "Cypher", string.Empty);

                cyphersNode.InnerText = cypher;
                rootNode.AppendChild(cyphersNode);
            }

            xml.AppendChild(rootNode);

            result = xml.OuterXml;

            return result;
        }


        /// <summary>
        /// schreibt die Datensätze in eine Teilnehmserklärungs Sendeinformationen.
        /// </summary>
        /// <param name="reader">Der DataReader.</param>
        /// <returns>Die Teilnahmeerklärungs Sendeinformationen.</returns>
        private PatientParticipationSendInfo ExtractPatientParticipationSendInfo(IDataReader reader)
        {
            // Maps one send-record row; PatientParticipationId comes from the PartyId column and
            // PatientRecordEntryId from IDEntry.
            var dataReaderHelper = new DataReaderHelper(reader);
            var patientParticipationSendInfo = new PatientParticipationSendInfo();

            using (var mapper = new DataMappingHelper<PatientParticipationSendInfo>(patientParticipationSendInfo, dataReaderHelper))
            {
                mapper.SetProperty("SendInfoId", "SendInfoID");
                mapper.SetProperty("PatientParticipationId", "PartyId");
                mapper.SetProperty("SendState");
                mapper.SetProperty("SendDate");
                mapper.SetProperty("UserId");
                mapper.SetProperty("CareProviderId");
                mapper.SetProperty("ErrorText");
                mapper.SetProperty("HasFirstSignature", "FirstSignature");
                mapper.SetProperty("HasSecondSignature", "SecondSignature");
                mapper.SetProperty("Name");
                mapper.SetProperty("FirstName");
                mapper.SetProperty("BirthDate");
                mapper.SetProperty("Gender");
                mapper.SetProperty("PatientId");
                mapper.SetProperty("IdentifyingName");
                mapper.SetProperty("Lanr");
                mapper.SetProperty("PatientRecordEntryId", "IDEntry");
                mapper.SetProperty("ContractName");
                mapper.SetProperty("CreationDate", "DateCreated");
                mapper.SetProperty("TECode");
                mapper.SetProperty("TEID");
            }
            // Trennzeichen ersetzen.
            if (!string.IsNullOrEmpty(patientParticipationSendInfo.BirthDate))
            {
                // Only non-empty birthdates are reformatted; null or empty values are kept as
                // read.
                patientParticipationSendInfo.BirthDate = ConvertUtil.FormatDateWithDots(patientParticipationSendInfo.BirthDate);
            }

            return patientParticipationSendInfo;
        }

        /// <summary>
        /// Check ob es schon eine Teilnehmserklärung gibt
        /// </summary>
        /// <param name="patientParticipationIds">Die Ids der PatientParticipations.</param>
        /// <returns>Die Ids der PatientParticipations mit Teilnahmeerklärung.</returns>
        public List<long> CheckExistingTeilnahmeerklaerungOfPatientParticipation(List<long> patientParticipationIds)
        {
            // Returns the subset of the given participation ids for which the procedure reports an
            // existing declaration, read from column 0.
            var result = new List<long>();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_CheckExistingOfTeilnahmeerklaerung");

            // The ids are sent as XML built by CreatePatientParticipationXml; a null list would
            // throw there while iterating.
            wrapper.AddInParameter("@PatientParticipations", DbType.String, this.CreatePatientParticipationXml(patientParticipationIds));
            
            using (wrapper)
            using (var reader = _Context.ExecuteReader(wrapper))
            {
                while (reader.Read())
                {
                    long patientParticipationId = reader.GetInt64(0);
                    result.Add(patientParticipationId);
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the patient participations xml.
        /// </summary>
        /// <param name="patientParticipationIds">Die Ids der PatientParticipations.</param>
        /// <returns>Die PatientParticipationIds als XML</returns>
        private string CreatePatientParticipationXml(List<long> patientParticipationIds)
        {
            // For ids 3 and 4 the result is
            // <PatientParticipations><PatientParticipationId>3</PatientParticipationId><PatientParticipationId>4</PatientParticipationId></PatientParticipations>.
            var xml = new XmlDocument();

            var rootNode = xml.CreateElement(string.Empty, "PatientParticipations", string.Empty);

            foreach (var patientParticipationId in patientParticipationIds)
            {
                var patientParticipationNode = xml.CreateElement(string.Empty, "PatientParticipationId", string.Empty);
                patientParticipationNode.InnerText = patientParticipationId.ToString();
                rootNode.AppendChild(patientParticipationNode);
            }

            xml.AppendChild(rootNode);

            return xml.OuterXml;
        }

        /// <summary>
        /// Prüft, ob ein Patientenakteneintrag bereits gesendet wurde.
        /// </summary>
        public bool CheckPatientRecordEntryWasSent(long patientRecordId)
        {
            // Asks the procedure whether the given record entry was already sent.
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_CheckPatientRecordWasSent");
            wrapper.AddInParameter("@PatientRecordId", DbType.Int64, patientRecordId);

            using (wrapper)
            {
                // The cast needs a boxed bool; a null or DBNull result would throw instead of
                // counting as not sent.
                return (bool)_Context.ExecuteScalar(wrapper);
            }
        }

       

       

        /// <summary>
        /// Stores one Arriba data set; the sent flag is passed separately from the data object and
        /// stored as given.
        /// </summary>
        public void InsertArribaData(ArribaData arribaData, bool sent)
        {
        var wrapper = _Context.GetStoredProcCommandWrapper("HA_InsertArribaData");

            wrapper.AddInParameter("@PatientId", DbType.Int64, arribaData.PatientId);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, arribaData.CostCenterId);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, arribaData.CareProviderId);
            wrapper.AddInParameter("@ArribaData", DbType.String, arribaData.Data);
            wrapper.AddInParameter("@Lanr", DbType.String, arribaData.Lanr);
            wrapper.AddInParameter("@Sent", DbType.Boolean, sent);

            wrapper.AddInParameter("@TransferID", DbType.String, arribaData.TransferId);

            // An unset TransferDate (default DateTime) is replaced by the current local time, so a
            // transfer date is stored on every call.
            if (arribaData.TransferDate == default(DateTime))
            {
                wrapper.AddInParameter("@TransferDate", DbType.DateTime, DateTime.Now);
            }
            else
            {
                wrapper.AddInParameter("@TransferDate", DbType.DateTime, arribaData.TransferDate);
            }
             
                
            using (wrapper)
            {
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Reads the Arriba data of a patient in a cost center, asking only for entries with Sent
        /// set to false.
        /// </summary>
        public ArribaData GetArribaData(long patientId, long costCenterId)
        {
            ArribaData result = null;
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetArribaData");

            wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
            wrapper.AddInParameter("@Sent", DbType.Boolean, false);

            using (wrapper)
            using (var reader = _Context.ExecuteReader(wrapper))
            {
                // Only the first row is mapped; further rows are ignored and null is returned when
                // there is none.
                if (reader.Read())
                {
                    var helper = new DataReaderHelper(reader);
                    result = new ArribaData();

                    using (var mapper = new DataMappingHelper<ArribaData>(result, helper))
                    {
                        mapper.SetProperty("PatientId", "PatientId");
                        mapper.SetProperty("CostCenterId", "CostCenterId");
                        mapper.SetProperty("CareProviderId", "CareProviderId");
                        mapper.SetProperty("Lanr", "Lanr");
                        // The Data property is filled from the ArribaData column, matching the
                        // @ArribaData parameter used on insert.
                        mapper.SetProperty("Data", "ArribaData");
                    }
                }
            }

            return result;
        }

      

        #endregion

        #region controllableAid

        /// <summary>
        /// Checks whether an aid identified by its four numbers is controlled; the result starts as
        /// not controlled with no form.
        /// </summary>
        public ControllableAid IsControllableAid(int groupNumber, int locationNumber, int subGroupNumber, int typeNumber)
        {
            ControllableAid ca = new ControllableAid
            {
                IsControlled = false,
                FormName = null
            };

            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetControllableAid");
            wrapper.AddInParameter("@GroupNumber", DbType.Int32, groupNumber);
            wrapper.AddInParameter("@LocationNumber", DbType.Int32, locationNumber);
            wrapper.AddInParameter("@SubGroupNumber", DbType.Int32, subGroupNumber);
            wrapper.AddInParameter("@TypeNumber", DbType.Int32, typeNumber);

            using (wrapper)
            using (var data = _Context.ExecuteReader(wrapper))
            {
                // Any returned row marks the aid as controlled; only the first row's Form column
                // is read, and a null form keeps FormName null.
                if (data.Read())
                {
                    ca.IsControlled = true;
                    DataReaderHelper helper = new DataReaderHelper(data);
                    ca.FormName = helper.GetString("Form", null);
                }
            }
            return ca;
        }

        #endregion // controllableAid


        /// <summary>
        /// Saves a PTV import history and writes the id returned by the procedure back into the
        /// passed object, which is also returned.
        /// </summary>
        public PatientParticipantResponse PTVHistoryToDB(PatientParticipantResponse v)
        {
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_PTVHistory_SetValues");

            // Parameters are filled before the using block; SetPTVHistoryData can already throw
            // here, for example on invalid PTV XML, outside the try below.
            SetPTVHistoryData(v, wrapper);

            using (wrapper)
            {
                try
                {
                    object value = _Context.ExecuteScalar(wrapper);
                    v.PTVHistoryId = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    // Failures are wrapped in a new Exception carrying the same message, with the
                    // original kept as the inner exception.
                    throw new Exception(ex.Message, ex);
                }
            }
            return v;
        }

        /// <summary>
        /// Loads one PTV history by id. If no row is found the freshly created empty response is
        /// returned, not null.
        /// </summary>
        public PatientParticipantResponse PTVHistoryFromDB(long Id)
        {

            PatientParticipantResponse v = new PatientParticipantResponse();

            var wrapper = _Context.GetStoredProcCommandWrapper("HA_PTVHistory_Get");

            wrapper.AddInParameter("Id", DbType.Int64, Id);

            using (wrapper)
            using (var ptv = _Context.ExecuteReader(wrapper))
            {
                try
                {
                    if (ptv.Read())
                    {
                        // GetPTVHistoryData builds a new object, replacing the empty default.
                        v = GetPTVHistoryData(ptv);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
            return v;
        }
      

        /// <summary>
        /// Lists PTV histories; each filter is only sent when set, so unset filters leave the
        /// choice to the procedure's defaults.
        /// </summary>
        public List<PatientParticipantResponse> PTVHistoryGetList( PatientParticipantRequest r )
        {
            List<PatientParticipantResponse> output = new List<PatientParticipantResponse>();

            var wrapper = _Context.GetStoredProcCommandWrapper("HA_PTVHistories_Get");

           

            if (r.PTVHistoryId > 0)
                wrapper.AddInParameter("Id", DbType.Int64, r.PTVHistoryId);

            if(r.UserId > 0)
                wrapper.AddInParameter("UserId", DbType.Int64, r.UserId);

            if (r.CareProviderId > 0)
                wrapper.AddInParameter("CareProviderId", DbType.Int64, r.CareProviderId);

            if (r.CostCenterId > 0)
                wrapper.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);

            if(!string.IsNullOrEmpty(r.LANR))
                wrapper.AddInParameter("LANR", DbType.String, r.LANR);

            if(!string.IsNullOrEmpty(r.VPID))
                wrapper.AddInParameter("VPID", DbType.String, r.VPID);

            if(!string.IsNullOrEmpty(r.Contract))
                wrapper.AddInParameter("IdentifyingName", DbType.String, r.Contract);

            // Quarter and year are packed into one number as Quarter * 10000 + Year, and only when
            // both are positive. Quarter 3 with year 1234 becomes 31234.
            if( r.Quarter > 0 && r.Year > 0)
                wrapper.AddInParameter("QuarterIndex", DbType.Int32, r.Quarter * 10000 + r.Year);

            // SpecialCases is sent on every call, unlike the optional filters above.
            wrapper.AddInParameter("SpecialCases", DbType.Boolean, r.SpecialCases);

            using (wrapper)
            {
                try
                {
                    using (var data = _Context.ExecuteReader(wrapper))
                    {
                        // Calls the private overload with the reader, which maps every row.
                        output = PTVHistoryGetList(data);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
            return output;
        }


        /// <summary>
        /// Maps the current row of a PTV history reader; the caller must have advanced the reader
        /// with Read.
        /// </summary>
        private PatientParticipantResponse GetPTVHistoryData(IDataReader data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            DataReaderHelper helper = new DataReaderHelper(data);

            var result = new PatientParticipantResponse();
            result.CareProviderId = helper.GetInt64Safe("CareProviderId", 0);
            result.CostCenterId = helper.GetInt64Safe("CostCenterId", 0);
            result.Contract = helper.GetStringSafe("IdentifyingName", 0);
            result.LANR = helper.GetStringSafe("LANR", 0);
            result.VPID = helper.GetStringSafe("VPID", 0);
            // Unpacks the number built as Quarter * 10000 + Year: 31234 / 10000 = 3 and 31234 %
            // 10000 = 1234. This only round-trips while the year stays below 10000.
            result.Quarter = helper.GetInt32Safe("QuarterIndex", 0) / 10000;
            result.Year = helper.GetInt32Safe("QuarterIndex", 0) % 10000;
            result.PTVHistoryId = helper.GetInt64Safe("Id", 0);
            result.ImportDate = helper.GetDateTimeSafe("Created", 0);
            result.UserId = helper.GetInt64Safe("UserId", 0);

            byte[] param = null;
            if (helper.ColumnExists("TestRunReport") && !helper.IsDBNull("TestRunReport", 0))
            {
                // Calling GetBytes with a null buffer returns the field's length; an array of that
                // size is then filled by the second call.
                var byteLength = helper.GetBytes("TestRunReport", 0, null, 0, 0);
                param = new byte[byteLength];
                if (byteLength > 0)
                    helper.GetBytes("TestRunReport", 0, param, 0, ((int)byteLength));
                result.TestRunReport = param;
            }

            
            // The buffer variable is reused for the second binary column; each column gets its own
            // array.
            param = null;
            // A missing or null ImportProtocol column leaves the property as created; it is not
            // set to an empty array.
            if (helper.ColumnExists("ImportProtocol") && !helper.IsDBNull("ImportProtocol", 0))
            {
                var byteLength = helper.GetBytes("ImportProtocol", 0, null, 0, 0);
                param = new byte[byteLength];
                if (byteLength > 0)
                    helper.GetBytes("ImportProtocol", 0, param, 0, ((int)byteLength));
                result.ImportProtocol = param;
            }

            // PTV is read back as a string, although it was written as XML.
            result.PTV = helper.GetStringSafe("PTV", 0);
            result.SpecialCases = helper.GetStringSafe("SpecialCases", 0);
            result.FullImport = helper.GetBooleanSafe("FullImport", 0);

            return result;
        }

        /// <summary>
        /// Fills the save parameters for a PTV history; Id is only sent for an existing record (id
        /// &gt; 0).
        /// </summary>
        private void SetPTVHistoryData(PatientParticipantResponse v, DBCommandWrapper wrapper)
        {
           
            if (v.PTVHistoryId > 0)
                wrapper.AddInParameter("Id", DbType.Int64, v.PTVHistoryId);

            wrapper.AddInParameter("CostCenterId", DbType.Int64, v.CostCenterId);
            wrapper.AddInParameter("CareProviderId", DbType.Int64, v.CareProviderId);
            wrapper.AddInParameter("IdentifyingName", DbType.String, v.Contract);
            wrapper.AddInParameter("VPID", DbType.String, v.VPID);
            wrapper.AddInParameter("LANR", DbType.String, v.LANR);
            // Uses the same Quarter * 10000 + Year packing that GetPTVHistoryData unpacks.
            wrapper.AddInParameter("QuarterIndex", DbType.Int32, v.Quarter * 10000 + v.Year);
            wrapper.AddInParameter("TestRunReport", DbType.Binary, v.TestRunReport);
            wrapper.AddInParameter("ImportProtocol", DbType.Binary, v.ImportProtocol);
            wrapper.AddInParameter("UserId", DbType.Int64, v.UserId);

            // A non-empty PTV string must be well-formed XML: LoadXml throws XmlException
            // otherwise. Only the document element's outer XML is sent, so an XML declaration in
            // the input is dropped.
            if (!string.IsNullOrEmpty(v.PTV))
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(v.PTV);
                if (xmlDoc.DocumentElement != null)
                    wrapper.AddInParameter("PTV", DbType.Xml, xmlDoc.DocumentElement.OuterXml);
                else
                    wrapper.AddInParameter("PTV", DbType.Xml, DBNull.Value);
            }
            else
                wrapper.AddInParameter("PTV", DbType.Xml, DBNull.Value);


            wrapper.AddInParameter("SpecialCases", DbType.String, v.SpecialCases);
            wrapper.AddInParameter("FullImport", DbType.Boolean, v.FullImport);
        }

        /// <summary>
        /// Reads every remaining row of the reader and maps each through GetPTVHistoryData.
        /// </summary>
        private List<PatientParticipantResponse> PTVHistoryGetList(IDataReader data)
        {
            List<PatientParticipantResponse> output = new List<PatientParticipantResponse>();

            while (data.Read())
            {
                output.Add(GetPTVHistoryData(data));
            }
            return output;
        }

        /// <summary>
        /// The procedure returns one row per main and child diagnosis pair; these are grouped into
        /// one entry per main code, each holding its children.
        /// </summary>
        public CodingAssistanceDiagnosis[] GetCodingAssistanceDiagnosis(string region, string baseDiagnosisCode)
        {
            List<CodingAssistanceDiagnosis> result = new List<CodingAssistanceDiagnosis> ();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetCodingAssistanceDiagnosis");
            wrapper.AddInParameter("Region", DbType.String, region);
            wrapper.AddInParameter("BaseDiagnosisCode", DbType.String, baseDiagnosisCode);

            using(wrapper)
            using (var codes = _Context.ExecuteReader(wrapper))
            {
                while (codes.Read())
                {
                    // Each row gives a candidate entry with exactly one child built from the child
                    // columns.
                    var helper = new DataReaderHelper(codes);
                    var temp = new CodingAssistanceDiagnosis()
                    {
                        MainDiagnosisCode = helper.GetString("MainDiagnosisCode"),
                        MainDiagnosisName = helper.GetString("MainDiagnosisName"),
                        ChildDiagnosis = new List<CodingAssistanceDiagnosis>()
                    };
                    temp.ChildDiagnosis.Add(new CodingAssistanceDiagnosis()
                    {
                        MainDiagnosisCode = helper.GetString("ChildDiagnosisCode"),
                        MainDiagnosisName = helper.GetString("ChildDiagnosisName")
                    });

                    // Rows are merged by main code. For rows (A,a1), (A,a2), (B,b1) the result is
                    // A with children [a1, a2] and B with [b1], in order of first appearance.
                    // Exists and Find each scan the list linearly.
                    if (result.Exists(x => x.MainDiagnosisCode == temp.MainDiagnosisCode))
                    {
                        var diagnosis = result.Find(x => x.MainDiagnosisCode == temp.MainDiagnosisCode);
                        diagnosis.ChildDiagnosis.AddRange(temp.ChildDiagnosis);
                    }
                    else
                    {
                        result.Add(temp);
                    }
                }
            }

            // Returned as an array; it is empty when no rows match.
            return result.ToArray();
        }

        /// <summary>
        /// Reads a diagnosis condition from the first result set and its chronic diagnoses from the
        /// second; returns null when the first set has no row.
        /// </summary>
        public CodingAssistanceUrgentDiagnosis GetCodingAssistanceUrgentDiagnosis(string region, string diagnosis)
        {
            CodingAssistanceUrgentDiagnosis result = null;
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_CheckConditionAfterDiagnosisZ");
            wrapper.AddInParameter("Region", DbType.String, region);
            wrapper.AddInParameter("Diagnosis", DbType.String, diagnosis);

            using (wrapper)
            using (var codes = _Context.ExecuteReader(wrapper))
            {
                // Only the first row of the first result set is used.
                if (codes.Read())
                {
                    var helper = new DataReaderHelper(codes);
                    var urgentDiagnosis = new CodingAssistanceUrgentDiagnosis()
                    {
                        ID  = helper.GetInt64("ConditionAfterDiagnosisZId"),
                        DiagnosisCode = helper.GetString("DiagnosisCode", string.Empty),
                        Position4 = helper.GetString("Position4", string.Empty),
                        Position5 = helper.GetString("Position5", string.Empty)
                    };

                    result = urgentDiagnosis;
                }

                // The second result set is only read when the first produced a result, so chronic
                // rows are never collected without a parent.
                if (result != null && codes.NextResult())
                {
                    while (codes.Read())
                    {
                        var helper = new DataReaderHelper(codes);
                        var chronicDiagnosis = new CodingAssistanceChronicDiagnosis()
                        {
                            ID = helper.GetInt64("ConditionAfterDiagnosisZ_ChronicId"),
                            UDID = helper.GetInt64("ConditionAfterDiagnosisZId"),
                            DiagnosisCode = helper.GetString("DiagnosisCode", string.Empty),
                            Position4 = helper.GetString("Position4", string.Empty),
                            Position5 = helper.GetString("Position5", string.Empty)
                        };
                        // Each chronic row is added to the parent's ChronicDiagnoses list; UDID
                        // holds the parent's id as read from the row.
                        result.ChronicDiagnoses.Add(chronicDiagnosis);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// Returns false unless the procedure returns a non-null value, which must be a boxed bool
        /// for the cast below.
        /// </summary>
        public bool CheckSuspectedDiagnosis(long patientId, string diagnosisCode, DateTime date)
        {
            bool output = false;

            var wrapper = _Context.GetStoredProcCommandWrapper("HA_CheckSuspectedDiagnosis");
            wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("DiagnosisCode", DbType.String, diagnosisCode);
            wrapper.AddInParameter("Date", DbType.DateTime, date);

            using (wrapper)
            {
                var result = _Context.ExecuteScalar(wrapper);

                if (result != null && result != DBNull.Value)
                {
                    output = (bool)result;
                }
            }

            return output;
        }


        /// <summary>
        /// Looks up whether a patient has the aut-idem flag for a PCN in a contract; false when no
        /// row is returned.
        /// </summary>
        public bool GetPatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            Guard.ArgumentNotNull(identifyingName, "identifyingName");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(pcn, "pcn");

            bool result = false;
            var wrapper = _Context.GetStoredProcCommandWrapper("MP_GetPatientPcnAutIdem");
            wrapper.AddInParameter("IdentifyingName", DbType.String, identifyingName);
            wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("PCN", DbType.String, pcn);

            using (wrapper)
            using (var data = _Context.ExecuteReader(wrapper))
            {
                var helper = new DataReaderHelper(data);
                if (data.Read())
                {
                    // Only the "has" column of the first row is read.
                    result = helper.GetBoolean("has", 0);
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts the flag row that GetPatientPcnAutIdem looks up, using the same three key
        /// values.
        /// </summary>
        public void InsertPatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            Guard.ArgumentNotNull(identifyingName, "identifyingName");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(pcn, "pcn");

            var wrapper = _Context.GetStoredProcCommandWrapper("MP_InsertPatientPcnAutIdem");
            wrapper.AddInParameter("IdentifyingName", DbType.String, identifyingName);
            wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("PCN", DbType.String, pcn);

            using (wrapper)
            {
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Removes the flag row identified by the same three key values used to insert it.
        /// </summary>
        public void RemovePatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            Guard.ArgumentNotNull(identifyingName, "identifyingName");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(pcn, "pcn");

            var wrapper = _Context.GetStoredProcCommandWrapper("MP_RemovePatientPcnAutIdem");
            wrapper.AddInParameter("IdentifyingName", DbType.String, identifyingName);
            wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("PCN", DbType.String, pcn);

            using (wrapper)
            {
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Lists high-prescription dosage entries for a patient; CostCenterId, PCN, ATC and Date
        /// are sent as given.
        /// </summary>
        public List<PcnAtcForHighPrescriptionDosage> GetPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionRequest r)
        {
            Guard.ArgumentNotNull(r.IdentifyingName, "identifyingName");
            Guard.ArgumentNotNull(r.PatientId, "patientId");

            List<PcnAtcForHighPrescriptionDosage> result = new List<PcnAtcForHighPrescriptionDosage>();
            var wrapper = _Context.GetStoredProcCommandWrapper("MP_GetPatientHighPrescriptionForPcnAtc");
            wrapper.AddInParameter("CostCenterId", DbType.Int64, r.CostCenterId);
            wrapper.AddInParameter("IdentifyingName", DbType.String, r.IdentifyingName);
            wrapper.AddInParameter("PatientId", DbType.Int64, r.PatientId);
            wrapper.AddInParameter("PCN", DbType.String, r.PCN);
            wrapper.AddInParameter("ATC", DbType.String, r.ATC);
            wrapper.AddInParameter("Date", DbType.DateTime, r.Date);


            using (wrapper)
            using (var data = _Context.ExecuteReader(wrapper))
            {
                var helper = new DataReaderHelper(data);
                while (data.Read())
                {
                    var row = new PcnAtcForHighPrescriptionDosage();
                    row.ATC = helper.GetStringSafe("ATC", 0);
                    row.CostCenterId = helper.GetInt64("CostCenterId");
                    // The Date property comes from the ReachFor column, the same column
                    // InsertPatientPcnAtcForHighPrescription writes it to.
                    row.Date = helper.GetDateTimeSafe("ReachFor", 0);
                    row.Dosage = helper.GetInt64("Dosage");
                    row.IdentifyingName = helper.GetStringSafe("IdentifyingName", 0);
                    // The stored integer is cast to the interval enum without a range check, so an
                    // unknown number becomes an undefined enum value.
                    row.Interval = (PcnAtcForHighPrescriptionInterval)helper.GetInt32("Interval");
                    row.Name = helper.GetStringSafe("Name", 0);
                    row.PatientId = helper.GetInt64Safe("PatientId", 0);
                    row.PCN = helper.GetStringSafe("Pcn", 0);

                    result.Add(row);
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts one dosage entry; every field is sent, with Interval written as its integer
        /// value.
        /// </summary>
        public void InsertPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionDosage entry)
        {
            Guard.ArgumentNotNull(entry, "data missing");

            var wrapper = _Context.GetStoredProcCommandWrapper("MP_InsertPatientHighPrescriptionForPcnAtc");
            wrapper.AddInParameter("ATC", DbType.String, entry.ATC);
            wrapper.AddInParameter("CostCenterId", DbType.Int64, entry.CostCenterId);
            wrapper.AddInParameter("ReachFor", DbType.DateTime, entry.Date);
            wrapper.AddInParameter("Dosage", DbType.Int64, entry.Dosage);
            wrapper.AddInParameter("IdentifyingName", DbType.String, entry.IdentifyingName);
            wrapper.AddInParameter("Interval", DbType.Int32, (int)entry.Interval);
            wrapper.AddInParameter("Name", DbType.String, entry.Name);
            wrapper.AddInParameter("PatientId", DbType.Int64, entry.PatientId);
            wrapper.AddInParameter("PCN", DbType.String, entry.PCN);


            using (wrapper)
            {
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Removes entries matching cost center, contract, patient and PCN; ATC is not part of this
        /// key.
        /// </summary>
        public void RemovePatientPcnAtcForHighPrescription(long costCenterId, string identifyingName, long patientId, string pcn)
        {
            Guard.ArgumentNotNull(identifyingName, "identifyingName");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(pcn, "pcn");

            var wrapper = _Context.GetStoredProcCommandWrapper("MP_RemovePatientHighPrescriptionForPcnAtc");
            wrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
            wrapper.AddInParameter("IdentifyingName", DbType.String, identifyingName);
            wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("PCN", DbType.String, pcn);

            using (wrapper)
            {
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Returns the days of illness from the first row, or 0 when there is no row; the int
        /// column is widened to long.
        /// </summary>
        public long GetPatientIllnessTime(long patientId, DateTime startAt)
        {
            long result = 0;
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatientIllnessTime");
            wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
            wrapper.AddInParameter("StartAt", DbType.DateTime, startAt);
            using (wrapper)
            using (var data = _Context.ExecuteReader(wrapper))
            {
                var helper = new DataReaderHelper(data);
                if (data.Read())
                    result = helper.GetInt32Safe("DaysOfIllness", 0);
            }
            return result;
        }

        /// <summary>
        /// Check for patienbt ptv.
        /// </summary>
        /// <param name="memberShipId">membership id of patient.</param>
        /// <returns>PatientIDs.</returns>
        public List<long> CheckForPatientPTV(long costCenterId, string memberShipId)
        {

            // Returns the patient ids the procedure finds for a membership id in a cost center,
            // with 0 for a null id value.
            var patientIds = new List<long>();
            var wrapper = _Context.GetStoredProcCommandWrapper("HA_CheckForPatientPTV");

            wrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
            wrapper.AddInParameter("MemberShipId", DbType.String, memberShipId);
            using (wrapper)
            using (var patientIdCollection = _Context.ExecuteReader(wrapper))
            {
                var patientIdsCollectionReader = new DataReaderHelper(patientIdCollection);
                while (patientIdCollection.Read())
                {
                    patientIds.Add(patientIdsCollectionReader.GetInt64Safe("PatientID", 0));
                }
            }

            return patientIds;
        }


        /// <summary>
        /// Lists patients taking part in a contract in a cost center for the given date, with the
        /// care provider and LANR of each row.
        /// </summary>
        public List<PatientWithContractParticipation> GetAllPatientWithParticipations(long costCenterId, string identifyingName, DateTime date)
        {
           List<PatientWithContractParticipation> output = new List<PatientWithContractParticipation>();

           var wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatientsWithContractParticipation");
           wrapper.AddInParameter("CostCenterId", DbType.Int64, costCenterId);
           wrapper.AddInParameter("IdentifyingName", DbType.String, identifyingName);
           wrapper.AddInParameter("Date", DbType.DateTime, date);
            using (wrapper)
            using (var data = _Context.ExecuteReader(wrapper))
            {
                var helper = new DataReaderHelper(data);

                while (data.Read())
                {
                    var pwc = new PatientWithContractParticipation();
                    // Null columns fall back to 0 for ids and the given default for LANR.
                    pwc.PatientId = helper.GetInt64Safe("PatientID", 0);
                    pwc.CareProviderId = helper.GetInt64Safe("CareProviderID", 0);
                    pwc.LANr = helper.GetStringSafe("LANR", 0);
                    output.Add(pwc); 
                }
            }
            return output;
        }
    }
}
