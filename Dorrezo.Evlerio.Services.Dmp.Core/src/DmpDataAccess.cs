/*
 * Reads and writes DMP documentation, contracts, export records and data-acceptance-point
 * (Datenannahmestelle) records by calling named stored procedures through the DbContext held in
 * _Context. Almost every method follows one pattern: get a command wrapper for a procedure, add
 * typed parameters, execute it, and map each row with DataMappingHelper or by column ordinal.
 * Documentation reads pick an extractor from the row's IdentifyingName. That extractor first maps
 * the administrative columns of the current row and then runs a second, type-specific procedure
 * keyed by DmpDocumentationId. Writes follow the same order: the administrative insert or update
 * runs first, and a type-specific call follows.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dmp;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Legacy.Contract.KT;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Security;
using System.Text;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    /// <summary>
    /// Provides dmp documentation data access. 
    /// </summary>
    public class DmpDataAccess
    {
        /// <summary>
        /// Database context that every method uses to build stored-procedure command wrappers and
        /// to execute them. It is assigned once in the constructor, which rejects null, so no other
        /// member checks it before use.
        /// </summary>
        private DbContext _Context;

        /// <summary>
        /// Creates a new instance of the dmp module participation data access .
        /// </summary>
        public DmpDataAccess(DbContext context)
        {
            // Rejecting a null context here is what lets every later method call _Context
            // directly. Failing early turns a missing dependency into an ArgumentNullException at
            // construction instead of a NullReferenceException on the first query.
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            _Context = context;
        }

        /// <summary>
        /// Get all dmp type contracts from the database
        /// </summary>
        /// <returns>a list of all dmp contracts</returns>
        public List<DmpContract> GetDmpContracts()
        {
            // Delegates with DateTime.Today, the current local date with a zero time part. The
            // parameterless call therefore always asks for the contracts of the current day.
            return GetDmpContracts(DateTime.Today);
        }

        /// <summary>
        /// Get all dmp type contracts from the database
        /// </summary>
        /// <returns>a list of all dmp contracts</returns>
        public List<DmpContract> GetDmpContracts(DateTime participationDate)
        {
            // The two boolean parameters below are fixed for this method:
            // @IsIntegratedCareContract is false and @IsDmpContract is true. Only the
            // participation date varies between calls, so the procedure's own date logic decides
            // which contracts count for that day.
            const string proc = "HA_GetActiveContractList";

            List<DmpContract> result = new List<DmpContract>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@IsIntegratedCareContract", DbType.Boolean, false);
                wrapper.AddInParameter("@IsDmpContract", DbType.Boolean, true);
                wrapper.AddInParameter("@ParticipationDate", DbType.DateTime, participationDate);

                // Each row is turned into one DmpContract by ExtractDmpContractData, in the order
                // the procedure returns them. An empty result yields an empty list, never null, so
                // callers can iterate without a null check.
                using (IDataReader contract = _Context.ExecuteReader(wrapper))
                {
                    while (contract.Read())
                    {
                        DmpContract dto = ExtractDmpContractData(contract);
                        result.Add(dto);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a dmp contract by its identifying contract name.
        /// </summary>
        /// <param name="identifyingContractName">Identifying name of the contract.</param>
        /// <param name="revisionDate">The revision date of the contract.</param>
        /// <returns>The dmp contract.</returns>
        public DmpContract GetDmpContract(string identifyingContractName, DateTime revisionDate)
        {
            // Starts with an empty contract, so a name and revision date with no matching row
            // yield a default DmpContract rather than null. Callers must therefore inspect its
            // fields to tell "not found" from a real contract.
            DmpContract dmpContract = new DmpContract();

            const string proc = "HA_GetContractByIdentifyingName";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@IdentifyingName", DbType.String, identifyingContractName);
                wrapper.AddInParameter("@IsIntegratedCareContract", DbType.Boolean, false);
                wrapper.AddInParameter("@IsDmpContract", DbType.Boolean, true);
                wrapper.AddInParameter("@RevisionDate", DbType.DateTime, revisionDate);

                using (IDataReader contract = _Context.ExecuteReader(wrapper))
                {
                    // Only the first row is mapped. If the procedure returns several rows for the
                    // same identifying name and revision date, the rest are ignored.
                    if (contract.Read())
                    {
                        dmpContract = ExtractDmpContractData(contract);
                    }
                }
            }
            return dmpContract;
        }

        /// <summary>
        /// Extract of the DmpContract data.
        /// </summary>
        /// <param name="contract">The data reader containing the contract.</param>
        /// <returns>The DmpContract</returns>
        private DmpContract ExtractDmpContractData(IDataReader contract)
        {
            DmpContract dmpContract = new DmpContract();

            // A mapping failure is caught below, and the contract is returned with whatever
            // properties were set before the failure. The method therefore always returns a
            // non-null object.
            try
            {
                // Maps the current row onto the new contract. Each property reads the column of
                // the same name, except Name, which reads ContractName. The caller must already
                // have positioned the reader on a row with Read, because no Read happens here.
                using (DataMappingHelper<DmpContract> helper = new DataMappingHelper<DmpContract>(dmpContract, new DataReaderHelper(contract)))
                {
                    helper.SetProperty(i => i.ContractId);
                    helper.SetProperty(i => i.ContractOfferEnd);
                    helper.SetProperty(i => i.ContractOfferStart);
                    helper.SetProperty(i => i.CreationDate);
                    helper.SetProperty(i => i.Description);
                    helper.SetProperty(i => i.IdentifyingName);
                    helper.SetProperty(i => i.LastUpdate);
                    helper.SetProperty(i => i.Name, "ContractName");
                    helper.SetProperty(i => i.Version);
                    helper.SetProperty(i => i.CertificationNumber);
                    helper.SetProperty(i => i.KbvIdentifier);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }
            return dmpContract;
        }

        /// <summary>
        /// Retrieves the current sequence number of the dmp documentation for the specified factors.
        /// </summary>
        /// <param name="dmpDocumentationId">The dmp documentation id.</param>
        /// <param name="originator">The originator.</param>
        /// <param name="exportDate">The export date.</param>
        /// <returns>The current sequence number.</returns>
        public int GetCurrentDmpSequenceNumber(long dmpDocumentationId, string originator, DateTime exportDate)
        {
            // Sends the documentation id, the originator and the export day. The procedure returns
            // a single scalar that this method unboxes to an int.
            const string proc = "HA_GetCurrentDMPSequenceNumber";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentationId);
                wrapper.AddInParameter("@Originator", DbType.String, originator);
                // Only the date part of the export date is sent, so two exports on the same day at
                // different times ask for the same sequence number.
                wrapper.AddInParameter("@ExportDate", DbType.DateTime, exportDate.Date);
                object result = _Context.ExecuteScalar(wrapper);
                // The scalar must come back as a boxed Int32. A null result makes this unboxing
                // throw NullReferenceException, and a DBNull or other numeric type makes it throw
                // InvalidCastException.
                return (int)result;
            }
        }

        /// <summary>
        /// Retrieves a list of already performed dmp documentations for the specified patientId.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <returns>The list of performed documentations (max. one of each dmp).</returns>
        public DmpDocumentation[] GetDmpDocumentationsByPatientId(long patientId)
        {
            DmpDocumentation[] documentations = null;

            const string proc = "HA_GetDmpDocumentationByPatientId";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                // Row reading and type dispatch are delegated to GetDmpDocumentations while the
                // wrapper is still undisposed. Each recognised row there triggers one further
                // type-specific query. The array that comes back is never null, though it may be
                // empty.
                documentations = GetDmpDocumentations(wrapper);
            }

            return documentations;
        }

        /// <summary>
        /// Retrieves a flag if the FirstDocumentation for the Dmp with given KbvIdentifikation
        /// is already present.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <returns>Flag if the FirstDocumentation for the Dmp with given KbvIdentifikation is already present</returns>
        public FirstDocumentationPresent IsFirstDocumentationPresent(long patientId, DmpKbvIdentifier identifier)
        {
            FirstDocumentationPresent firstDocumentationPresent = null;

            const string proc = "HA_IsFirstDocumentationPresent";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("@KbvIdentifierDmp", DbType.Int32, identifier);
                // The scalar must be a boxed bool. A null or DBNull result makes this cast throw,
                // so the procedure has to answer with an explicit true or false.
                bool isPresent = (bool) _Context.ExecuteScalar(wrapper);

                // The identifier that was asked for is carried into the result together with the
                // flag, so a caller that checks several programmes can tell which answer belongs
                // to which.
                firstDocumentationPresent = new FirstDocumentationPresent(identifier, isPresent);
            }

            return firstDocumentationPresent;
        }

        /// <summary>
        /// Retrieves a list of already performed dmp fallnummer's for the specified patientId.	
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="costCenterId">The participating cost center id</param>
        /// <returns>The list of performed documentations (max. one of each dmp).</returns>
        public string[] GetDmpFallnummerByPatientId(long patientId, long costCenterId)
        {
            List<string> result = new List<string>();

            const string proc = "HA_GetPatientDmpFallnummer";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);

                // Each row contributes its DmpFallnummer column as text, in the order the
                // procedure returns the rows. Duplicates are kept. A DBNull value becomes an empty
                // string through DBNull.ToString.
                using (IDataReader fallnummer = _Context.ExecuteReader(wrapper))
                {
                    while (fallnummer.Read())
                    {
                        string dmpFallnummer = fallnummer["DmpFallnummer"].ToString();
                        if (dmpFallnummer != null)
                            result.Add(dmpFallnummer);
                    }
                }
            }

            // The list is copied to an array. With no rows the caller gets an empty array.
            return result.ToArray();
        }


        /// <summary>
        /// Gets the Dmp Fallnummers exported for the patient.
        /// Note: only the exports from the current cost center are relevant here.
        /// </summary>
        /// <param name="costCenterId">The cost center identifier.</param>
        /// <param name="patientId">The patient identifier.</param>
        /// <returns>An array of exported dmp fallnummers.</returns>
        public DmpExportedCaseNumberIndication[] GetExportedDmpFallnummerForPatient(long costCenterId, long patientId)
        {
            // Keyed by KbvIdentifierDmp. SortedList keeps its keys ascending, so the final array
            // is ordered by identifier whatever order the rows arrive in.
            SortedList<int, DmpExportedCaseNumberIndication> exportIndication = new SortedList<int, DmpExportedCaseNumberIndication>();

            const string proc = "HA_GetExportedDmpCaseNumbers";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);

                using (IDataReader fallnummer = _Context.ExecuteReader(wrapper))
                {
                    while (fallnummer.Read())
                    {
                        // Rows whose first column, read by ordinal 0, is DBNull are skipped
                        // entirely. Which column that is depends on the order of the procedure's
                        // result columns.
                        if (!fallnummer.IsDBNull(0))
                        {
                            int kbvIdentiferDmp = (int)fallnummer["KbvIdentifierDmp"];
                            DmpExportedCaseNumberIndication indication = null;
                            // Groups case numbers under one indication per identifier. The first
                            // row for an identifier creates and stores the indication, and later
                            // rows append to it. For rows (5, "A"), (3, "B"), (5, "C") the result
                            // is identifier 3 with {"B"}, followed by 5 with {"A", "C"}.
                            if (exportIndication.ContainsKey(kbvIdentiferDmp))
                            {
                                indication = exportIndication[kbvIdentiferDmp];
                            }
                            else
                            {
                                indication = new DmpExportedCaseNumberIndication(kbvIdentiferDmp);
                                exportIndication.Add(kbvIdentiferDmp, indication);
                            }

                            string dmpFallnummer = fallnummer["DmpFallnummer"].ToString();
                            if (dmpFallnummer != null)
                                indication.DmpCaseNumbers.Add(dmpFallnummer);
                        }
                    }
                }
            }

            // Copies the values in key order into a fixed-size array. No qualifying row gives an
            // empty array.
            DmpExportedCaseNumberIndication[] result = new DmpExportedCaseNumberIndication[exportIndication.Count];
            exportIndication.Values.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// Deletes the dmp documentation.
        /// </summary>
        /// <param name="dmpDocumentationID">The dmp documentation ID.</param>
        public void DeleteDmpDocumentation(long dmpDocumentationID)
        {
            const string proc = "HA_DeleteDmpDocumentation";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentationID);
                // The deletion timestamp is the local clock of the machine running this code at
                // call time. It is not a value supplied by the caller.
                wrapper.AddInParameter("@DeletedDate", DbType.DateTime, DateTime.Now);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp documentation export status.
        /// </summary>
        /// <param name="dmpDocumentationID">The dmp documentation ID.</param>
        /// <param name="status">The dmp documentation status.</param>
        public void UpdateDmpDocumentationStatus(long dmpDocumentationID, DmpDocumentStatus status)
        {
            const string proc = "HA_UpdateDmpDocumentationStatus";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentationID);
                // The status enum is handed to the parameter as-is with DbType.Int32. The update
                // writes only the status; other fields stay untouched by this procedure.
                wrapper.AddInParameter("@Status", DbType.Int32, status);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp documentation version.
        /// </summary>
        /// <param name="dmpDocumentationID">The dmp documentation ID.</param>
        /// <param name="version">The dmp documentation version.</param>
        public void UpdateDmpDocumentationVersion(long dmpDocumentationID, int version)
        {
            const string proc = "HA_UpdateDmpDocumentationVersion";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentationID);
                // Only the document version is changed by this call, identified by the
                // documentation id.
                wrapper.AddInParameter("@DocumentVersion", DbType.Int32, version);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Inserts the performed dmp documentation export into the database.
        /// </summary>
        /// <param name="dmpDocumentationExport">The dmp documentation export.</param>
        public void InsertDmpDocumentationExport(DmpDocumentationExport dmpDocumentationExport)
        {
            const string proc = "HA_InsertDmpDocumentationExport";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // Each parameter is copied from the export object unchanged. No value is defaulted
                // or validated here, so whatever the caller put into the export object is what the
                // procedure stores.
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentationExport.DmpDocumentationId);
                wrapper.AddInParameter("@OrganizationIK", DbType.String, dmpDocumentationExport.OrganizationIK);
                wrapper.AddInParameter("@Originator", DbType.String, dmpDocumentationExport.Originator);
                wrapper.AddInParameter("@KV", DbType.Int32, dmpDocumentationExport.KV);
                wrapper.AddInParameter("@KbvIdentifierDmp", DbType.Int32, dmpDocumentationExport.KbvIdentifierDmp);
                wrapper.AddInParameter("@KTGruppe", DbType.Int32, dmpDocumentationExport.KTGruppe);
                wrapper.AddInParameter("@ExportedDate", DbType.DateTime, dmpDocumentationExport.ExportedDate);
                wrapper.AddInParameter("@UserId", DbType.Int64, dmpDocumentationExport.UserId);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills a dmp documentation result list from the database by the provided command wrapper
        /// </summary>
        /// <param name="wrapper">Part of the documentation request.</param>
        /// <returns>The documentations.</returns>
        private DmpDocumentation[] GetDmpDocumentations(DBCommandWrapper wrapper)
        {
            // The caller owns the wrapper and disposes it after this returns. This method only
            // executes it and reads every row of the first result set.
            List<DmpDocumentation> returnDocumentation = new List<DmpDocumentation>();

            using (IDataReader documentations = _Context.ExecuteReader(wrapper))
            {
                while (documentations.Read())
                {
                    DmpDocumentation dmpDocumentation = null;

                    // The identifying name of each row selects the concrete documentation type.
                    // DMP_DIA1 and DMP_DIA2 share the diabetes extractor, and HKSD and HKSND share
                    // the HKS extractor. Any other name leaves dmpDocumentation null, so that row
                    // is dropped from the result.
                    switch (documentations["IdentifyingName"].ToString())
                    {
                        case "DMP_DIA1":
                        case "DMP_DIA2":
                            // Each extractor maps the administrative columns from this row. It
                            // then runs its own stored procedure for the type-specific fields
                            // while this outer reader is still open on the current row.
                            dmpDocumentation = ExtractDmpDocumentationDiabetes(documentations);
                            break;
                        case "DMP_KHK":
                            dmpDocumentation = ExtractDmpDocumentationKHK(documentations);
                            break;
                        case "DMP_OST":
                            dmpDocumentation = ExtractDmpDocumentationOst(documentations);
                            break;
                        case "DMP_ASTHMA":
                            dmpDocumentation = ExtractDmpDocumentationAsthma(documentations);
                            break;
                        case "DMP_COPD":
                            dmpDocumentation = ExtractDmpDocumentationCopd(documentations);
                            break;
                        case "DMP_BRK":
                            dmpDocumentation = ExtractDmpDocumentationBrustkrebs(documentations);
                            break;
                        case "HKSD": // produkt.exe does not delete the contract names after cancel therefore both need to be checked
                        case "HKSND":
                            dmpDocumentation = ExtractHksDocumentation(documentations);
                            break;

                    }
                    if (dmpDocumentation != null)
                        returnDocumentation.Add(dmpDocumentation);
                }
            }

            // The array keeps the row order of the procedure, minus the rows whose name matched no
            // case.
            return returnDocumentation.ToArray();
        }

        /// <summary>
        /// Checks <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> for a given 
        /// identifyingname, progressiontype and a given patient(all as param String,
        /// DmpDocumentationProgressionType, Long) as to confirm existence or not of the
        /// <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/>
        /// </summary>
        /// <param name="identifyingName"></param>
        /// <param name="progressionType"></param>
        /// <returns>bool whether the needed data exists or not</returns>
        /// <exception cref="ArgumentNullException">identifyingName is null</exception>
        /// <exception cref="InvalidOperationException">progressionType is unset.</exception>
        public bool DmpDocumentationExists(
            string identifyingName,
            DmpDocumentationProgressionType progressionType,
            long patientId,
            bool exportedOnly,
            out int documentationCount)
        {
            Guard.ArgumentNotNull(identifyingName, "identifyingName");

            if (progressionType == DmpDocumentationProgressionType.None)
            {
                throw new System.InvalidOperationException("ProgressionType must be set.");
            }

            // Loads all documentations of the patient for this programme name through the shared
            // dispatch. Only rows with a recognised identifying name become items to count.
            DmpDocumentation[] documentations = GetDmpDocumentationsByPatientAndName(patientId, identifyingName);

            // The out parameter is reset before counting, so its value never carries over from an
            // earlier call made with the same variable.
            documentationCount = 0;

            // Counting rules: First counts items whose IsFirstDocumentation is true, and FollowUp
            // counts items where it is false. Both counts every item, including those where it is
            // null. With exportedOnly, an item also needs Status equal to Exported. Example: one
            // exported first documentation and two follow-ups, one of them exported. First with
            // exportedOnly gives 1, FollowUp without it gives 2, and Both with exportedOnly gives
            // 2.
            foreach (DmpDocumentation documentation in documentations)
            {
                // An item whose IsFirstDocumentation is null matches neither this branch nor the
                // FollowUp branch. Only the Both branch can count it.
                if(
                    progressionType == DmpDocumentationProgressionType.First
                    && documentation.IsFirstDocumentation.HasValue
                    && documentation.IsFirstDocumentation.Value
                )
                {
                    // The status must equal Exported exactly. A stored flag combination that
                    // includes Exported together with another flag does not count.
                    if(!exportedOnly)
                    {
                        documentationCount++;
                    }
                    else if(documentation.Status.HasValue && documentation.Status.Value == DmpDocumentStatus.Exported)
                    {
                        documentationCount++;
                    }
                }
                else if( 
                    progressionType == DmpDocumentationProgressionType.FollowUp
                    && documentation.IsFirstDocumentation.HasValue
                    && !documentation.IsFirstDocumentation.Value
                )
                {
                    if (!exportedOnly)
                    {
                        documentationCount++;
                    }
                    else if (documentation.Status.HasValue && documentation.Status.Value == DmpDocumentStatus.Exported)
                    {
                        documentationCount++;
                    }
                }
                else if(progressionType == DmpDocumentationProgressionType.Both)
                {
                    if (!exportedOnly)
                    {
                        documentationCount++;
                    }
                    else if (documentation.Status.HasValue && documentation.Status.Value == DmpDocumentStatus.Exported)
                    {
                        documentationCount++;
                    }
                }
            }

            // True exactly when at least one item matched. The same number is returned to the
            // caller through documentationCount.
            return documentationCount > 0;
        }

        /// <summary>
        /// Checks <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> for 
        /// a given identifyingname and a given careprovider(all as param String, Long) 
        /// as to confirm existence or not of the 
        /// <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/>
        /// </summary>
        /// <param name="identifyingName"></param>
        /// <param name="careProviderId"></param>
        /// <returns>whether the need dataset exist</returns>
        public bool DmpDocumentationExists(long careProviderId, string identifyingName)
        {
            // Existence is decided only by the length of the dispatched result. Rows whose
            // identifying name is not recognised are dropped before this point, so they do not
            // count.
            DmpDocumentation[] documentations = GetDmpDocumentationsByCareProviderAndName(careProviderId, identifyingName);

            return documentations.Length > 0;
        }

        /// <summary>
        /// Gets the date of the oldest Dmp documentation for the current costcenter (and careprovider of specified).
        /// </summary>
        /// <param name="costCenterId">The cost center identifier.</param>
        /// <param name="careProviderId">The care provider identifier. If null all care providers of the cost center are queried.</param>
        /// <returns>The date time of the oldest documentation created for the cost center and optionally the care provider.</returns>
        public DateTime? GetOldestDmpDocumentDateByCostcenter(long costCenterId, long? careProviderId)
        {
            DateTime? searchResult = null;

            const string proc = "HA_GetOldestDmpDocumentDateByCostcenter";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                // A null careProviderId is passed on as the parameter value. The procedure decides
                // how a null provider widens the query.
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careProviderId);

                using (IDataReader srReader = _Context.ExecuteReader(wrapper))
                {
                    // Only the first row is read. A missing row and a DBNull CreatedDate both give
                    // null, so callers cannot tell those two cases apart.
                    if (srReader.Read() && !(srReader["CreatedDate"] is System.DBNull))
                    {
                        searchResult = (DateTime)srReader["CreatedDate"];
                    }
                }
            }

            return searchResult;
        }

        /// <summary>
        /// Determines whether a DMP participation for the costcenter and/or careprovider within the provided date range exists.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="date">The date.</param>
        /// <param name="docType">Type of the doc.</param>
        /// <returns>
        /// <c>true</c> if a DMP participation for the costcenter and/or careprovider within the provided date range exists; otherwise, <c>false</c>.
        /// </returns>
        public bool DmpCareProviderParticipationExists(long? costCenterId, long? careProviderId, DateTime? date, string docType)
        {
            bool retValue = false;

            const string proc = "HA_GetDmpCareProviderParticipations";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // All four values are nullable and are sent exactly as given, including nulls. The
                // date and document-type filters are applied by the procedure.
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careProviderId);
                wrapper.AddInParameter("@DocType", DbType.String, docType);
                wrapper.AddInParameter("@Date", DbType.DateTime, date);

                using (IDataReader srReader = _Context.ExecuteReader(wrapper))
                {
                    // Only the first row is inspected. It counts as a participation when its
                    // PartyID column is not DBNull, so an empty result or a first row with DBNull
                    // PartyID gives false.
                    if (srReader.Read() && !(srReader["PartyID"] is System.DBNull))
                    {
                        retValue = true;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Retrieves a list of already performed dmp documentations for the specified careProviderId and identifyingName.
        /// </summary>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="identifyingName">The identifying name.</param>
        /// <returns>The result (max. one item)</returns>
        public DmpDocumentation[] GetDmpDocumentationsByCareProviderAndName(long careProviderId, string identifyingName)
        {
            DmpDocumentation[] documentations = null;

            const string proc = "HA_GetDmpDocumentationsByCareProviderAndName";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careProviderId);
                wrapper.AddInParameter("@IdentifyingName", DbType.String, identifyingName);
                // Delegates to the shared dispatch while this wrapper is alive. The wrapper is
                // disposed only after GetDmpDocumentations has read every row.
                documentations = GetDmpDocumentations(wrapper);
            }

            return documentations;
        }

        /// <summary>
        /// Retrieves a list of already performed dmp documentations for the specified patientId and identifyingName.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="identifyingName">Name of the identifying.</param>
        /// <returns></returns>
        public DmpDocumentation[] GetDmpDocumentationsByPatientAndName(long patientId, string identifyingName)
        {
            DmpDocumentation[] documentations = null;

            const string proc = "HA_GetDmpDocumentationsByPatientAndName";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("@IdentifyingName", DbType.String, identifyingName);
                // Same delegation as the care-provider variant. The patient id and programme name
                // are the only filters.
                documentations = GetDmpDocumentations(wrapper);
            }

            return documentations;
        }

        /// <summary>
        /// Retrieves the specified dmp documentation.
        /// </summary>
        /// <param name="dmpDocumentationID">The dmp documentation id.</param>
        /// <param name="includeExportDetails">if set to <c>true</c> export details are returned as well.</param>
        /// <returns>A dmp documentation</returns>
        public DmpDocumentation GetDmpDocumentation(long dmpDocumentationID, bool includeExportDetails)
        {
            // Stays null when the procedure returns no row or when the row's identifying name is
            // not one of the recognised programme names.
            DmpDocumentation dmpDocumentation = null;

            const string proc = "HA_GetDmpDocumentation";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDocumentationID);
                // Tells the procedure whether to return the second result set with the export
                // rows, which is read further below.
                wrapper.AddInParameter("@IncludeExportDetails", DbType.Boolean, includeExportDetails);

                using (IDataReader documentations = _Context.ExecuteReader(wrapper))
                {
                    if (documentations.Read())
                    {
                        // A DBNull name becomes an empty string through ToString and matches no
                        // case, which also leaves dmpDocumentation null.
                        if (((IDataRecord)documentations)["IdentifyingName"] != null)
                        {
                            // Same name-to-extractor mapping as in GetDmpDocumentations. The
                            // extractor's own type-specific query runs while this reader is still
                            // open on the first result set.
                            switch (((IDataRecord)documentations)["IdentifyingName"].ToString())
                            {
                                case "DMP_DIA1":
                                case "DMP_DIA2":
                                    dmpDocumentation = ExtractDmpDocumentationDiabetes(documentations);
                                    break;
                                case "DMP_KHK":
                                    dmpDocumentation = ExtractDmpDocumentationKHK(documentations);
                                    break;
                                case "DMP_OST":
                                    dmpDocumentation = ExtractDmpDocumentationOst(documentations);
                                    break;
                                case "DMP_ASTHMA":
                                    dmpDocumentation = ExtractDmpDocumentationAsthma(documentations);
                                    break;
                                case "DMP_COPD":
                                    dmpDocumentation = ExtractDmpDocumentationCopd(documentations);
                                    break;
                                case "DMP_BRK":
                                    dmpDocumentation = ExtractDmpDocumentationBrustkrebs(documentations);
                                    break;
                                case "HKSD": // produkt.exe does not delete the contract names after cancel therefore both need to be checked
                                case "HKSND":
                                    dmpDocumentation = ExtractHksDocumentation(documentations);
                                    break;
                            }
                        }
                    }

                    // Moves to the second result set. Exports are attached only when such a set
                    // exists and a documentation was built. NextResult is evaluated first, so the
                    // reader advances even when the documentation is null.
                    if (documentations.NextResult() && dmpDocumentation != null)
                    {
                        // Every row of the second set becomes one export, in the order returned.
                        // An empty second set assigns an empty list instead of leaving Exports
                        // unchanged.
                        List<DmpDocumentationExport> dmpDocumentationExports = new List<DmpDocumentationExport>();
                        while (documentations.Read())
                        {
                            DmpDocumentationExport dmpDocumentationExport = ExtractDmpDocumentationExport(documentations);
                            dmpDocumentationExports.Add(dmpDocumentationExport);
                        }

                        dmpDocumentation.Exports = dmpDocumentationExports;
                    }
                }
            }

            return dmpDocumentation;
        }

        /// <summary>
        /// Extracts the DMP documentation export.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        private DmpDocumentationExport ExtractDmpDocumentationExport(IDataReader reader)
        {
            DmpDocumentationExport dmpDocumentationExport = new DmpDocumentationExport();
            using (DataMappingHelper<DmpDocumentationExport> helper = new DataMappingHelper<DmpDocumentationExport>(dmpDocumentationExport, new DataReaderHelper(reader)))
            {
                // Fill is used instead of per-property SetProperty calls, so which columns feed
                // which export properties is decided inside DataMappingHelper, not in this method.
                helper.Fill();
            }

            return dmpDocumentationExport;
        }

        /// <summary>
        /// Extracts administrative data from reader and fill the given DmpDocumentation
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentation ExtractDmpAdministrativeData(IDataReader reader, DmpDocumentation dd)
        {
            // Three helpers read the same current row. The first fills the documentation's
            // administrative fields, the second a new patient participation, and the third a new
            // general section with only the interval and next planned date. Each type-specific
            // Fill method later extends this same general object, so this method must run before
            // them.
            DmpPatientParticipation dpp = new DmpPatientParticipation();
            using (DataMappingHelper<DmpDocumentation> documentationHelper = new DataMappingHelper<DmpDocumentation>(dd, new DataReaderHelper(reader)))
            {
                documentationHelper.SetProperty(d => d.DmpDocumentationId);
                documentationHelper.SetProperty(d => d.PrintedDate);
                documentationHelper.SetProperty(d => d.ValidationDate);
                // Two properties here read columns with different names: IsFirstDocumentation
                // reads FirstDocumentation, and IsValid reads Valid. Every other property reads
                // the column of its own name.
                documentationHelper.SetProperty(d => d.IsFirstDocumentation, "FirstDocumentation");
                documentationHelper.SetProperty(d => d.CreatedDate);
                documentationHelper.SetProperty(d => d.SignatureDate);
                documentationHelper.SetProperty(d => d.Arztwechsel);
                documentationHelper.SetProperty(d => d.CareProviderId);
                documentationHelper.SetProperty(d => d.CareProviderContractId);
                documentationHelper.SetProperty(d => d.OrganizationIK);
                documentationHelper.SetProperty(d => d.KV);
                documentationHelper.SetProperty(d => d.KbvIdentifierDmp);
                documentationHelper.SetProperty(d => d.KTGruppe);
                documentationHelper.SetProperty(d => d.Status);
                documentationHelper.SetProperty(d => d.UpdatedDate);
                documentationHelper.SetProperty(d => d.IsValid, "Valid");
                documentationHelper.SetProperty(d => d.Deputy);
                documentationHelper.SetProperty(d => d.LANR);
                documentationHelper.SetProperty(d => d.DocumentVersion);
                documentationHelper.SetProperty(d => d.ScheinId);
                documentationHelper.SetProperty(d => d.SddaKbvIdentifierDmp);
                documentationHelper.SetProperty(d => d.SddaKTGruppe);
                documentationHelper.SetProperty(d => d.SddaKV);
                documentationHelper.SetProperty(d => d.CostCenterBaseID);
            }

            using (DataMappingHelper<DmpPatientParticipation> helper = new DataMappingHelper<DmpPatientParticipation>(dpp, new DataReaderHelper(reader)))
            {
                // The participation's identifying name, case number and patient id come from the
                // same row as the documentation. Create and update later dispatch on this
                // IdentifyingName.
                helper.SetProperty(d => d.DmpPatientParticipationId);
                helper.SetProperty(d => d.IdentifyingName);
                helper.SetProperty(d => d.RevisionValidFrom);
                helper.SetProperty(d => d.DmpFallNummer);
                helper.SetProperty(d => d.DmpFallNummerFixed);
                helper.SetProperty(d => d.PatientId);
            }
            // Replaces any participation the documentation object held before with the freshly
            // mapped one.
            dd.DmpPatientParticipation = dpp;

            DmpDocumentationGeneral general = new DmpDocumentationGeneral();
            using (DataMappingHelper<DmpDocumentationGeneral> docHelper = new DataMappingHelper<DmpDocumentationGeneral>(general, new DataReaderHelper(reader)))
            {
                // Only the interval and the next planned date are read at this stage. The vital
                // values and disorder sections are added later by the type-specific Fill methods.
                docHelper.SetProperty(d => d.DocumentationInterval);
                docHelper.SetProperty(d => d.NextDocumentationPlanned);
            }

            dd.DocumentationGeneral = general;

            // Returns the same instance that was passed in. That is what lets the extractors cast
            // the result back to their concrete documentation type.
            return dd;
        }



        /// <summary>
        /// Finds dmp numbers which are already used by other patients for the current cost center's care provider.
        /// The given number values will be ignored for this check.
        /// </summary>
        /// <param name="costcenterId"></param>
        /// <param name="patientId"></param>
        /// <param name="currentNumbers"></param>
        /// <returns>sorted array of used dmp numbers</returns>
        internal string[] GetUsedDmpNumbersByCareProviderAndOtherPatient(long costcenterId, long patientId, string[] currentNumbers)
        {
            try
            {
                const string proc = "HA_GetUsedDmpNumbersByCostCenterAndOtherPatient";

                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                    wrapper.AddInParameter("@CostCenterId", DbType.Int64, costcenterId);
                    wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                    // The numbers to ignore reach the procedure as one XML document built by
                    // CreateDmpNumbersXmlParameter. The exclusion itself happens inside the
                    // procedure, not here.
                    wrapper.AddInParameter("@DmpNumbers", DbType.Xml, CreateDmpNumbersXmlParameter(currentNumbers));

                using (IDataReader dmpNumbers = _Context.ExecuteReader(wrapper))
                {
                        // Collects only the first occurrence of each number. Duplicates from
                        // several rows, such as the same number under two contract names, appear
                        // once.
                        List<string> usedDmpNumbers = new List<string>();

                        // create a unique list of numbers 
                        // note: there may be corruped data in the database (duplicate numbers for same patient and documentation; i.e. HKSD and HKSND for the same patient)
                    while (dmpNumbers.Read())
                    {
                            if (dmpNumbers["DmpFallnummer"] != null)
                        {
                                string dmpNumber = dmpNumbers["DmpFallnummer"].ToString();
                                if (!usedDmpNumbers.Contains(dmpNumber))
                            {
                                    usedDmpNumbers.Add(dmpNumber);
                            }
                        }
                    }
                        // Sorting uses the default string comparer, which compares text rather
                        // than numeric value. For example, "10" and "9" come back in the order
                        // "10", "9".
                        usedDmpNumbers.Sort();
                        return usedDmpNumbers.ToArray();
                    }
                }
            }
            catch
            {
                // Any failure is passed on to the caller.
                throw;
            }
        }




        /// <summary>
        /// Creates a xml parameter from the given dmp documentation numbers.
        /// The result will be used for stored procedure call in sdk
        /// </summary>
        /// <param name="dmpNumbers"></param>
        /// <returns>xml parameter as string</returns>
        private string CreateDmpNumbersXmlParameter(string[] dmpNumbers)
        {
            // For {"A1", "B2"} this builds
            // <DmpNumbers><Number>A1</Number><Number>B2</Number></DmpNumbers>, and an empty array
            // gives <DmpNumbers></DmpNumbers>. A null array throws NullReferenceException when the
            // loop starts.
            StringBuilder sb = new StringBuilder("<DmpNumbers>");

            foreach (string number in dmpNumbers)
            {
                sb.Append("<Number>");
                sb.Append(number);
                sb.Append("</Number>");
            }

            sb.Append("</DmpNumbers>");
            return sb.ToString();
        }



        #region Khk

        /// <summary>
        /// Inserts the khk dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The khk documentation.</param>
        private void CreateDmpDocumentationKhk(DmpDocumentation dmpDoc)
        {
            // The direct cast requires the object to be a DmpDocumentationKhk. Any other runtime
            // type throws InvalidCastException before the database is touched.
            DmpDocumentationKhk doc = (DmpDocumentationKhk)dmpDoc;

            const string proc = "HA_CreateDmpDocumentationKhk";

            // set administrative attributes
            // add specific khk params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpKhkDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // The wrapper carries the general parameters first and the KHK parameters second,
                // both added by DmpDataAccessMapper. CreateDmpDocumentation calls this only after
                // it has written the generated DmpDocumentationId into the object, so the mapper
                // sees the new id.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp khk documentation.
        /// </summary>
        /// <param name="dmpDoc">The dmp khk documentation.</param>
        private void UpdateDmpDocumentationKhk(DmpDocumentation dmpDoc)
        {
            // Same cast requirement as the insert. A documentation object of another type throws
            // here.
            DmpDocumentationKhk doc = (DmpDocumentationKhk)dmpDoc;

            const string proc = "HA_UpdateDmpDocumentationKhk";

            // set administrative attributes
            // add specific khk params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpKhkDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // Same parameter composition as the KHK insert, sent to the update procedure.
                // UpdateDmpDocumentation calls this only after the administrative update has
                // completed.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills khk data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private DmpDocumentation ExtractDmpDocumentationKHK(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            DmpDocumentationKhk dd = new DmpDocumentationKhk();

            // A failure in either step below is caught, and the documentation is returned with
            // whatever had been filled before the failure.
            try
            {
                // The administrative step must come first. It sets DmpDocumentationId, which the
                // Fill step uses as its query key, and it creates DocumentationGeneral, which the
                // Fill step extends. The cast back is valid because ExtractDmpAdministrativeData
                // returns the instance it was given.
                dd = (DmpDocumentationKhk)ExtractDmpAdministrativeData(reader, dd);
                dd = FillDmpWithKhkValues(dd);


            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills khk details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentationKhk FillDmpWithKhkValues(DmpDocumentationKhk dd)
        {
            // Runs a separate procedure keyed by the documentation id, so dd.DmpDocumentationId
            // must already be set. Without a row, the documentation is returned with only its
            // administrative data.
            const string proc = "HA_GetDmpDocumentationKhk";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader khk = _Context.ExecuteReader(wrapper))
                {
                    if (khk.Read())
                    {
                        // Fields on the KHK object itself. Training columns carry a TrainingStatus
                        // prefix and the confinement column a Khk prefix, so those names are given
                        // explicitly.
                        using (DataMappingHelper<DmpDocumentationKhk> helper = new DataMappingHelper<DmpDocumentationKhk>(dd, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.LdlMg);
                            helper.SetProperty(d => d.LdlMol);
                            helper.SetProperty(d => d.LdlNotSpecified);
                            helper.SetProperty(d => d.AnginaPectoris);
                            helper.SetProperty(d => d.AnginaPectorisQ315);
                            helper.SetProperty(d => d.SerumElectrolyte);
                            helper.SetProperty(d => d.AcuteCoronarySyndrome);
                            helper.SetProperty(d => d.ClinicalEmergencyTreatmentCount);
                            helper.SetProperty(d => d.OtherMedication);
                            helper.SetProperty(d => d.DiabeticTraining, "TrainingStatusDiabeticTraining");
                            helper.SetProperty(d => d.HypertensionTraining, "TrainingStatusHypertensionTraining");
                            helper.SetProperty(d => d.KhkReferalInitiated);
                            helper.SetProperty(d => d.Confinement, "KhkConfinement");
                        }

                        //  general mappings
                        DmpDocumentationGeneral general = dd.DocumentationGeneral;
                        // Extends the general section created by ExtractDmpAdministrativeData with
                        // vital values. Its interval and next planned date stay as already mapped.
                        using (DataMappingHelper<DmpDocumentationGeneral> helper = new DataMappingHelper<DmpDocumentationGeneral>(general, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.BloodPressureDiastolic);
                            helper.SetProperty(d => d.BloodPressureSystolic);
                            helper.SetProperty(d => d.BodyHeight);
                            helper.SetProperty(d => d.IsSmoker);
                            helper.SetProperty(d => d.SerumCreatinineMg);
                            helper.SetProperty(d => d.SerumCreatinineMol);
                            helper.SetProperty(d => d.SerumCreatinineNotSpecified);
                            helper.SetProperty(d => d.Weight);
                        }

                        #region ModuleParticipation

                        // Only the KHK mapping builds a module-participation section. It holds
                        // just the chronic heart failure flag from
                        // ModuleParticipationChronHeartFailure.
                        DmpModuleParticipation dmpModuleParticipation = new DmpModuleParticipation();
                        using (DataMappingHelper<DmpModuleParticipation> helper = new DataMappingHelper<DmpModuleParticipation>(dmpModuleParticipation, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ChronicHeartFailure, "ModuleParticipationChronHeartFailure");
                        }
                        general.ModuleParticipation = dmpModuleParticipation;

                        #endregion

                        #region OfferOfInformation

                        // Each sub-object is created fresh and then assigned. Values from a
                        // previous load cannot survive on it, even when the row leaves columns
                        // empty.
                        DmpOfferOfInformation dmpOfferOfInformation = new DmpOfferOfInformation();
                        using (DataMappingHelper<DmpOfferOfInformation> helper = new DataMappingHelper<DmpOfferOfInformation>(dmpOfferOfInformation, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.NonSmoking, "InformationNonSmoking");
                            helper.SetProperty(d => d.NutritionalAdvice, "InformationNutritionalAdvice");
                            helper.SetProperty(d => d.Workout, "InformationWorkout");
                        }
                        general.OfferOfInformation = dmpOfferOfInformation;

                        #endregion

                        #region SecondaryDisorders

                        // The secondary-disorder flags all read SecondaryDisorder-prefixed
                        // columns. The same ten-flag block is repeated in every type that has a
                        // general section.
                        DmpSecondaryDisorders dmpSecondaryDisorders = new DmpSecondaryDisorders();
                        using (DataMappingHelper<DmpSecondaryDisorders> helper = new DataMappingHelper<DmpSecondaryDisorders>(dmpSecondaryDisorders, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ArterialHypertension, "SecondaryDisorderArterialHypertension");
                            helper.SetProperty(d => d.AsthmaBronchiale, "SecondaryDisorderAsthmaBronchiale");
                            helper.SetProperty(d => d.Avk, "SecondaryDisorderAvk");
                            helper.SetProperty(d => d.ChronCardiacInsufficiency, "SecondaryDisorderChronCardiacInsufficiency");
                            helper.SetProperty(d => d.Copd, "SecondaryDisorderCopd");
                            helper.SetProperty(d => d.DiabetesMellitus, "SecondaryDisorderDiabetesMellitus");
                            helper.SetProperty(d => d.Khk, "SecondaryDisorderKhk");
                            helper.SetProperty(d => d.LipometabolicDisorder, "SecondaryDisorderLipometabolicDisorder");
                            helper.SetProperty(d => d.NotSpecified, "SecondaryDisorderNotSpecified");
                            helper.SetProperty(d => d.Stroke, "SecondaryDisorderStroke");
                        }
                        general.SecondaryDisorders = dmpSecondaryDisorders;

                        #endregion

                        // add general to documentation
                        dd.DocumentationGeneral = general;

                        #region CoronaryIntervention

                        // Coronary intervention flags come from CoronaryIntervention-prefixed
                        // columns and are stored on the documentation itself, not on the general
                        // section.
                        DmpCoronaryIntervention dmpCoronaryIntervention = new DmpCoronaryIntervention();
                        using (DataMappingHelper<DmpCoronaryIntervention> helper = new DataMappingHelper<DmpCoronaryIntervention>(dmpCoronaryIntervention, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.CoronaryAngiography, "CoronaryInterventionCoronaryAngiography");
                            helper.SetProperty(d => d.CoronaryTherapeuticIntervention, "CoronaryInterventionCoronaryTherapeuticIntervention");
                            helper.SetProperty(d => d.None, "CoronaryInterventionNone");
                            helper.SetProperty(d => d.PCI, "CoronaryInterventionPCI");
                            helper.SetProperty(d => d.Bypass, "CoronaryInterventionBypass");
                        }
                        dd.CoronaryIntervention = dmpCoronaryIntervention;

                        #endregion

                        #region PlateletAggregationInhibitor

                        // The additional value's identifier and display name are set before
                        // mapping. The mapping then fills only ContraIndication, Prescribed and
                        // the AdditionalValue from the coagulation column.
                        DmpMedicationStatus dmpPlateletAggregationInhibitor = new DmpMedicationStatus()
                        {
                            AdditionalValueIdentifier = "PlateletAggregationInhibitorCoagulation", 
                            AdditionalValueName = "Orale Antikoagulation"
                        };
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpPlateletAggregationInhibitor, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "PlateletAggregationInhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "PlateletAggregationInhibitorPrescribed");
                            helper.SetProperty(d => d.AdditionalValue, "PlateletAggregationInhibitorCoagulation");
                        }
                        dd.PlateletAggregationInhibitor = dmpPlateletAggregationInhibitor;

                        #endregion

                        #region BetaBlocker

                        // Beta blockers carry no additional value, so the identifier and name
                        // properties keep their defaults.
                        DmpMedicationStatus dmpBetaBlocker = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpBetaBlocker, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "BetaBlockerContraIndication");
                            helper.SetProperty(d => d.Prescribed, "BetaBlockerPrescribed");
                        }
                        dd.BetaBlocker = dmpBetaBlocker;

                        #endregion

                        #region AceInhibitor

                        // The ACE inhibitor entry carries an extra AT1 value, preset the same way
                        // as the platelet inhibitor above and read from AceInhibitorAT1.
                        DmpMedicationStatus dmpAceInhibitor = new DmpMedicationStatus()
                        {
                            AdditionalValueIdentifier = "AceInhibitorAT1",
                            AdditionalValueName = "AT1-Rezeptoantagonisten"
                        };
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpAceInhibitor, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "AceInhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "AceInhibitorPrescribed");
                            helper.SetProperty(d => d.AdditionalValue, "AceInhibitorAT1");
                        }
                        dd.AceInhibitor = dmpAceInhibitor;

                        #endregion

                        #region HmgCoaReductaseInhibitor

                        DmpMedicationStatus dmpHmgCoa = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpHmgCoa, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "HmgCoaReductaseInhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "HmgCoaReductaseInhibitorPrescribed");
                        }
                        dd.HmgCoaReductaseInhibitor = dmpHmgCoa;

                        #endregion

                        #region TrainingAdvised

                        // The training-advised flags are stored in TrainingAdvisedOld. The
                        // TrainingAdvised property itself is set further down from the separate
                        // TrainingAdvisedYesNo column.
                        DmpTrainingAdvised dmpTrainingAdvised = new DmpTrainingAdvised();
                        using (DataMappingHelper<DmpTrainingAdvised> helper = new DataMappingHelper<DmpTrainingAdvised>(dmpTrainingAdvised, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.DiabeticTraining, "TrainingAdvisedDiabeticTraining");
                            helper.SetProperty(d => d.HypertensionTraining, "TrainingAdvisedHypertensionTraining");
                            helper.SetProperty(d => d.None, "TrainingAdvisedNone");
                        }
                        dd.TrainingAdvisedOld = dmpTrainingAdvised;

                        using (DataMappingHelper<DmpTrainingAdvised> helper = new DataMappingHelper<DmpTrainingAdvised>(dmpTrainingAdvised, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.DiabeticTraining, "TrainingAdvisedDiabeticTraining");
                            helper.SetProperty(d => d.HypertensionTraining, "TrainingAdvisedHypertensionTraining");
                            helper.SetProperty(d => d.None, "TrainingAdvisedNone");
                        }

                        dd.TrainingAdvisedOld = dmpTrainingAdvised;

                        #endregion

                        #region WeightMonitoring

                        // Weight monitoring holds two flags, each read from a
                        // WeightMonitoring-prefixed column.
                        DmpWeightMonitoring dmpWeightMonitoring = new DmpWeightMonitoring();
                        using (DataMappingHelper<DmpWeightMonitoring> helper = new DataMappingHelper<DmpWeightMonitoring>(dmpWeightMonitoring, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.NotNecessary, "WeightMonitoringNotNecessary");
                            helper.SetProperty(d => d.Advised, "WeightMonitoringAdvised");
                        }
                        dd.WeightMonitoring = dmpWeightMonitoring;

                        #endregion

                        #region DmpKhkRelevantOccurences

                        // KHK-specific occurrence flags read Occurences-prefixed columns. The
                        // within-twelve-months flag is added to this same object below.
                        DmpKhkRelevantOccurences dmpKhkRelevantOccurences = new DmpKhkRelevantOccurences();
                        using (DataMappingHelper<DmpKhkRelevantOccurences> helper = new DataMappingHelper<DmpKhkRelevantOccurences>(dmpKhkRelevantOccurences, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.HeartAttack, "OccurencesHeartAttack");
                            helper.SetProperty(d => d.Angina, "OccurencesAngina");
                            helper.SetProperty(d => d.Stroke, "OccurencesStroke");
                            helper.SetProperty(d => d.None, "OccurencesNone");
                        }
                        dd.RelevantOccurences = dmpKhkRelevantOccurences;

                        #endregion

                        #region ExtraDataList
                        // A plain reader helper over the same row, used for the columns that need
                        // DBNull handling or range checks instead of a direct SetProperty.
                        DataReaderHelper helper2 = new DataReaderHelper(khk);

                        // Only a non-DBNull value is written. DBNull leaves
                        // HeartAttackWithinLast12Months as the mapping above left it, and the null
                        // check creates the occurrences object if none is set.
                        if (!(((IDataRecord)khk)["OccurencesHeartAttackWithinLast12Months"] is System.DBNull))
                        {
                            if (dd.RelevantOccurences == null)
                                dd.RelevantOccurences = new DmpKhkRelevantOccurences();

                            dd.RelevantOccurences.HeartAttackWithinLast12Months = helper2.GetBoolean("OccurencesHeartAttackWithinLast12Months", false);
                        }

                        if (!(((IDataRecord)khk)["TrainingAdvisedYesNo"] is System.DBNull))   // now directly in TRAININGADVISED (Crutch!)
                        {
                            // DBNull maps to null in the else branch, which keeps an unanswered
                            // question apart from an explicit false.
                            dd.TrainingAdvised = helper2.GetBoolean("TrainingAdvisedYesNo", false);
                        }
                        else
                        {
                            dd.TrainingAdvised = null;
                        }

                        if (!(((IDataRecord)khk)["MedicationKontraindikationStatin"] is System.DBNull))
                        {
                            // Same pattern: a present value becomes a bool, and DBNull becomes
                            // null.
                            dd.StatinKontraindikation = helper2.GetBoolean("MedicationKontraindikationStatin", false);
                        }
                        else
                        {
                            dd.StatinKontraindikation = null;
                        }

                        // The integer is accepted only in the range 0 to 4. Anything else,
                        // including the -1 fallback passed to GetInt32, becomes KeineAngabe. For
                        // example, a stored 2 becomes (StatinDosis)2 and a stored 7 becomes
                        // KeineAngabe.
                        int tmpInt = helper2.GetInt32("MedicationStatinDosis", -1);
                        if (tmpInt >= 0 && tmpInt <= 4)
                        {
                            dd.StatinDosierung = (StatinDosis)tmpInt;
                        }
                        else
                        {
                            dd.StatinDosierung = StatinDosis.KeineAngabe;
                        }

                        // Same check for the dosing strategy, with the accepted range 0 to 3.
                        tmpInt = helper2.GetInt32("MedicationStatinStrategie", -1);
                        if (tmpInt >= 0 && tmpInt <= 3)
                        {
                            dd.StatinDosierungsStrategie = (StatinStrategie)tmpInt;
                        }
                        else
                        {
                            dd.StatinDosierungsStrategie = StatinStrategie.KeineAngabe;
                        }

                        // Same check for the low-dose reason, with the accepted range 0 to 5.
                        tmpInt = helper2.GetInt32("MedicationStatinBegruendung", -1);
                        if (tmpInt >= 0 && tmpInt <= 5)
                        {
                            dd.StatinBegrunedungLowDose = (StatinBegruendung)tmpInt;
                        }
                        else
                        {
                            dd.StatinBegrunedungLowDose = StatinBegruendung.KeineAngabe;
                        }

                        if (!(((IDataRecord)khk)["TrainingPerceivedBeforeDMP"] is System.DBNull))
                        {
                            // Nullable like TrainingAdvised above: DBNull gives null rather than
                            // false.
                            dd.TrainingPerceivedBeforeDMP = helper2.GetBoolean("TrainingPerceivedBeforeDMP", false);
                        }
                        else
                        {
                            dd.TrainingPerceivedBeforeDMP = null;
                        }

                        tmpInt = helper2.GetInt32("TreatmentPlanRegularSportsTraining", -1);
                        // The sports training status accepts 0 to 4. Other values fall back to
                        // KeineAngabe.
                        if (tmpInt >= 0 && tmpInt <= 4)
                        {
                            dd.RegularSportsTrainingStatus = (RegularSportsTraining)tmpInt;
                        }
                        else
                        {
                            dd.RegularSportsTrainingStatus = RegularSportsTraining.KeineAngabe;
                        }
                        #endregion
                    }
                }
            }
            // Returns the instance that was passed in, whether or not the procedure returned a
            // row.
            return dd;
        }

        #endregion Khk

        #region Ost

        /// <summary>
        /// Inserts the Ost dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The Ost documentation.</param>
        private void CreateDmpDocumentationOst(DmpDocumentation dmpDoc)
        {
            // The cast requires a DmpDocumentationOsteoporose. Any other runtime type throws
            // InvalidCastException.
            DmpDocumentationOsteoporose doc = (DmpDocumentationOsteoporose)dmpDoc;

            const string proc = "HA_CreateDmpDocumentationOst";

            // set administrative attributes
            // add specific ost params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpOstDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // General parameters first, then the Ost-specific ones, both added by the mapper.
                // CreateDmpDocumentation calls this after the generated id is set.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the Ost dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The Ost documentation.</param>
        private void UpdateDmpDocumentationOst(DmpDocumentation dmpDoc)
        {
            DmpDocumentationOsteoporose doc = (DmpDocumentationOsteoporose)dmpDoc;

            const string proc = "HA_UpdateDmpDocumentationOst";

            // set administrative attributes
            // add specific ost params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpOstDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // Same composition as the Ost insert, sent to the update procedure after the
                // administrative update has run.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills Ost data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private DmpDocumentation ExtractDmpDocumentationOst(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            DmpDocumentationOsteoporose dd = new DmpDocumentationOsteoporose();

            try
            {
                // Administrative data first, for the id and the general section, then the
                // Ost-specific procedure. A failure in either step is caught below, and the partly
                // filled object is returned.
                dd = (DmpDocumentationOsteoporose)ExtractDmpAdministrativeData(reader, dd);
                dd = FillDmpWithOstValues(dd);


            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills Ost details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentationOsteoporose FillDmpWithOstValues(DmpDocumentationOsteoporose dd)
        {
            // Queries the Ost procedure by documentation id. Without a row, only the
            // administrative data is kept.
            const string proc = "HA_GetDmpDocumentationOst";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader ost = _Context.ExecuteReader(wrapper))
                {
                    if (ost.Read())
                    {
                        // tmp refers to the same object as dd. A write through either name changes
                        // the one instance.
                        DmpDocumentationOsteoporose tmp = dd;

                        // Each nullable column is read by name. DBNull becomes null, and any other
                        // value goes through Convert, so a stored bit becomes true or false and a
                        // numeric count becomes an int.
                        tmp.FractureLast12Months = ((IDataRecord)ost)["FractureLast12Months"] is DBNull ? (bool?)null : Convert.ToBoolean(((IDataRecord)ost)["FractureLast12Months"]);
                        tmp.NewFractureSinceLastDocumentation = ((IDataRecord)ost)["NewFractureSinceLastDocumentation"] is DBNull ? (bool?)null : Convert.ToBoolean(((IDataRecord)ost)["NewFractureSinceLastDocumentation"]);
                        tmp.FallsLast6Months = ((IDataRecord)ost)["FallsLast6Months"] is DBNull ? (int?)null : Convert.ToInt32(((IDataRecord)ost)["FallsLast6Months"]);
                        tmp.FallsSinceLastDocumentation = ((IDataRecord)ost)["FallsSinceLastDocumentation"] is DBNull ? (int?)null : Convert.ToInt32(((IDataRecord)ost)["FallsSinceLastDocumentation"]);
                        tmp.IncreasedFallRiskAge70 = ((IDataRecord)ost)["IncreasedFallRiskAge70"] is DBNull ? (bool?)null : Convert.ToBoolean(((IDataRecord)ost)["IncreasedFallRiskAge70"]);
                        tmp.FallProphylaxisRecommended = ((IDataRecord)ost)["FallProphylaxisRecommended"] is DBNull ? (bool?)null : Convert.ToBoolean(((IDataRecord)ost)["FallProphylaxisRecommended"]);
                        // Unlike the nullable fields, a missing training value becomes
                        // RegularSportsTraining.KeineAngabe rather than null. A present value is
                        // cast to the enum directly.
                        dd.RegularPhysicalTraining = ((IDataRecord)ost)["RegularPhysicalTraining"] is DBNull ? RegularSportsTraining.KeineAngabe : (RegularSportsTraining)Convert.ToInt32(((IDataRecord)ost)["RegularPhysicalTraining"]);
                        // The medication and its duration stay null on DBNull. Otherwise the
                        // integer is cast straight to the matching enum.
                        dd.CurrentOstMedication = ((IDataRecord)ost)["CurrentOstMedication"] is DBNull ? (DmpOstMedication?)null : (DmpOstMedication)Convert.ToInt32(((IDataRecord)ost)["CurrentOstMedication"]);
                        dd.OstMedicationDuration = ((IDataRecord)ost)["OstMedicationDuration"] is DBNull ? (DmpOstMedicationDuration?)null : (DmpOstMedicationDuration)Convert.ToInt32(((IDataRecord)ost)["OstMedicationDuration"]);
                        // The training fields follow the same rule: a nullable bool for the yes/no
                        // answers, and a nullable DmpTrainingStatus for the perceived training.
                        dd.TrainingPerceivedBeforeDMP = ((IDataRecord)ost)["TrainingPerceivedBeforeDMP"] is DBNull ? (bool?)null : Convert.ToBoolean(((IDataRecord)ost)["TrainingPerceivedBeforeDMP"]);
                        dd.TrainingAdvised = ((IDataRecord)ost)["TrainingAdvised"] is DBNull ? (bool?)null : Convert.ToBoolean(((IDataRecord)ost)["TrainingAdvised"]);
                        dd.TrainingPerceived = ((IDataRecord)ost)["TrainingPerceived"] is DBNull ? (DmpTrainingStatus?)null : (DmpTrainingStatus)Convert.ToInt32(((IDataRecord)ost)["TrainingPerceived"]); ;

                        // FracturLocation Mapping

                        using (DataMappingHelper<DmpOstFractureLocations> helper = new DataMappingHelper<DmpOstFractureLocations>(dd.FractureLocations, new DataReaderHelper(ost)))
                        {
                            // Maps into the FractureLocations instance the documentation already
                            // holds instead of creating a new one. Each location reads a
                            // Fracture-prefixed column.
                            helper.SetProperty(d => d.ProximalFemur, "FractureProximalFemur");
                            helper.SetProperty(d => d.SingularVertebral, "FractureSingularVertebral");
                            helper.SetProperty(d => d.MultipleVertebral, "FractureMultipleVertebral");
                            helper.SetProperty(d => d.Pelvis, "FracturePelvis");
                            helper.SetProperty(d => d.Humerus, "FractureHumerus");
                            helper.SetProperty(d => d.Radius, "FractureRadius");
                            helper.SetProperty(d => d.Other, "FractureOther");
                        }

                        //  general mappings

                        DmpDocumentationGeneral general = dd.DocumentationGeneral;
                        // Extends the general section from the administrative step with the same
                        // vital values the other types read.
                        using (DataMappingHelper<DmpDocumentationGeneral> helper = new DataMappingHelper<DmpDocumentationGeneral>(general, new DataReaderHelper(ost)))
                        {
                            helper.SetProperty(d => d.BloodPressureDiastolic);
                            helper.SetProperty(d => d.BloodPressureSystolic);
                            helper.SetProperty(d => d.BodyHeight);
                            helper.SetProperty(d => d.IsSmoker);
                            helper.SetProperty(d => d.SerumCreatinineMg);
                            helper.SetProperty(d => d.SerumCreatinineMol);
                            helper.SetProperty(d => d.SerumCreatinineNotSpecified);
                            helper.SetProperty(d => d.Weight);
                        }

                        #region OfferOfInformation

                        // After the general section, Ost maps only information offers and
                        // secondary disorders. It has no module participation, intervention or
                        // medication sections.
                        DmpOfferOfInformation dmpOfferOfInformation = new DmpOfferOfInformation();
                        using (DataMappingHelper<DmpOfferOfInformation> helper = new DataMappingHelper<DmpOfferOfInformation>(dmpOfferOfInformation, new DataReaderHelper(ost)))
                        {
                            helper.SetProperty(d => d.NonSmoking, "InformationNonSmoking");
                            helper.SetProperty(d => d.NutritionalAdvice, "InformationNutritionalAdvice");
                            helper.SetProperty(d => d.Workout, "InformationWorkout");
                        }
                        general.OfferOfInformation = dmpOfferOfInformation;

                        #endregion

                        #region SecondaryDisorders

                        DmpSecondaryDisorders dmpSecondaryDisorders = new DmpSecondaryDisorders();
                        using (DataMappingHelper<DmpSecondaryDisorders> helper = new DataMappingHelper<DmpSecondaryDisorders>(dmpSecondaryDisorders, new DataReaderHelper(ost)))
                        {
                            helper.SetProperty(d => d.ArterialHypertension, "SecondaryDisorderArterialHypertension");
                            helper.SetProperty(d => d.AsthmaBronchiale, "SecondaryDisorderAsthmaBronchiale");
                            helper.SetProperty(d => d.Avk, "SecondaryDisorderAvk");
                            helper.SetProperty(d => d.ChronCardiacInsufficiency, "SecondaryDisorderChronCardiacInsufficiency");
                            helper.SetProperty(d => d.Copd, "SecondaryDisorderCopd");
                            helper.SetProperty(d => d.DiabetesMellitus, "SecondaryDisorderDiabetesMellitus");
                            helper.SetProperty(d => d.Khk, "SecondaryDisorderKhk");
                            helper.SetProperty(d => d.LipometabolicDisorder, "SecondaryDisorderLipometabolicDisorder");
                            helper.SetProperty(d => d.NotSpecified, "SecondaryDisorderNotSpecified");
                            helper.SetProperty(d => d.Stroke, "SecondaryDisorderStroke");
                        }
                        general.SecondaryDisorders = dmpSecondaryDisorders;

                        #endregion

                        // add general to documentation
                        dd.DocumentationGeneral = general;
                    }
                }
            }
            return dd;
        }

        #endregion Ost

        #region Diabetes

        /// <summary>
        /// Inserts the diabetes dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The diabetes documentation. (splitted in dmpdocumentation object)</param>
        private void CreateDmpDocumentationDiabetes(DmpDocumentation dmpDoc)
        {
            // The cast requires a DmpDocumentationDiabetes. Both DMP_DIA1 and DMP_DIA2
            // documentations reach this method.
            DmpDocumentationDiabetes doc = (DmpDocumentationDiabetes)dmpDoc;

            const string proc = "HA_CreateDmpDocumentationDiabetes";

            // set administrative attributes
            // add specific diabetes params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpDiabetesDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // General parameters first, then the diabetes-specific ones. The generated id is
                // already on the object when CreateDmpDocumentation calls this.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the diabetes dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The diabetes documentation. (splitted in dmpdocumentation object)</param>
        private void UpdateDmpDocumentationDiabetes(DmpDocumentation dmpDoc)
        {
            DmpDocumentationDiabetes doc = (DmpDocumentationDiabetes)dmpDoc;

            const string proc = "HA_UpdateDmpDocumentationDiabetes";

            // set administrative attributes
            // add specific diabetes params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpDiabetesDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // Same composition as the diabetes insert, sent to the update procedure.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills diabetes data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private DmpDocumentation ExtractDmpDocumentationDiabetes(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            DmpDocumentationDiabetes dd = new DmpDocumentationDiabetes();

            try
            {
                // Administrative data first, then the diabetes procedure. A failure in either step
                // is caught below, and the partly filled object is returned.
                dd = (DmpDocumentationDiabetes)ExtractDmpAdministrativeData(reader, dd);
                dd = FillDmpWithDiabetesValues(dd);
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills diabetes details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentationDiabetes FillDmpWithDiabetesValues(DmpDocumentationDiabetes dd)
        {
            // Queries the diabetes procedure by documentation id. Without a row, only the
            // administrative data is kept.
            const string proc = "HA_GetDmpDocumentationDiabetes";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader diabetes = _Context.ExecuteReader(wrapper))
                {
                    if (diabetes.Read())
                    {
                        using (DataMappingHelper<DmpDocumentationDiabetes> helper = new DataMappingHelper<DmpDocumentationDiabetes>(dd, new DataReaderHelper(diabetes)))
                        {
                            // HbA1cValuePercentage reads the HbA1cValue column, the two training
                            // properties read TrainingStatus-prefixed columns, and Ulkus reads
                            // Ulcus. All other properties read the column of their own name.
                            helper.SetProperty(d => d.HbA1cValuePercentage, "HbA1cValue");
                            helper.SetProperty(d => d.HbA1cValueMol);
                            helper.SetProperty(d => d.AffectedFoot);
                            helper.SetProperty(d => d.WagnerStage);
                            helper.SetProperty(d => d.HypoglycemiaSinceLastDocumentation);
                            helper.SetProperty(d => d.ClinicalTreatmentsHbA1cSinceLastDocumentation);
                            helper.SetProperty(d => d.ClinicalTreatmentsSinceLastDocumentation);
                            helper.SetProperty(d => d.InsulinTreatment);
                            helper.SetProperty(d => d.OtherOralAntiDiabeticMedication);
                            helper.SetProperty(d => d.OtherAntihypertensiveMedication);
                            helper.SetProperty(d => d.PathUrinAlbuminExpulsion);
                            helper.SetProperty(d => d.FootStatus);
                            helper.SetProperty(d => d.PulseStatus);
                            helper.SetProperty(d => d.Esthesiometry);
                            helper.SetProperty(d => d.ArmstrongClassification);
                            helper.SetProperty(d => d.Injektionsstellen);
                            helper.SetProperty(d => d.DiabeticTraining, "TrainingStatusDiabeticTraining");
                            helper.SetProperty(d => d.HypertensionTraining, "TrainingStatusHypertensionTraining");
                            helper.SetProperty(d => d.TargetAgreementHbA1c);
                            helper.SetProperty(d => d.HbA1cZielwert);
                            helper.SetProperty(d => d.DiabetesType);
                            helper.SetProperty(d => d.AdditionalRiskForUlcus);
                            helper.SetProperty(d => d.UlcusRiscFootDeformity);
                            helper.SetProperty(d => d.UlcusRiscHyperKeratosisWithBleeding);
                            helper.SetProperty(d => d.UlcusRiscPriorUlcus);
                            helper.SetProperty(d => d.UlcusRiscPriorAmputation);
                            helper.SetProperty(d => d.Ulkus, "Ulcus");
                            helper.SetProperty(d => d.WoundInfection);
                            helper.SetProperty(d => d.FootInspectionInterval);
                            helper.SetProperty(d => d.TrainingPriorToDMP);
                        }

                        //  general mappings

                        DmpDocumentationGeneral general = dd.DocumentationGeneral;
                        // Extends the general section from the administrative step with the vital
                        // values.
                        using (DataMappingHelper<DmpDocumentationGeneral> helper = new DataMappingHelper<DmpDocumentationGeneral>(general, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.BloodPressureDiastolic);
                            helper.SetProperty(d => d.BloodPressureSystolic);
                            helper.SetProperty(d => d.BodyHeight);
                            helper.SetProperty(d => d.IsSmoker);
                            helper.SetProperty(d => d.SerumCreatinineMg);
                            helper.SetProperty(d => d.SerumCreatinineMol);
                            helper.SetProperty(d => d.SerumCreatinineNotSpecified);
                            helper.SetProperty(d => d.Weight);
                        }

                        #region OfferOfInformation

                        DmpOfferOfInformation dmpOfferOfInformation = new DmpOfferOfInformation();
                        using (DataMappingHelper<DmpOfferOfInformation> helper = new DataMappingHelper<DmpOfferOfInformation>(dmpOfferOfInformation, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.NonSmoking, "InformationNonSmoking");
                            helper.SetProperty(d => d.NutritionalAdvice, "InformationNutritionalAdvice");
                            helper.SetProperty(d => d.Workout, "InformationWorkout");
                        }
                        general.OfferOfInformation = dmpOfferOfInformation;

                        #endregion

                        #region SecondaryDisorders

                        DmpSecondaryDisorders dmpSecondaryDisorders = new DmpSecondaryDisorders();
                        using (DataMappingHelper<DmpSecondaryDisorders> helper = new DataMappingHelper<DmpSecondaryDisorders>(dmpSecondaryDisorders, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ArterialHypertension, "SecondaryDisorderArterialHypertension");
                            helper.SetProperty(d => d.AsthmaBronchiale, "SecondaryDisorderAsthmaBronchiale");
                            helper.SetProperty(d => d.Avk, "SecondaryDisorderAvk");
                            helper.SetProperty(d => d.ChronCardiacInsufficiency, "SecondaryDisorderChronCardiacInsufficiency");
                            helper.SetProperty(d => d.Copd, "SecondaryDisorderCopd");
                            helper.SetProperty(d => d.DiabetesMellitus, "SecondaryDisorderDiabetesMellitus");
                            helper.SetProperty(d => d.Khk, "SecondaryDisorderKhk");
                            helper.SetProperty(d => d.LipometabolicDisorder, "SecondaryDisorderLipometabolicDisorder");
                            helper.SetProperty(d => d.NotSpecified, "SecondaryDisorderNotSpecified");
                            helper.SetProperty(d => d.Stroke, "SecondaryDisorderStroke");
                        }
                        general.SecondaryDisorders = dmpSecondaryDisorders;

                        #endregion

                        // add general to documentation
                        dd.DocumentationGeneral = general;

                        #region LongTermConsequences

                        // The three long-term consequence flags read LongTermConsequence-prefixed
                        // columns.
                        DmpLongTermConsequences dmpLongTermConsequences = new DmpLongTermConsequences();
                        using (DataMappingHelper<DmpLongTermConsequences> helper = new DataMappingHelper<DmpLongTermConsequences>(dmpLongTermConsequences, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.DiabeticNephropathy, "LongTermConsequenceDiabeticNephropathy");
                            helper.SetProperty(d => d.DiabeticNeuropathy, "LongTermConsequenceDiabeticNeuropathy");
                            helper.SetProperty(d => d.DiabeticRetinopathy, "LongTermConsequenceDiabeticRetinopathy");
                        }
                        dd.LongTermConsequences = dmpLongTermConsequences;

                        #endregion

                        #region RelevantOccurences

                        // The diabetes occurrence flags use their own type and
                        // RelevantOccurence-prefixed columns, not the KHK occurrence type.
                        DmpRelevantOccurences dmpRelevantOccurences = new DmpRelevantOccurences();
                        using (DataMappingHelper<DmpRelevantOccurences> helper = new DataMappingHelper<DmpRelevantOccurences>(dmpRelevantOccurences, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.Amputation, "RelevantOccurenceAmputation");
                            helper.SetProperty(d => d.Blindness, "RelevantOccurenceBlindness");
                            helper.SetProperty(d => d.HeartAttack, "RelevantOccurenceHeartAttack");
                            helper.SetProperty(d => d.NephriticSubstituteTherapy, "RelevantOccurenceNephriticSubstituteTherapy");
                            helper.SetProperty(d => d.NoMentionedOccurrences, "RelevantOccurenceNoMentionedOccurrences");
                            helper.SetProperty(d => d.Stroke, "RelevantOccurenceStroke");
                        }
                        dd.RelevantOccurences = dmpRelevantOccurences;

                        #endregion

                        #region Glibenclamid

                        // Each medication block builds a fresh DmpMedicationStatus from its own
                        // column prefix. In this method only the platelet inhibitor and the ACE
                        // inhibitor also get an additional value.
                        DmpMedicationStatus dmpGlibenclamid = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpGlibenclamid, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "GlibenclamidContraIndication");
                            helper.SetProperty(d => d.Prescribed, "GlibenclamidPrescribed");
                        }
                        dd.Glibenclamid = dmpGlibenclamid;

                        #endregion

                        #region Metformin

                        DmpMedicationStatus dmpMetformin = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpMetformin, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "MetforminContraIndication");
                            helper.SetProperty(d => d.Prescribed, "MetforminPrescribed");
                        }
                        dd.Metformin = dmpMetformin;

                        #endregion

                        #region PlateletAggregationInhibitor

                        // Same preset identifier and display name as in the KHK mapping, so both
                        // types expose the coagulation value the same way.
                        DmpMedicationStatus dmpPlateletAggregationInhibitor = new DmpMedicationStatus()
                        {
                            AdditionalValueIdentifier = "PlateletAggregationInhibitorCoagulation",
                            AdditionalValueName = "Orale Antikoagulation"
                        };
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpPlateletAggregationInhibitor, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "PlateletAggregationInhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "PlateletAggregationInhibitorPrescribed");
                            helper.SetProperty(d => d.AdditionalValue, "PlateletAggregationInhibitorCoagulation");
                        }
                        dd.PlateletAggregationInhibitor = dmpPlateletAggregationInhibitor;

                        #endregion

                        #region SGLT2_Inhibitor

                        // SGLT2 inhibitors and GLP-1 receptor agonists use the plain two-flag
                        // pattern with their own column prefixes.
                        DmpMedicationStatus dmpSglt2Inhibitor = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpSglt2Inhibitor, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "SGLT2InhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "SGLT2InhibitorPrescribed");
                        }
                        dd.SGLT2_Inhibitor = dmpSglt2Inhibitor;

                        #endregion

                        #region GLP_1_Rezeptoragonist

                        DmpMedicationStatus dmpGlpRezeptorAgon = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpGlpRezeptorAgon, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "GLP1RezeptoragonistContraIndication");
                            helper.SetProperty(d => d.Prescribed, "GLP1RezeptoragonistPrescribed");
                        }
                        dd.GLP_1_Rezeptoragonist = dmpGlpRezeptorAgon;

                        #endregion

                        #region BetaBlocker

                        DmpMedicationStatus dmpBetaBlocker = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpBetaBlocker, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "BetaBlockerContraIndication");
                            helper.SetProperty(d => d.Prescribed, "BetaBlockerPrescribed");
                        }
                        dd.BetaBlocker = dmpBetaBlocker;

                        #endregion

                        #region AceInhibitor

                        // Same AT1 preset as in the KHK mapping.
                        DmpMedicationStatus dmpAceInhibitor = new DmpMedicationStatus()
                        {
                            AdditionalValueIdentifier = "AceInhibitorAT1",
                            AdditionalValueName = "AT1-Rezeptoantagonisten"
                        };
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpAceInhibitor, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "AceInhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "AceInhibitorPrescribed");
                            helper.SetProperty(d => d.AdditionalValue, "AceInhibitorAT1");
                        }
                        dd.AceInhibitor = dmpAceInhibitor;

                        #endregion

                        #region HmgCoaReductaseInhibitor

                        DmpMedicationStatus dmpHmgCoa = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpHmgCoa, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "HmgCoaReductaseInhibitorContraIndication");
                            helper.SetProperty(d => d.Prescribed, "HmgCoaReductaseInhibitorPrescribed");
                        }
                        dd.HmgCoaReductaseInhibitor = dmpHmgCoa;

                        #endregion

                        #region Thiaziddiuretika

                        DmpMedicationStatus dmpThiaziddiuretika = new DmpMedicationStatus();
                        using (DataMappingHelper<DmpMedicationStatus> helper = new DataMappingHelper<DmpMedicationStatus>(dmpThiaziddiuretika, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.ContraIndication, "ThiaziddiuretikaContraIndication");
                            helper.SetProperty(d => d.Prescribed, "ThiaziddiuretikaPrescribed");
                        }
                        dd.Thiaziddiuretika = dmpThiaziddiuretika;

                        #endregion

                        #region TrainingAdvised

                        DmpTrainingAdvised dmpTrainingAdvised = new DmpTrainingAdvised();
                        using (DataMappingHelper<DmpTrainingAdvised> helper = new DataMappingHelper<DmpTrainingAdvised>(dmpTrainingAdvised, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.DiabeticTraining, "TrainingAdvisedDiabeticTraining");
                            helper.SetProperty(d => d.HypertensionTraining, "TrainingAdvisedHypertensionTraining");
                            helper.SetProperty(d => d.None, "TrainingAdvisedNone");
                        }
                        // For diabetes the training-advised flags go to TrainingAdvised directly,
                        // not to a separate old property as in the KHK mapping.
                        dd.TrainingAdvised = dmpTrainingAdvised;

                        #endregion

                        #region RetinalAnalysis

                        // Retinal analysis holds two flags: initiated and performed.
                        DmpRetinalAnalysis dmpRetinalAnalysis = new DmpRetinalAnalysis();
                        using (DataMappingHelper<DmpRetinalAnalysis> helper = new DataMappingHelper<DmpRetinalAnalysis>(dmpRetinalAnalysis, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.Initiated, "RetinalAnalysisInitiated");
                            helper.SetProperty(d => d.Performed, "RetinalAnalysisPerformed");
                        }
                        dd.RetinalAnalysis = dmpRetinalAnalysis;

                        #endregion

                        #region DiabeticReferal

                        // Referral flags read DiabeticReferal-prefixed columns, including a None
                        // flag.
                        DmpDiabeticReferal dmpDiabeticReferal = new DmpDiabeticReferal();
                        using (DataMappingHelper<DmpDiabeticReferal> helper = new DataMappingHelper<DmpDiabeticReferal>(dmpDiabeticReferal, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.None, "DiabeticReferalNone");
                            helper.SetProperty(d => d.FootSyndrome, "DiabeticReferalFootSyndrome");
                            helper.SetProperty(d => d.Specialist, "DiabeticReferalSpecialist");
                            helper.SetProperty(d => d.Other, "DiabeticReferalOther");
                        }
                        dd.DiabeticReferal = dmpDiabeticReferal;

                        #endregion

                        #region eGFR

                        // The eGFR section reads the eGFRKOF and eGFRNichtBestimmt columns.
                        DmpEGFR dmpEgfr = new DmpEGFR();
                        using (DataMappingHelper<DmpEGFR> helper = new DataMappingHelper<DmpEGFR>(dmpEgfr, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.KOF, "eGFRKOF");
                            helper.SetProperty(d => d.NichtBestimmt, "eGFRNichtBestimmt");
                        }
                        dd.eGFR = dmpEgfr;

                        #endregion

                        #region FootTreatment

                        // Foot treatment and diabetic confinement each pair a YesNo value with an
                        // Initiated flag.
                        DmpFootTreatment dmpFootTreatment = new DmpFootTreatment();
                        using (DataMappingHelper<DmpFootTreatment> helper = new DataMappingHelper<DmpFootTreatment>(dmpFootTreatment, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.YesNo, "FootTreatmentYesNo");
                            helper.SetProperty(d => d.Initiated, "FootTreatmentInitiated");
                        }
                        dd.FootTreatment = dmpFootTreatment;

                        #endregion

                        #region DiabeticConfinement

                        DmpDiabeticConfinement dmpDiabeticConfinement = new DmpDiabeticConfinement();
                        using (DataMappingHelper<DmpDiabeticConfinement> helper = new DataMappingHelper<DmpDiabeticConfinement>(dmpDiabeticConfinement, new DataReaderHelper(diabetes)))
                        {
                            helper.SetProperty(d => d.YesNo, "DiabeticConfinementYesNo");
                            helper.SetProperty(d => d.Initiated, "DiabeticConfinementInitiated");
                        }
                        dd.DiabeticConfinement = dmpDiabeticConfinement;

                        #endregion
                    }
                }
            }
            // Returns the instance that was passed in, filled or not.
            return dd;
        }

        #endregion Diabetes

        #region Asthma

        /// <summary>
        /// Inserts the asthma dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The asthma documentation.</param>
        private void CreateDmpDocumentationAsthma(DmpDocumentation dmpDoc)
        {
            // The cast requires a DmpDocumentationAsthma. Any other runtime type throws
            // InvalidCastException.
            DmpDocumentationAsthma doc = (DmpDocumentationAsthma)dmpDoc;

            const string proc = "HA_CreateDmpDocumentationAsthma";

            // set administrative attributes
            // add specific asthma params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpAsthmaDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // General parameters first, then the asthma-specific ones. The call runs after the
                // generated id is set.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp asthma documentation.
        /// </summary>
        /// <param name="dmpDoc">The dmp asthma documentation.</param>
        private void UpdateDmpDocumentationAsthma(DmpDocumentation dmpDoc)
        {
            DmpDocumentationAsthma doc = (DmpDocumentationAsthma)dmpDoc;

            const string proc = "HA_UpdateDmpDocumentationAsthma";

            // set administrative attributes
            // add specific asthma params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpAsthmaDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // Same composition as the asthma insert, sent to the update procedure.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills Asthma data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private DmpDocumentation ExtractDmpDocumentationAsthma(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            DmpDocumentationAsthma dd = new DmpDocumentationAsthma();

            try
            {
                // Administrative data first, then the asthma procedure. A failure in either step
                // is caught below, and the partly filled object is returned.
                dd = (DmpDocumentationAsthma)ExtractDmpAdministrativeData(reader, dd);
                dd = FillDmpWithAsthmaValues(dd);
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills Asthma details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentationAsthma FillDmpWithAsthmaValues(DmpDocumentationAsthma dd)
        {
            // Queries the asthma procedure by documentation id. Without a row, only the
            // administrative data is kept.
            const string proc = "HA_GetDmpDocumentationAsthma";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader khk = _Context.ExecuteReader(wrapper))
                {
                    if (khk.Read())
                    {
                        using (DataMappingHelper<DmpDocumentationAsthma> helper = new DataMappingHelper<DmpDocumentationAsthma>(dd, new DataReaderHelper(khk)))
                        {
                            // Every asthma-specific property here reads the column of its own
                            // name, so no column names are given.
                            helper.SetProperty(d => d.SymptomFrequency);
                            helper.SetProperty(d => d.MedicationFrequency);
                            helper.SetProperty(d => d.RestrictionDailyActivity);
                            helper.SetProperty(d => d.DisorderSleep);
                            helper.SetProperty(d => d.TrainingPerceivedBeforeDMP);
                            helper.SetProperty(d => d.ClinicalTreatmentsSinceLastDocumentation);
                            helper.SetProperty(d => d.OtherMedicationsNone);
                            helper.SetProperty(d => d.OtherMedicationsSystemicGlucocorticoids);
                            helper.SetProperty(d => d.OtherMedicationsOther);
                            helper.SetProperty(d => d.InhalationTechniqueReviewed);
                            helper.SetProperty(d => d.TrainingAdvised);
                            helper.SetProperty(d => d.TrainingPerceived);
                            helper.SetProperty(d => d.AsthmaReferal);
                            helper.SetProperty(d => d.TherapyChange);
                        }

                        //  general mappings

                        DmpDocumentationGeneral general = dd.DocumentationGeneral;
                        // Extends the general section from the administrative step with the vital
                        // values.
                        using (DataMappingHelper<DmpDocumentationGeneral> helper = new DataMappingHelper<DmpDocumentationGeneral>(general, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.BloodPressureDiastolic);
                            helper.SetProperty(d => d.BloodPressureSystolic);
                            helper.SetProperty(d => d.BodyHeight);
                            helper.SetProperty(d => d.IsSmoker);
                            helper.SetProperty(d => d.SerumCreatinineMg);
                            helper.SetProperty(d => d.SerumCreatinineMol);
                            helper.SetProperty(d => d.SerumCreatinineNotSpecified);
                            helper.SetProperty(d => d.Weight);
                        }

                        #region OfferOfInformation

                        DmpOfferOfInformation dmpOfferOfInformation = new DmpOfferOfInformation();
                        using (DataMappingHelper<DmpOfferOfInformation> helper = new DataMappingHelper<DmpOfferOfInformation>(dmpOfferOfInformation, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.NonSmoking, "InformationNonSmoking");
                            helper.SetProperty(d => d.NutritionalAdvice, "InformationNutritionalAdvice");
                            helper.SetProperty(d => d.Workout, "InformationWorkout");
                        }
                        general.OfferOfInformation = dmpOfferOfInformation;

                        #endregion

                        #region SecondaryDisorders

                        DmpSecondaryDisorders dmpSecondaryDisorders = new DmpSecondaryDisorders();
                        using (DataMappingHelper<DmpSecondaryDisorders> helper = new DataMappingHelper<DmpSecondaryDisorders>(dmpSecondaryDisorders, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ArterialHypertension, "SecondaryDisorderArterialHypertension");
                            helper.SetProperty(d => d.AsthmaBronchiale, "SecondaryDisorderAsthmaBronchiale");
                            helper.SetProperty(d => d.Avk, "SecondaryDisorderAvk");
                            helper.SetProperty(d => d.ChronCardiacInsufficiency, "SecondaryDisorderChronCardiacInsufficiency");
                            helper.SetProperty(d => d.Copd, "SecondaryDisorderCopd");
                            helper.SetProperty(d => d.DiabetesMellitus, "SecondaryDisorderDiabetesMellitus");
                            helper.SetProperty(d => d.Khk, "SecondaryDisorderKhk");
                            helper.SetProperty(d => d.LipometabolicDisorder, "SecondaryDisorderLipometabolicDisorder");
                            helper.SetProperty(d => d.NotSpecified, "SecondaryDisorderNotSpecified");
                            helper.SetProperty(d => d.Stroke, "SecondaryDisorderStroke");
                        }

                        general.SecondaryDisorders = dmpSecondaryDisorders;

                        #endregion

                        // add general to documentation
                        dd.DocumentationGeneral = general;

                        #region PeakFlow

                        DmpAsthmaPeakFlow peakFlow = new DmpAsthmaPeakFlow();
                        using (DataMappingHelper<DmpAsthmaPeakFlow> helper = new DataMappingHelper<DmpAsthmaPeakFlow>(peakFlow, new DataReaderHelper(khk)))
                        {
                            // FEV1Value is tried first. PeakFlowValue is read only when that
                            // leaves Value without a value, so a present FEV1 value always wins
                            // over the peak flow column.
                            helper.SetProperty(d => d.Value, "FEV1Value");
                            if (!peakFlow.Value.HasValue)
                                helper.SetProperty(d => d.Value, "PeakFlowValue"); // in database-schema ProcArcDMPv14 the value is swaped.  VSTS #:14935 otherwise SetProperty would be overwritted by above setting
                            helper.SetProperty(d => d.Accomplished, "PeakFlowAccomplished");
                        }
                        dd.PeakFlow = peakFlow;

                        #endregion

                        // Mapping of Asthma- and CopdMedicationAttributes
                        DmpAsthmaCopdMedicationStatus asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        // One DmpAsthmaCopdMedicationStatus type serves four drug groups. A new
                        // instance is created before each mapping so the groups never share an
                        // object, and each group reads its own column prefix.
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "InhalativeGlucocorticoidsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "InhalativeGlucocorticoidsLongTimeMedication");
                            helper.SetProperty(d => d.None, "InhalativeGlucocorticoidsNone");
                            helper.SetProperty(d => d.ContraIndication, "InhalativeGlucocorticoidsContraIndication");
                        }
                        dd.InhalativeGlucocorticoids = asthmaCopdMedicationStatus;
                        asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "SystemicGlucocorticoidsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "SystemicGlucocorticoidsLongTimeMedication");
                            helper.SetProperty(d => d.None, "SystemicGlucocorticoidsNone");
                            helper.SetProperty(d => d.ContraIndication, "SystemicGlucocorticoidsContraIndication");
                        }
                        dd.SystemicGlucocorticoids = asthmaCopdMedicationStatus;
                        asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "InhalativeSympathomimeticsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "InhalativeSympathomimeticsLongTimeMedication");
                            helper.SetProperty(d => d.None, "InhalativeSympathomimeticsNone");
                            helper.SetProperty(d => d.ContraIndication, "InhalativeSympathomimeticsContraIndication");
                        }
                        dd.InhalativeSympathomimetics = asthmaCopdMedicationStatus;
                        asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "SympathomimeticsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "SympathomimeticsLongTimeMedication");
                            helper.SetProperty(d => d.None, "SympathomimeticsNone");
                            helper.SetProperty(d => d.ContraIndication, "SympathomimeticsContraIndication");
                        }
                        dd.Sympathomimetics = asthmaCopdMedicationStatus;

                        #region WrittenSelfManagementPlan

                        DmpTripleValue dmpWrittenSelfManagementPlan = new DmpTripleValue();
                        using (DataMappingHelper<DmpTripleValue> helper = new DataMappingHelper<DmpTripleValue>(dmpWrittenSelfManagementPlan, new DataReaderHelper(khk)))
                        {
                            // The self-management plan holds a YesNo value and an Other value from
                            // WrittenSelfManagementPlan-prefixed columns.
                            helper.SetProperty(d => d.YesNo, "WrittenSelfManagementPlanYesNo");
                            helper.SetProperty(d => d.Other, "WrittenSelfManagementPlanOther");

                        }
                        dd.WrittenSelfManagementPlan = dmpWrittenSelfManagementPlan;

                        #endregion
                    }
                }
            }
            return dd;
        }

        #endregion Asthma

        #region Copd

        /// <summary>
        /// Inserts the copd dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The copd documentation.</param>
        private void CreateDmpDocumentationCopd(DmpDocumentation dmpDoc)
        {
            // The cast requires a DmpDocumentationCopd. Any other runtime type throws
            // InvalidCastException.
            DmpDocumentationCopd doc = (DmpDocumentationCopd)dmpDoc;

            const string proc = "HA_CreateDmpDocumentationCopd";

            // set administrative attributes
            // add specific copd params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpCopdDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // General parameters first, then the COPD-specific ones. The call runs after the
                // generated id is set.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp copd documentation.
        /// </summary>
        /// <param name="dmpDoc">The dmp copd documentation.</param>
        private void UpdateDmpDocumentationCopd(DmpDocumentation dmpDoc)
        {
            DmpDocumentationCopd doc = (DmpDocumentationCopd)dmpDoc;

            const string proc = "HA_UpdateDmpDocumentationCopd";

            // set administrative attributes
            // add specific copd params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpCopdDataToWrapper(DmpDataAccessMapper.AddDmpGeneralDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc), doc))
            {
                // Same composition as the COPD insert, sent to the update procedure.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills Copd data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private DmpDocumentation ExtractDmpDocumentationCopd(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            DmpDocumentationCopd dd = new DmpDocumentationCopd();

            try
            {
                // Administrative data first, then the COPD procedure. A failure in either step is
                // caught below, and the partly filled object is returned.
                dd = (DmpDocumentationCopd)ExtractDmpAdministrativeData(reader, dd);
                dd = FillDmpWithCopdValues(dd);
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills Copd details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentationCopd FillDmpWithCopdValues(DmpDocumentationCopd dd)
        {
            // Queries the COPD procedure by documentation id. Without a row, only the
            // administrative data is kept.
            const string proc = "HA_GetDmpDocumentationCopd";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader khk = _Context.ExecuteReader(wrapper))
                {
                    if (khk.Read())
                    {
                        using (DataMappingHelper<DmpDocumentationCopd> helper = new DataMappingHelper<DmpDocumentationCopd>(dd, new DataReaderHelper(khk)))
                        {
                            // All COPD-specific properties read the column of their own name,
                            // including the smoking-cessation and physical-training advice flags.
                            helper.SetProperty(d => d.CurrentFev1Value);
                            helper.SetProperty(d => d.Fev1ValueNotSpecified);
                            helper.SetProperty(d => d.ExacerbationsSinceLastDocumentation);
                            helper.SetProperty(d => d.ClinicalTreatmentsSinceLastDocumentation);
                            helper.SetProperty(d => d.InhalationTechniqueReviewed);
                            helper.SetProperty(d => d.OtherMedicationsNone);
                            helper.SetProperty(d => d.OtherMedicationsTheophylline);
                            helper.SetProperty(d => d.OtherMedicationsInhalativeGlucocorticoids);
                            helper.SetProperty(d => d.OtherMedicationsSystemicGlucocorticoids);
                            helper.SetProperty(d => d.OtherMedicationsOther);
                            helper.SetProperty(d => d.TrainingAdvised);
                            helper.SetProperty(d => d.TrainingPerceived);
                            helper.SetProperty(d => d.CopdReferal);
                            helper.SetProperty(d => d.EstimatedOsteoporosisRisk);
                            helper.SetProperty(d => d.TrainingPriorToDMP);
                            helper.SetProperty(d => d.QuitSmokingAdvised);
                            helper.SetProperty(d => d.QuitSmokingProgrammeAdvised);
                            helper.SetProperty(d => d.QuitSmokingProgrammeVisited);
                            helper.SetProperty(d => d.PhysicalTrainingAdvised);
                        }

                        //  general mappings

                        DmpDocumentationGeneral general = dd.DocumentationGeneral;
                        // Extends the general section from the administrative step with the vital
                        // values.
                        using (DataMappingHelper<DmpDocumentationGeneral> helper = new DataMappingHelper<DmpDocumentationGeneral>(general, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.BloodPressureDiastolic);
                            helper.SetProperty(d => d.BloodPressureSystolic);
                            helper.SetProperty(d => d.BodyHeight);
                            helper.SetProperty(d => d.IsSmoker);
                            helper.SetProperty(d => d.SerumCreatinineMg);
                            helper.SetProperty(d => d.SerumCreatinineMol);
                            helper.SetProperty(d => d.SerumCreatinineNotSpecified);
                            helper.SetProperty(d => d.Weight);
                        }

                        #region OfferOfInformation

                        DmpOfferOfInformation dmpOfferOfInformation = new DmpOfferOfInformation();
                        using (DataMappingHelper<DmpOfferOfInformation> helper = new DataMappingHelper<DmpOfferOfInformation>(dmpOfferOfInformation, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.NonSmoking, "InformationNonSmoking");
                            helper.SetProperty(d => d.NutritionalAdvice, "InformationNutritionalAdvice");
                            helper.SetProperty(d => d.Workout, "InformationWorkout");
                        }
                        general.OfferOfInformation = dmpOfferOfInformation;

                        #endregion

                        #region SecondaryDisorders

                        DmpSecondaryDisorders dmpSecondaryDisorders = new DmpSecondaryDisorders();
                        using (DataMappingHelper<DmpSecondaryDisorders> helper = new DataMappingHelper<DmpSecondaryDisorders>(dmpSecondaryDisorders, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.ArterialHypertension, "SecondaryDisorderArterialHypertension");
                            helper.SetProperty(d => d.AsthmaBronchiale, "SecondaryDisorderAsthmaBronchiale");
                            helper.SetProperty(d => d.Avk, "SecondaryDisorderAvk");
                            helper.SetProperty(d => d.ChronCardiacInsufficiency, "SecondaryDisorderChronCardiacInsufficiency");
                            helper.SetProperty(d => d.Copd, "SecondaryDisorderCopd");
                            helper.SetProperty(d => d.DiabetesMellitus, "SecondaryDisorderDiabetesMellitus");
                            helper.SetProperty(d => d.Khk, "SecondaryDisorderKhk");
                            helper.SetProperty(d => d.LipometabolicDisorder, "SecondaryDisorderLipometabolicDisorder");
                            helper.SetProperty(d => d.NotSpecified, "SecondaryDisorderNotSpecified");
                            helper.SetProperty(d => d.Stroke, "SecondaryDisorderStroke");
                        }
                        general.SecondaryDisorders = dmpSecondaryDisorders;

                        #endregion

                        // add general to documentation
                        dd.DocumentationGeneral = general;

                        // Three drug groups reuse the asthma medication status type with fresh
                        // instances: short-acting and long-acting sympathomimetics, and
                        // long-acting anticholinergics.
                        DmpAsthmaCopdMedicationStatus asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "ShortTimeSympathomimeticsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "ShortTimeSympathomimeticsLongTimeMedication");
                            helper.SetProperty(d => d.None, "ShortTimeSympathomimeticsNone");
                            helper.SetProperty(d => d.ContraIndication, "ShortTimeSympathomimeticsContraIndication");
                        }
                        dd.ShortTimeSympathomimetics = asthmaCopdMedicationStatus;
                        asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "LongTimeSympathomimeticsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "LongTimeSympathomimeticsLongTimeMedication");
                            helper.SetProperty(d => d.None, "LongTimeSympathomimeticsNone");
                            helper.SetProperty(d => d.ContraIndication, "LongTimeSympathomimeticsContraIndication");
                        }
                        dd.LongTimeSympathomimetics = asthmaCopdMedicationStatus;
                        asthmaCopdMedicationStatus = new DmpAsthmaCopdMedicationStatus();
                        using (DataMappingHelper<DmpAsthmaCopdMedicationStatus> helper = new DataMappingHelper<DmpAsthmaCopdMedicationStatus>(asthmaCopdMedicationStatus, new DataReaderHelper(khk)))
                        {
                            helper.SetProperty(d => d.OnDemand, "LongTimeAnticholinergicsOnDemand");
                            helper.SetProperty(d => d.LongTimeMedication, "LongTimeAnticholinergicsLongTimeMedication");
                            helper.SetProperty(d => d.None, "LongTimeAnticholinergicsNone");
                            helper.SetProperty(d => d.ContraIndication, "LongTimeAnticholinergicsContraIndication");
                        }
                        dd.LongTimeAnticholinergics = asthmaCopdMedicationStatus;
                    }
                }
            }
            return dd;
        }

        #endregion Copd

        #region Brustkrebs

        /// <summary>
        /// Inserts the Brustkrebs dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The Brustkrebs documentation.</param>
        private void CreateDmpDocumentationBrustkrebs(DmpDocumentation dmpDoc)
        {
            // The cast requires a DmpDocumentationBrustkrebs. Any other runtime type throws
            // InvalidCastException.
            DmpDocumentationBrustkrebs doc = (DmpDocumentationBrustkrebs)dmpDoc;

            const string proc = "HA_CreateDmpDocumentationBrustkrebs";

            // set administrative attributes
            // add specific brustkrebs params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpBrustkrebsDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc))
            {
                // Unlike the chronic-disease types, only AddDmpBrustkrebsDataToWrapper fills this
                // wrapper; no general-data step is chained in front of it.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp Brustkrebs documentation.
        /// </summary>
        /// <param name="dmpDoc">The dmp brustkrebs documentation.</param>
        private void UpdateDmpDocumentationBrustkrebs(DmpDocumentation dmpDoc)
        {
            DmpDocumentationBrustkrebs doc = (DmpDocumentationBrustkrebs)dmpDoc;

            const string proc = "HA_UpdateDmpDocumentationBrustkrebs";

            // set administrative attributes
            // add specific brustkrebs params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpBrustkrebsDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), doc))
            {
                // Same single-mapper composition as the Brustkrebs insert, sent to the update
                // procedure.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills Brustkrebs data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private DmpDocumentation ExtractDmpDocumentationBrustkrebs(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            DmpDocumentationBrustkrebs dd = new DmpDocumentationBrustkrebs();

            try
            {
                // Administrative data first, then the Brustkrebs procedure. A failure in either
                // step is caught below, and the partly filled object is returned.
                dd = (DmpDocumentationBrustkrebs)ExtractDmpAdministrativeData(reader, dd);
                dd = FillDmpWithBrustkrebsValues(dd);
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills Brustkrebs details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        private DmpDocumentationBrustkrebs FillDmpWithBrustkrebsValues(DmpDocumentationBrustkrebs dd)
        {
            // Queries the Brustkrebs procedure by documentation id. Without a row, only the
            // administrative data is kept.
            const string proc = "HA_GetDmpDocumentationBrustkrebs";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader dataReader = _Context.ExecuteReader(wrapper))
                {
                    if (dataReader.Read())
                    {
                        using (DataMappingHelper<DmpDocumentationBrustkrebs> helper = new DataMappingHelper<DmpDocumentationBrustkrebs>(dd, new DataReaderHelper(dataReader)))
                        {
                            // The four enrolment reasons are read into string-typed properties
                            // with a Str suffix, from columns without that suffix. The
                            // documentation interval is read from TP_DokumentationsIntervall onto
                            // the documentation itself.
                            helper.SetProperty(d => d.IsPnp);
                            helper.SetProperty(d => d.Ein_ErstmanPrimaerTumorStr, "Ein_ErstmanPrimaerTumor");
                            helper.SetProperty(d => d.Ein_ManifestKolatBrustkrebsStr, "Ein_ManifestKolatBrustkrebs");
                            helper.SetProperty(d => d.Ein_LokoregionaeresRezidivStr, "Ein_LokoregionaeresRezidiv");
                            helper.SetProperty(d => d.Ein_FernmetastErstGesichertStr, "Ein_FernmetastErstGesichert");
                            helper.SetProperty(d => d.Ana_AktBehandStatusOpVorgehen);
                            helper.SetProperty(d => d.BSP_PraeNeoTherapie);
                            helper.SetProperty(d => d.BSP_M);
                            helper.SetProperty(d => d.BSP_Grading);
                            helper.SetProperty(d => d.BSP_ImmunhistHormonstatus);
                            helper.SetProperty(d => d.BSP_Her2NeuStatus);
                            helper.SetProperty(d => d.BSP_TNMClassification);
                            helper.SetProperty(d => d.BPK_Strahlentherapie);
                            helper.SetProperty(d => d.BPK_Chemotherapie);
                            helper.SetProperty(d => d.BPK_EndokrineTherapie);
                            helper.SetProperty(d => d.BPK_AntikTrastuzumab);
                            helper.SetProperty(d => d.BPK_AktAdjEndokrineTherapie);
                            helper.SetProperty(d => d.BPK_NebenwAktAdjEndokrineTherapie);
                            helper.SetProperty(d => d.BPK_FortfAdjEndokrineTherapie);
                            helper.SetProperty(d => d.BPK_DXABefund);
                            helper.SetProperty(d => d.SoB_LymphoedemVorhanden);
                            helper.SetProperty(d => d.SoB_SymptomatischesLymphoedem);
                            helper.SetProperty(d => d.SoB_EmpfehlungKoerperlTraining);
                            helper.SetProperty(d => d.SoB_ZNBesKardiotoxicTTherapie);
                            helper.SetProperty(d => d.SoB_Koerpergroesse);
                            helper.SetProperty(d => d.SoB_Koerpergewicht);
                            helper.SetProperty(d => d.EEW_EinschreibungWegen);
                            helper.SetProperty(d => d.LDE_BioptischeSicherungViszMet);
                            helper.SetProperty(d => d.LDE_BioptischeSicherungViszMet);
                            helper.SetProperty(d => d.DocumentationInterval, "TP_DokumentationsIntervall");
                        }

                        {
                            // Each bare brace block only scopes one sub-object's variable. The
                            // blocks have no condition and always run, in the order written.
                            DmpBK_Ana_BetroffeneBrust dmpBK_Ana_BetroffeneBrust = new DmpBK_Ana_BetroffeneBrust();
                            using (DataMappingHelper<DmpBK_Ana_BetroffeneBrust> helper = new DataMappingHelper<DmpBK_Ana_BetroffeneBrust>(dmpBK_Ana_BetroffeneBrust, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Rechts, "Ana_BEB_Rechts");
                                helper.SetProperty(d => d.Links, "Ana_BEB_Links");
                                helper.SetProperty(d => d.Beidseits, "Ana_BEB_Beidseits");
                            }
                            dd.Ana_BetroffeneBrust = dmpBK_Ana_BetroffeneBrust;
                        }

                        {
                            // Kinds of surgical therapy read Ana_AOT-prefixed columns, except
                            // OPGeplant, which reads Ana_OT_OPGeplant.
                            DmpBK_Ana_ArtOperativeTherapie dmpBK_Ana_ArtOperativeTherapie = new DmpBK_Ana_ArtOperativeTherapie();
                            using (DataMappingHelper<DmpBK_Ana_ArtOperativeTherapie> helper = new DataMappingHelper<DmpBK_Ana_ArtOperativeTherapie>(dmpBK_Ana_ArtOperativeTherapie, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.BET, "Ana_AOT_BET");
                                helper.SetProperty(d => d.Mastektomie, "Ana_AOT_Mastektomie");
                                helper.SetProperty(d => d.SentinelLymphknotenBiopsie, "Ana_AOT_SentLymphkBiopsie");
                                helper.SetProperty(d => d.AxillaereLymphonodektomie, "Ana_AOT_AxilLymphonodektomie");
                                helper.SetProperty(d => d.AnderesVorgehen, "Ana_AOT_AnderesVorgehen");
                                helper.SetProperty(d => d.KeineOP, "Ana_AOT_KeineOP");
                                helper.SetProperty(d => d.OPGeplant, "Ana_OT_OPGeplant");
                            }
                            dd.Ana_ArtOperativeTherapie = dmpBK_Ana_ArtOperativeTherapie;
                        }

                        {
                            // Each pT property reads the BSP_pT column whose suffix corresponds to
                            // it, including a KeineOP column.
                            DmpBK_BSP_pT dmpBK_BSP_pT = new DmpBK_BSP_pT();
                            using (DataMappingHelper<DmpBK_BSP_pT> helper = new DataMappingHelper<DmpBK_BSP_pT>(dmpBK_BSP_pT, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.x, "BSP_pT_x");
                                helper.SetProperty(d => d.Tis, "BSP_pT_Tis");
                                helper.SetProperty(d => d.Null, "BSP_pT_0");
                                helper.SetProperty(d => d.Eins, "BSP_pT_1");
                                helper.SetProperty(d => d.Zwei, "BSP_pT_2");
                                helper.SetProperty(d => d.Drei, "BSP_pT_3");
                                helper.SetProperty(d => d.Vier, "BSP_pT_4");
                                helper.SetProperty(d => d.KeineOP, "BSP_pT_KeineOP");
                            }
                            dd.BSP_pT = dmpBK_BSP_pT;
                        }

                        {
                            DmpBK_BSP_pN dmpBK_BSP_pN = new DmpBK_BSP_pN();
                            using (DataMappingHelper<DmpBK_BSP_pN> helper = new DataMappingHelper<DmpBK_BSP_pN>(dmpBK_BSP_pN, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.X, "BSP_pN_X");
                                helper.SetProperty(d => d.Null, "BSP_pN_0");
                                helper.SetProperty(d => d.Eins, "BSP_pN_1");
                                helper.SetProperty(d => d.Zwei, "BSP_pN_2");
                                helper.SetProperty(d => d.Drei, "BSP_pN_3");
                                helper.SetProperty(d => d.KeineOP, "BSP_pN_KeineOP");
                            }
                            dd.BSP_pN = dmpBK_BSP_pN;
                        }

                        {
                            // Resection status flags read BSP_RS-prefixed columns.
                            DmpBK_BSP_Resektionsstatus dmpBK_BSP_Resektionsstatus = new DmpBK_BSP_Resektionsstatus();
                            using (DataMappingHelper<DmpBK_BSP_Resektionsstatus> helper = new DataMappingHelper<DmpBK_BSP_Resektionsstatus>(dmpBK_BSP_Resektionsstatus, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.R0, "BSP_RS_R0");
                                helper.SetProperty(d => d.R1, "BSP_RS_R1");
                                helper.SetProperty(d => d.R2, "BSP_RS_R2");
                                helper.SetProperty(d => d.Unbekannt, "BSP_RS_Unbekannt");
                                helper.SetProperty(d => d.KeineOP, "BSP_RS_KeineOP");
                            }
                            dd.BSP_Resektionsstatus = dmpBK_BSP_Resektionsstatus;
                        }


                        // This section and the BTF therapy section below are assigned without an
                        // enclosing block, which has the same effect as the blocked ones.
                        DmpBK_BTR_AndAbgTherapie dmpBK_BTR_AndAbgTherapie = new DmpBK_BTR_AndAbgTherapie();
                        using (DataMappingHelper<DmpBK_BTR_AndAbgTherapie> helper = new DataMappingHelper<DmpBK_BTR_AndAbgTherapie>(dmpBK_BTR_AndAbgTherapie, new DataReaderHelper(dataReader)))
                        {
                            helper.SetProperty(d => d.Praeoperativ, "BTR_AAT_Praeoperativ");
                            helper.SetProperty(d => d.Exzision, "BTR_AAT_Exzision");
                            helper.SetProperty(d => d.Mastektomie, "BTR_AAT_Mastektomie");
                            helper.SetProperty(d => d.Strahlentherapie, "BTR_AAT_Strahlentherapie");
                            helper.SetProperty(d => d.Chemotherapie, "BTR_AAT_Chemotherapie");
                            helper.SetProperty(d => d.EndokrineTherapie, "BTR_AAT_EndoTherapie");
                            helper.SetProperty(d => d.Andere, "BTR_AAT_Andere");
                            helper.SetProperty(d => d.Keine, "BTR_AAT_Keine");
                        }
                        dd.BTR_AndAbgTherapie = dmpBK_BTR_AndAbgTherapie;

                        {
                            // Metastasis localisations read BTF_LOK-prefixed columns.
                            DmpBK_BTF_Lokalisation dmpBK_BTF_Lokalisation = new DmpBK_BTF_Lokalisation();
                            using (DataMappingHelper<DmpBK_BTF_Lokalisation> helper = new DataMappingHelper<DmpBK_BTF_Lokalisation>(dmpBK_BTF_Lokalisation, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Leber, "BTF_LOK_Leber");
                                helper.SetProperty(d => d.Lunge, "BTF_LOK_Lunge");
                                helper.SetProperty(d => d.Knochen, "BTF_LOK_Knochen");
                                helper.SetProperty(d => d.Andere, "BTF_LOK_Andere");
                                helper.SetProperty(d => d.ZNS, "BTF_LOK_ZNS");
                            }
                            dd.BTF_Lokalisation = dmpBK_BTF_Lokalisation;
                        }

                        DmpBK_BTF_AndAbgTherapie dmpBK_BTF_AndAbgTherapie = new DmpBK_BTF_AndAbgTherapie();
                        using (DataMappingHelper<DmpBK_BTF_AndAbgTherapie> helper = new DataMappingHelper<DmpBK_BTF_AndAbgTherapie>(dmpBK_BTF_AndAbgTherapie, new DataReaderHelper(dataReader)))
                        {
                            helper.SetProperty(d => d.Operativ, "BTF_AAT_Operativ");
                            helper.SetProperty(d => d.Strahlentherapie, "BTF_AAT_Strahlentherapie");
                            helper.SetProperty(d => d.Chemotherapie, "BTF_AAT_Chemotherapie");
                            helper.SetProperty(d => d.EndokrineTherapie, "BTF_AAT_EndoTherapie");
                            helper.SetProperty(d => d.Andere, "BTF_AAT_Andere");
                            helper.SetProperty(d => d.Keine, "BTF_AAT_Keine");
                        }
                        dd.BTF_AndAbgTherapie = dmpBK_BTF_AndAbgTherapie;

                        {
                            // The bisphosphonate and denosumab sections each pair JaNein with
                            // Kontraindikation. The BTF and BFE variants read different column
                            // prefixes into different types.
                            DmpBK_BTF_BisphoTheraKnochMet dmpBK_BTF_BisphoTheraKnochMet = new DmpBK_BTF_BisphoTheraKnochMet();
                            using (DataMappingHelper<DmpBK_BTF_BisphoTheraKnochMet> helper = new DataMappingHelper<DmpBK_BTF_BisphoTheraKnochMet>(dmpBK_BTF_BisphoTheraKnochMet, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.JaNein, "BTF_BTK_JaNein");
                                helper.SetProperty(d => d.Kontraindikation, "BTF_BTK_Kontraindikation");
                            }
                            dd.BTF_BisphoTheraKnochMet = dmpBK_BTF_BisphoTheraKnochMet;
                        }

                        {
                            DmpBK_BTF_DenosumabTheraKnochMet dmpBK_BTF_DenosumabTheraKnochMet = new DmpBK_BTF_DenosumabTheraKnochMet();
                            using (DataMappingHelper<DmpBK_BTF_DenosumabTheraKnochMet> helper = new DataMappingHelper<DmpBK_BTF_DenosumabTheraKnochMet>(dmpBK_BTF_DenosumabTheraKnochMet, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.JaNein, "BTF_DTK_JaNein");
                                helper.SetProperty(d => d.Kontraindikation, "BTF_DTK_Kontraindikation");
                            }
                            dd.BTF_DenosumabTheraKnochMet = dmpBK_BTF_DenosumabTheraKnochMet;
                        }

                        {
                            // Each manifestation section pairs a Datum with a Nein flag from its
                            // own LDE column prefix.
                            DmpBK_LDE_ManiLokoRez dmpBK_LDE_ManiLokoRez = new DmpBK_LDE_ManiLokoRez();
                            using (DataMappingHelper<DmpBK_LDE_ManiLokoRez> helper = new DataMappingHelper<DmpBK_LDE_ManiLokoRez>(dmpBK_LDE_ManiLokoRez, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Datum, "LDE_ManiLokoRez_Datum");
                                helper.SetProperty(d => d.Nein, "LDE_ManiLokoRez_Nein");
                            }
                            dd.LDE_ManiLokoRez = dmpBK_LDE_ManiLokoRez;
                        }

                        {
                            DmpBK_LDE_ManiKontraBrk dmpBK_LDE_ManiKontraBrk = new DmpBK_LDE_ManiKontraBrk();
                            using (DataMappingHelper<DmpBK_LDE_ManiKontraBrk> helper = new DataMappingHelper<DmpBK_LDE_ManiKontraBrk>(dmpBK_LDE_ManiKontraBrk, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Datum, "LDE_ManiKontraBrk_Datum");
                                helper.SetProperty(d => d.Nein, "LDE_ManiKontraBrk_Nein");
                            }
                            dd.LDE_ManiKontraBrk = dmpBK_LDE_ManiKontraBrk;
                        }

                        {
                            DmpBK_LDE_ManiFernMeta dmpBK_LDE_ManiFernMeta = new DmpBK_LDE_ManiFernMeta();
                            using (DataMappingHelper<DmpBK_LDE_ManiFernMeta> helper = new DataMappingHelper<DmpBK_LDE_ManiFernMeta>(dmpBK_LDE_ManiFernMeta, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Datum, "LDE_MFM_Datum");
                                helper.SetProperty(d => d.Leber, "LDE_MFM_Leber");
                                helper.SetProperty(d => d.Lunge, "LDE_MFM_Lunge");
                                helper.SetProperty(d => d.Knochen, "LDE_MFM_Knochen");
                                helper.SetProperty(d => d.Andere, "LDE_MFM_Andere");
                                helper.SetProperty(d => d.Nein, "LDE_MFM_Nein");
                                // ZNS reads the LDE_LOK_ZNS column, not one with the LDE_MFM
                                // prefix used by the other fields of this section.
                                helper.SetProperty(d => d.ZNS, "LDE_LOK_ZNS");
                            }
                            dd.LDE_ManiFernMeta = dmpBK_LDE_ManiFernMeta;
                        }

                        {
                            // Current treatment status flags read BFE_ABS-prefixed columns.
                            DmpBK_BFE_AktBehandStatus dmpBK_BFE_AktBehandStatus = new DmpBK_BFE_AktBehandStatus();
                            using (DataMappingHelper<DmpBK_BFE_AktBehandStatus> helper = new DataMappingHelper<DmpBK_BFE_AktBehandStatus>(dmpBK_BFE_AktBehandStatus, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Vollremission, "BFE_ABS_Vollremission");
                                helper.SetProperty(d => d.Teilremission, "BFE_ABS_Teilremission");
                                helper.SetProperty(d => d.NoChange, "BFE_ABS_NoChange");
                                helper.SetProperty(d => d.Progress, "BFE_ABS_Progress");
                            }
                            dd.BFE_AktBehandStatus = dmpBK_BFE_AktBehandStatus;
                        }

                        {
                            // Therapies since the last documentation are split into locoregional
                            // (BFE_LLR) and distant (BFE_LTF) sections.
                            DmpBK_BFE_LetzteDokuAbgTherLR dmpBK_BFE_LetzteDokuAbgTherLR = new DmpBK_BFE_LetzteDokuAbgTherLR();
                            using (DataMappingHelper<DmpBK_BFE_LetzteDokuAbgTherLR> helper = new DataMappingHelper<DmpBK_BFE_LetzteDokuAbgTherLR>(dmpBK_BFE_LetzteDokuAbgTherLR, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Keine, "BFE_LLR_Keine");
                                helper.SetProperty(d => d.Praeoperativ, "BFE_LLR_Praeoperativ");
                                helper.SetProperty(d => d.Exzision, "BFE_LLR_Exzision");
                                helper.SetProperty(d => d.Mastektomie, "BFE_LLR_Mastektomie");
                                helper.SetProperty(d => d.Strahlentherapie, "BFE_LLR_Strahlentherapie");
                                helper.SetProperty(d => d.Chemotherapie, "BFE_LLR_Chemotherapie");
                                helper.SetProperty(d => d.EndokrineTherapie, "BFE_LLR_EndokrineTherapie");
                                helper.SetProperty(d => d.Andere, "BFE_LLR_Andere");
                            }
                            dd.BFE_LetzteDokuAbgTherLR = dmpBK_BFE_LetzteDokuAbgTherLR;
                        }

                        {
                            DmpBK_BFE_LetzteDokuAbgTherFern dmpBK_BFE_LetzteDokuAbgTherFern = new DmpBK_BFE_LetzteDokuAbgTherFern();
                            using (DataMappingHelper<DmpBK_BFE_LetzteDokuAbgTherFern> helper = new DataMappingHelper<DmpBK_BFE_LetzteDokuAbgTherFern>(dmpBK_BFE_LetzteDokuAbgTherFern, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.Operativ, "BFE_LTF_Operativ");
                                helper.SetProperty(d => d.Strahlentherapie, "BFE_LTF_Strahlentherapie");
                                helper.SetProperty(d => d.Chemotherapie, "BFE_LTF_Chemotherapie");
                                helper.SetProperty(d => d.EndokrineTherapie, "BFE_LTF_EndokrineTherapie");
                                helper.SetProperty(d => d.Andere, "BFE_LTF_Andere");
                                helper.SetProperty(d => d.Keine, "BFE_LTF_Keine");
                            }
                            dd.BFE_LetzteDokuAbgTherFern = dmpBK_BFE_LetzteDokuAbgTherFern;
                        }

                        {
                            DmpBK_BFE_BisphoTheraKnochMet dmpBK_BFE_BisphoTheraKnochMet = new DmpBK_BFE_BisphoTheraKnochMet();
                            using (DataMappingHelper<DmpBK_BFE_BisphoTheraKnochMet> helper = new DataMappingHelper<DmpBK_BFE_BisphoTheraKnochMet>(dmpBK_BFE_BisphoTheraKnochMet, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.JaNein, "BFE_BTK_JaNein");
                                helper.SetProperty(d => d.Kontraindikation, "BFE_BTK_Kontraindikation");
                            }
                            dd.BFE_BisphoTheraKnochMet = dmpBK_BFE_BisphoTheraKnochMet;
                        }

                        {
                            DmpBK_BFE_DenosumabTheraKnochMet dmpBK_BFE_DenosumabTheraKnochMet = new DmpBK_BFE_DenosumabTheraKnochMet();
                            using (DataMappingHelper<DmpBK_BFE_DenosumabTheraKnochMet> helper = new DataMappingHelper<DmpBK_BFE_DenosumabTheraKnochMet>(dmpBK_BFE_DenosumabTheraKnochMet, new DataReaderHelper(dataReader)))
                            {
                                helper.SetProperty(d => d.JaNein, "BFE_DTK_JaNein");
                                helper.SetProperty(d => d.Kontraindikation, "BFE_DTK_Kontraindikation");
                            }
                            dd.BFE_DenosumabTheraKnochMet = dmpBK_BFE_DenosumabTheraKnochMet;
                        }

                    }
                }
            }
            // Returns the instance that was passed in, filled or not.
            return dd;
        }

        #endregion Brustkrebs

        #region Hks

        /// <summary>
        /// Inserts the HKSDocumentation.
        /// </summary>
        /// <param name="doc">The hks documentation.</param>
        private void CreateHKSDocumentation(DmpDocumentation doc)
        {
            // The cast requires an HksDocumentation. Both HKSD and HKSND documentations reach this
            // method.
            HksDocumentation hksDocumentation = (HksDocumentation)doc;

            const string proc = "HA_CreateHKSDocumentation";

            // add specific hks params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddHksDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), hksDocumentation))
            {
                // HKS also builds its wrapper with a single mapper call and no general-data step.
                // The generated id is already set when CreateDmpDocumentation calls this.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates the dmp hks documentation.
        /// </summary>
        /// <param name="doc">The dmp hks documentation.</param>
        private void UpdateHKSDocumentation(DmpDocumentation doc)
        {
            HksDocumentation hksDocumentation = (HksDocumentation)doc;

            const string proc = "HA_UpdateHKSDocumentation";

            // set administrative attributes
            // add specific hks params to wrapper. this also add the parent parameters 
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddHksDataToWrapper(_Context.GetStoredProcCommandWrapper(proc), hksDocumentation))
            {
                // Same single-mapper composition as the HKS insert, sent to the update procedure.
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Fills Hks data fields in <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">reader is null</exception>
        private HksDocumentation ExtractHksDocumentation(IDataReader reader)
        {
            Guard.ArgumentNotNull(reader, "IDataReader");

            HksDocumentation dd = new HksDocumentation();

            try
            {
                // Administrative data first, then the HKS procedure. A failure in either step is
                // caught below, and the partly filled object is returned.
                dd = (HksDocumentation)ExtractDmpAdministrativeData(reader, dd);
                dd = FillHKSWithValues(dd);
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return dd;
        }

        /// <summary>
        /// Fills Hks details of <see cref="Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentation"/> with given db-data from 
        /// <see cref="System.Data.IDataReader"/>
        /// </summary>
        private HksDocumentation FillHKSWithValues(HksDocumentation dd)
        {
            // Queries the HKS procedure by documentation id. No general section is extended here,
            // so DocumentationGeneral keeps only the interval and next planned date.
            const string proc = "HA_GetHKSDocumentation";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dd.DmpDocumentationId);

                using (IDataReader dataReader = _Context.ExecuteReader(wrapper))
                {
                    if (dataReader.Read())
                    {
                        using (DataMappingHelper<HksDocumentation> helper = new DataMappingHelper<HksDocumentation>(dd, new DataReaderHelper(dataReader)))
                        {
                            // Two properties read differently named columns:
                            // VerdachtAndererHautkrebs reads VDAndererHautkrebs, and
                            // SonstigerAbklaerungsbeduerftigerBefund reads
                            // SonstAbklaerungsbedBefund. All others read the column of their own
                            // name.
                            helper.SetProperty(d => d.MalignesMelanom);
                            helper.SetProperty(d => d.Basalzellkarzinom);
                            helper.SetProperty(d => d.SpinozellulaeresKarzinom);
                            helper.SetProperty(d => d.CheckUp35);
                            helper.SetProperty(d => d.Ueberweisung);
                            helper.SetProperty(d => d.MalignesMelanomDerma);
                            helper.SetProperty(d => d.BasalzellkarzinomDerma);
                            helper.SetProperty(d => d.SpinozellulaeresKarzinomDerma);
                            helper.SetProperty(d => d.Biopsie);
                            helper.SetProperty(d => d.HistoMalignesMelanom);
                            helper.SetProperty(d => d.MelanomInSitu);
                            helper.SetProperty(d => d.MelanomInvasiv);
                            helper.SetProperty(d => d.MelanomSize);
                            helper.SetProperty(d => d.HistoBasalkarzinom);
                            helper.SetProperty(d => d.BasalkarzinomHorizontalDiameter);
                            helper.SetProperty(d => d.BasalkarzinomVerticalDiameter);
                            helper.SetProperty(d => d.HistoSpinozellulaeresKarzinom);
                            helper.SetProperty(d => d.KarzinomInSitu);
                            helper.SetProperty(d => d.KarzinomInvasiv);
                            helper.SetProperty(d => d.KarzinomSize);
                            helper.SetProperty(d => d.VerdachtAndererHautkrebs, "VDAndererHautkrebs");
                            helper.SetProperty(d => d.SonstigerAbklaerungsbeduerftigerBefund, "SonstAbklaerungsbedBefund");
                            helper.SetProperty(d => d.UeberweisungAnDermatologen);
                            helper.SetProperty(d => d.UeberweiserHatHKSDurchgefuehrt);
                            helper.SetProperty(d => d.VDAndererHautkrebsDerma);
                            helper.SetProperty(d => d.AnzahlBiopsien);
                            helper.SetProperty(d => d.AnderweitigeTherapieOderDiagnostik);
                            helper.SetProperty(d => d.DerzeitKeineWeitereTherapieOderDiagnostik);
                            helper.SetProperty(d => d.HistoAndererHautkrebs);
                            helper.SetProperty(d => d.HistoAtypischerNN);
                            helper.SetProperty(d => d.HistoJcdAtypischerNN);
                            helper.SetProperty(d => d.HistoAktinischeKeratose);
                            helper.SetProperty(d => d.HistoAndereNRHautveraenderung);
                        }
                    }
                }
            }
            // Returns the instance that was passed in, filled or not.
            return dd;
        }

        #endregion Hks

        /// <summary>
        /// Inserts the dmp documentation and returns the generated id
        /// </summary>
        /// <param name="dmpDocumentation">The dmp documentation.</param>
        /// <param name="creationContext">The creation context.</param>
        /// <returns>The created dmp documentation</returns>
        public DmpDocumentation CreateDmpDocumentation(DmpDocumentation dmpDocumentation, DmpQueryContext creationContext)
        {
            // create administrative part
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpAdministrativeDataToWrapper(_Context.GetStoredProcCommandWrapper("HA_CreateDmpDocumentation"), dmpDocumentation, creationContext))
            {
                // fetch generated id, important for subsequent calls
                using (IDataReader idReader = _Context.ExecuteReader(wrapper))
                {
                    // Ids are written back only when the procedure returns a row. Without one,
                    // DmpDocumentationId keeps its earlier value, and the type-specific insert
                    // below uses that value. DmpPatientParticipation must be non-null, since it is
                    // dereferenced here and in the switch.
                    if (idReader.Read())
                    {
                        // Convert.ToInt64 accepts whichever integer column type the procedure
                        // returns for either id.
                        dmpDocumentation.DmpDocumentationId = Convert.ToInt64(((IDataRecord)idReader)["DmpDocumentationId"]);
                        dmpDocumentation.DmpPatientParticipation.DmpPatientParticipationId = Convert.ToInt64(((IDataRecord)idReader)["DmpPatientParticipationId"]);
                    }
                }

                #region Call accoring creation method for dmp type

                // The participation's identifying name picks the type-specific insert. The object
                // must be of the matching class, because each create method casts it. An
                // unrecognised name inserts only the administrative part.
                switch (dmpDocumentation.DmpPatientParticipation.IdentifyingName)
                {
                    case "DMP_DIA1":
                    case "DMP_DIA2":
                        CreateDmpDocumentationDiabetes(dmpDocumentation);
                        break;
                    case "DMP_KHK":
                        CreateDmpDocumentationKhk(dmpDocumentation);
                        break;
                    case "DMP_OST":
                        CreateDmpDocumentationOst(dmpDocumentation);
                        break;
                    case "DMP_ASTHMA":
                        CreateDmpDocumentationAsthma(dmpDocumentation);
                        break;
                    case "DMP_COPD":
                        CreateDmpDocumentationCopd(dmpDocumentation);
                        break;
                    case "DMP_BRK":
                        CreateDmpDocumentationBrustkrebs(dmpDocumentation);
                        break;
                    case "HKSD":
                    case "HKSND":
                        CreateHKSDocumentation(dmpDocumentation);
                        break;
                }

                #endregion

            }
            // Returns the same instance, now carrying the generated documentation and
            // participation ids.
            return dmpDocumentation;
        }

        /// <summary>
        /// Updates the dmp documentation.
        /// </summary>
        /// <param name="dmpDoc">The dmp documentation.</param>
        public void UpdateDmpDocumentation(DmpDocumentation dmpDoc)
        {
            // set administrative attributes
            using (DBCommandWrapper wrapper = DmpDataAccessMapper.AddDmpAdministrativeDataToWrapper(_Context.GetStoredProcCommandWrapper("HA_UpdateDmpDocumentation"), dmpDoc))
            {
                // These five parameters are appended after the mapper's own: the id that selects
                // the row, the three Sdda values, and ScheinId, which is typed as Int32.
                wrapper.AddInParameter("@DmpDocumentationId", DbType.Int64, dmpDoc.DmpDocumentationId);
                wrapper.AddInParameter("@SddaKV", DbType.Int32, dmpDoc.SddaKV);
                wrapper.AddInParameter("@SddaKTGruppe", DbType.Int32, dmpDoc.SddaKTGruppe);
                wrapper.AddInParameter("@SddaKbvIdentifierDmp", DbType.Int32, dmpDoc.SddaKbvIdentifierDmp);
                wrapper.AddInParameter("@ScheinId", DbType.Int32, dmpDoc.ScheinId);

                // The administrative update runs and completes before the type-specific procedure
                // below is called. The two are separate calls on the context.
                _Context.ExecuteNonQuery(wrapper);

                // Same name-to-method mapping as in CreateDmpDocumentation. An unrecognised name
                // updates only the administrative part.
                switch (dmpDoc.DmpPatientParticipation.IdentifyingName)
                {
                    case "DMP_DIA1":
                    case "DMP_DIA2":
                        UpdateDmpDocumentationDiabetes(dmpDoc);
                        break;
                    case "DMP_KHK":
                        UpdateDmpDocumentationKhk(dmpDoc);
                        break;
                    case "DMP_OST":
                        UpdateDmpDocumentationOst(dmpDoc);
                        break;
                    case "DMP_ASTHMA":
                        UpdateDmpDocumentationAsthma(dmpDoc);
                        break;
                    case "DMP_COPD":
                        UpdateDmpDocumentationCopd(dmpDoc);
                        break;
                    case "DMP_BRK":
                        UpdateDmpDocumentationBrustkrebs(dmpDoc);
                        break;
                    case "HKSD": // produkt.exe does not delete the contract names after cancel therefore both need to be checked
                    case "HKSND":
                        UpdateHKSDocumentation(dmpDoc);
                        break;
                }
            }
        }

        /// <summary>
        /// Move a DMP to a different Schein (Draggen des DMPs)
        /// </summary>
        /// <param name="patientId">Patient Id</param>
        /// <param name="sourceScheinID">ScheinID of the Schein the DMP is currently asigned to</param>
        /// <param name="destinationScheinID">ScheinID of the Schein the DMP is supposed to be asigned to</param>
        public void MoveDMPToSchein(long patientId, long sourceScheinID, long destinationScheinID)
        {
            // Loads every recognised documentation of the patient through the shared dispatch.
            // Each one costs its own type-specific query before any update starts.
            DmpDocumentation[] _tmp = this.GetDmpDocumentationsByPatientId(patientId);
            List<DmpDocumentation> _MoveDmp = new List<DmpDocumentation>();
            if (_tmp != null && _tmp.Length != 0)
            {
                _MoveDmp.AddRange(_tmp);
            }

            // No documentations means there is nothing to move, so the method returns without
            // touching the database.
            if (_MoveDmp == null || _MoveDmp.Count < 1)
            {
                return;
            }

            foreach (DmpDocumentation doc in _MoveDmp)
            {
                // Only documentations currently on the source Schein move. Each one is written
                // back with a full UpdateDmpDocumentation, so all its fields are resent, not only
                // ScheinId. With documentations on Schein 1, 2 and 1 and source 1, two updates
                // run.
                if (doc.ScheinId.Equals(sourceScheinID))
                {
                    doc.ScheinId = destinationScheinID;
                    this.UpdateDmpDocumentation(doc);
                }
            }
        }

        #region Datenannahmestelle

        /// <summary>
        /// ID of the data acceptance point.
        /// </summary>
        /// <param name="datenannahmestellenId">The datenannahmestellen id.</param>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public DmpDatenannahmestelle GetDatenannahmestelleById(Guid datenannahmestellenId, DateTime? date)
        {
            DmpDatenannahmestelle searchResult = null;

            const string proc = "C_SDDA_XMLSearch";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // A null date is replaced by the current local time.
                wrapper.AddInParameter("@Date", DbType.DateTime, date.HasValue ? date.Value : DateTime.Now);
                // The GUID goes into the search XML in the braced "B" format and is wrapped in
                // DAID elements by mode 5. The same mode 5 is passed to the procedure.
                wrapper.AddInParameter("@searchword", DbType.Xml, GetXMPFromSearchWord(datenannahmestellenId.ToString("B"), 5));
                wrapper.AddInParameter("@mode", DbType.Int32, 5);

                using (IDataReader srReader = _Context.ExecuteReader(wrapper))
                {
                    // Only the first match is mapped. A GUID with no row gives null.
                    if (srReader.Read())
                    {
                        searchResult = ExtractDatenannahmestelle(srReader);
                    }
                }
            }
            return searchResult;
        }

        /// <summary>
        /// Gets the Datenannahmestellen for the given date, kv area, dmp and kt group.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="kv">The kv area.</param>
        /// <param name="kbvIdDmp">The kbv dmp identifier.</param>
        /// <param name="KTGroup">The KT group.</param>
        /// <returns></returns>
        public List<DmpDatenannahmestelle> GetDatenannahmestelle(DateTime date, int kv, int kbvIdDmp, int KTGroup)
        {
            List<DmpDatenannahmestelle> result = new List<DmpDatenannahmestelle>();

            const string proc = "C_SDDA_GetSDDA";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@Date", DbType.DateTime, date);
                wrapper.AddInParameter("@KV", DbType.Int32, kv);
                wrapper.AddInParameter("@KbvIdentifierDmp", DbType.Int32, kbvIdDmp);
                wrapper.AddInParameter("@KTGruppe", DbType.Int32, KTGroup);

                using (IDataReader daReader = _Context.ExecuteReader(wrapper))
                {
                    // Every row becomes one entry, in procedure order. An empty result gives an
                    // empty list.
                    while (daReader.Read())
                    {
                        DmpDatenannahmestelle tmp = ExtractDatenannahmestelle(daReader);
                        if (tmp != null)
                            result.Add(tmp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Searches for DmpDatenannahmestelle according  parameter
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="searchWord">The search word.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="kvarea">The KV ares.</param>
        /// <param name="dmpKbvIdentifier">The kbv dmp identifier.</param>
        /// <param name="ktgroup">The KT Group.</param>
        /// <returns></returns>
        public List<DmpDatenannahmestelle> SearchDatenannahmestelle(DateTime date, string searchWord, int mode
            , long? kvarea, int? dmpKbvIdentifier, int? ktgroup)
        {
            List<DmpDatenannahmestelle> result = new List<DmpDatenannahmestelle>();

            const string proc = "C_SDDA_XMLSearch";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // The procedure mode falls back to 1 when there is no search word.
                // GetXMPFromSearchWord still receives the caller's mode, but with an empty word it
                // returns its fixed empty DAS document anyway.
                int intSP_Mode = 1;
                if (!string.IsNullOrEmpty(searchWord))
                {
                    intSP_Mode = mode;
                }

                wrapper.AddInParameter("@Date", DbType.DateTime, date);
                wrapper.AddInParameter("@searchword", DbType.Xml, GetXMPFromSearchWord(searchWord, mode));
                wrapper.AddInParameter("@mode", DbType.Int32, intSP_Mode);

                // The three optional filters are not added at all when they are null, so the
                // wrapper then carries only date, search XML and mode.
                if (kvarea.HasValue)
                {
                    wrapper.AddInParameter("@KV", DbType.Int64, kvarea);
                }

                if (dmpKbvIdentifier.HasValue)
                {
                    wrapper.AddInParameter("@KbvIdentifierDmp", DbType.Int32, dmpKbvIdentifier);
                }

                if (ktgroup.HasValue)
                {
                    wrapper.AddInParameter("@KTGruppe", DbType.Int32, ktgroup);
                }

                using (IDataReader srReader = _Context.ExecuteReader(wrapper))
                {
                    while (srReader.Read())
                    {
                        // Each match triggers one summary query, and its rows are folded into the
                        // match's identifier, KV-area and KT-group lists without duplicates. For
                        // summary rows (KV 1, KT 2, DMP A) and (KV 1, KT 3, DMP A), A and KV 1 are
                        // added once, and KT groups 2 and 3 are both added. Duplicate detection
                        // for areas and groups uses the equality DmpKvArea and DmpKtGroup define.
                        DmpDatenannahmestelle searchResult = ExtractDatenannahmestelle(srReader);
                        if (searchResult != null)
                        {
                            List<DmpDaSummaryResult> daSummaryElement = GetSummaryByDaGUID(searchResult.DatenannahmestellenGUID, date);
                            foreach (DmpDaSummaryResult item in daSummaryElement)
                            {
                                if (!searchResult.DmpIdentifiers.Contains(item.KbvIdentifierDmp))
                                    searchResult.DmpIdentifiers.Add(item.KbvIdentifierDmp);

                                DmpKvArea kvArea = new DmpKvArea(item.KV, item.KVName);
                                if (!searchResult.KvAreas.Contains(kvArea))
                                    searchResult.KvAreas.Add(kvArea);

                                DmpKtGroup ktGroup = new DmpKtGroup(item.KTGroup, item.KTGroupName);
                                if (!searchResult.KtGroups.Contains(ktGroup))
                                    searchResult.KtGroups.Add(ktGroup);
                            }

                            result.Add(searchResult);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the XMP from search word.
        /// </summary>
        /// <param name="searchWord">The search word.</param>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        private string GetXMPFromSearchWord(string searchWord, int mode)
        {
            if (!string.IsNullOrEmpty(searchWord))
            {
                string xmlStructure = "<ArrayOfString>";
                // Splits on single spaces and semicolons without removing empty entries. "abc;
                // def" yields "abc", "", "def", so the output contains an empty element between
                // the two words.
                string[] searchWordList = searchWord.Split(new char[] { ' ', ';' });
                string strSearchType = "<DAS>{0}</DAS>";
                // The mode only chooses the element name: 1 DAS, 2 DMP, 3 KV, 4 KT, 5 DAID. Any
                // other mode falls back to DAS, like mode 1.
                switch (mode)
                {
                    case 1:
                        strSearchType = "<DAS>{0}</DAS>";
                        break;
                    case 2:
                        strSearchType = "<DMP>{0}</DMP>";
                        break;
                    case 3:
                        strSearchType = "<KV>{0}</KV>";
                        break;
                    case 4:
                        strSearchType = "<KT>{0}</KT>";
                        break;
                    case 5:
                        strSearchType = "<DAID>{0}</DAID>";
                        break;
                    default:    //Expected no action
                        strSearchType = "<DAS>{0}</DAS>";
                        break;
                }

                foreach (string item in searchWordList)
                {
                    // Each part is escaped with SecurityElement.Escape before formatting, so
                    // characters such as < and & become XML entities inside the element. For mode
                    // 3 and "a b" the result is
                    // <ArrayOfString><KV>a</KV><KV>b</KV></ArrayOfString>.
                    xmlStructure += string.Format(CultureInfo.CurrentCulture, strSearchType, SecurityElement.Escape(item));
                }

                return xmlStructure + "</ArrayOfString>";
            }

            // Null or empty input gives a fixed document with one empty DAS element, whatever the
            // mode.
            return "<ArrayOfString><DAS></DAS></ArrayOfString>";
        }

        /// <summary>
        /// Creates or updates a data acceptance point using the provided dmp data acceptance point
        /// </summary>
        /// <param name="da">The da.</param>
        /// <param name="kvDmpKtXml">The kv dmp kt XML.</param>
        /// <returns></returns>
        public Guid UpdateDatenannahmestelle(DmpDatenannahmestelle da, string kvDmpKtXml, DateTime createdDate)
        {
            Guid datenstelleGuid = Guid.Empty;

            const string proc = "C_SDDA_SetSDDA";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // The KV, DMP and KT assignment travels as one XML parameter prepared by the
                // caller. All name, address and contact fields are copied unchanged from the
                // data-acceptance point.
                wrapper.AddInParameter("@KVDMPKT", DbType.Xml, kvDmpKtXml);
                wrapper.AddInParameter("@OrganizationIK", DbType.String, da.OrganizationIK);
                wrapper.AddInParameter("@DatenannahmestellenGUID", DbType.Guid, da.DatenannahmestellenGUID);
                wrapper.AddInParameter("@Organization", DbType.String, da.Organization);
                wrapper.AddInParameter("@Name", DbType.String, da.Name);
                wrapper.AddInParameter("@Street", DbType.String, da.Street);
                wrapper.AddInParameter("@HouseNumber", DbType.String, da.HouseNumber);
                wrapper.AddInParameter("@State", DbType.String, da.State);
                wrapper.AddInParameter("@FederalState", DbType.String, da.FederalState);
                wrapper.AddInParameter("@AddressAffix", DbType.String, da.AddressAffix);
                wrapper.AddInParameter("@NameAffix", DbType.String, da.NameAffix);
                wrapper.AddInParameter("@NameAlt", DbType.String, da.NameAlt);
                wrapper.AddInParameter("@CellPhone", DbType.String, da.CellPhone);
                wrapper.AddInParameter("@POBox", DbType.String, da.POBox);
                wrapper.AddInParameter("@ZIP", DbType.String, da.ZIP);
                wrapper.AddInParameter("@City", DbType.String, da.City);
                wrapper.AddInParameter("@Firstname", DbType.String, da.Firstname);
                wrapper.AddInParameter("@Lastname", DbType.String, da.Lastname);
                wrapper.AddInParameter("@Prefix", DbType.String, da.Prefix);
                wrapper.AddInParameter("@Phone", DbType.String, da.Phone);
                wrapper.AddInParameter("@Fax", DbType.String, da.Fax);
                wrapper.AddInParameter("@Email", DbType.String, da.Email);
                wrapper.AddInParameter("@Http", DbType.String, da.Http);
                wrapper.AddInParameter("@Ftp", DbType.String, da.Ftp);
                wrapper.AddInParameter("@CreatedDate", DbType.DateTime, createdDate);

                using (IDataReader idReader = _Context.ExecuteReader(wrapper))
                {
                    // The GUID is read from the first column of the first row. With no row
                    // Guid.Empty is returned, which callers can test for.
                    if (idReader.Read())
                    {
                        datenstelleGuid = idReader.GetGuid(0);
                    }
                }
            }

            return datenstelleGuid;
        }

        /// <summary>
        /// Deletes the Datenstelle with the given GUID.
        /// </summary>
        /// <param name="id">The ID.</param>
        public void DeleteDatenannahmestelle(Guid id)
        {
            const string proc = "C_SDDA_DeleteSDDA";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // Deletion is keyed only by the GUID. Any related rows are left to the procedure.
                wrapper.AddInParameter("@DatenannahmestellenGUID", DbType.Guid, id);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Extracts the datanstelle from the data reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        private DmpDatenannahmestelle ExtractDatenannahmestelle(IDataReader reader)
        {
            long? documenationId;

            // Discards the documentation id for callers that read plain data-acceptance-point
            // rows.
            return ExtractDatenannahmestelle(reader, out documenationId);
        }

        /// <summary>
        /// Extracts the datanstelle from the data reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="documenationId">The documentation id, if the reader provides one.</param>
        /// <returns></returns>
        private DmpDatenannahmestelle ExtractDatenannahmestelle(IDataReader reader, out long? documenationId)
        {
            DmpDatenannahmestelle searchResult = new DmpDatenannahmestelle();
            documenationId = null;
            // A mapping failure is caught below, and the partly filled object is returned, so
            // neither overload returns null.
            try
            {
                DataReaderHelper dah = new DataReaderHelper(reader);

                // Only search result sets carry DocuDmpDocumentationId. When the column is absent
                // the id stays null, and SearchDocumentation then skips the row.
                if (dah.ColumnExists("DocuDmpDocumentationId"))
                {
                    documenationId = dah.GetInt64("DocuDmpDocumentationId");
                }

                using (DataMappingHelper<DmpDatenannahmestelle> helper = new DataMappingHelper<DmpDatenannahmestelle>(searchResult, dah))
                {
                    // Column names are given explicitly even where they match the property. The
                    // last three read the KbvIdentifierDmp, KTGruppe and KV columns into the
                    // Sdda-prefixed properties.
                    helper.SetProperty(d => d.DatenannahmestellenGUID, "DatenannahmestellenGUID");
                    helper.SetProperty(d => d.Organization, "Organization");
                    helper.SetProperty(d => d.OrganizationIK, "OrganizationIK");
                    helper.SetProperty(d => d.Name, "Name");
                    helper.SetProperty(d => d.Email, "Email");
                    helper.SetProperty(d => d.Street, "Street");
                    helper.SetProperty(d => d.HouseNumber, "HouseNumber");
                    helper.SetProperty(d => d.State, "State");
                    helper.SetProperty(d => d.FederalState, "FederalState");
                    helper.SetProperty(d => d.AddressAffix, "AddressAffix");
                    helper.SetProperty(d => d.NameAffix, "NameAffix");
                    helper.SetProperty(d => d.NameAlt, "NameAlt");
                    helper.SetProperty(d => d.Fax, "Fax");
                    helper.SetProperty(d => d.ZIP, "ZIP");
                    helper.SetProperty(d => d.City, "City");
                    helper.SetProperty(d => d.Firstname, "Firstname");
                    helper.SetProperty(d => d.Lastname, "Lastname");
                    helper.SetProperty(d => d.Prefix, "Prefix");
                    helper.SetProperty(d => d.Phone, "Phone");
                    helper.SetProperty(d => d.CellPhone, "CellPhone");
                    helper.SetProperty(d => d.POBox, "POBox");
                    helper.SetProperty(d => d.Http, "Http");
                    helper.SetProperty(d => d.Ftp, "Ftp");
                    helper.SetProperty(d => d.KVCMailAddress, "kvc_ServiceAddress");
                    helper.SetProperty(d => d.KVCMailAddressValidFrom, "kvc_AddressValidFrom");
                    helper.SetProperty(d => d.KVCMailAddressValidUntil, "kvc_AddressValidUntil");
                    helper.SetProperty(d => d.IsManuallyArranged, "IsManuallyArranged");
                    helper.SetProperty(d => d.SearchResult, "SearchResult");
                    helper.SetProperty(d => d.SddaDmpKbvIdentifier, "KbvIdentifierDmp");
                    helper.SetProperty(d => d.SddaKtGroup, "KTGruppe");
                    helper.SetProperty(d => d.SddaKvArea, "KV");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return searchResult;
        }

        /// <summary>
        /// Gets the Summary about the given DA
        /// </summary>
        /// <param name="datenstelleGuid">The datenstelle GUID.</param>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public List<DmpDaSummaryResult> GetSummaryByDaGUID(Guid datenstelleGuid, DateTime date)
        {
            List<DmpDaSummaryResult> result = new List<DmpDaSummaryResult>();

            const string proc = "C_SDDA_GetSummaryByDaGUID";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DaGUID", DbType.Guid, datenstelleGuid);
                wrapper.AddInParameter("@Date", DbType.DateTime, date);

                using (IDataReader daReader = _Context.ExecuteReader(wrapper))
                {
                    while (daReader.Read())
                    {
                        // One summary per row. ExtractDaSummary reads by position, so the
                        // procedure's column order matters.
                        DmpDaSummaryResult tmp = ExtractDaSummary(daReader);
                        if (tmp != null)
                            result.Add(tmp);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Extracts the Summary from reader for table C_DI_DA.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        private DmpDaSummaryResult ExtractDaSummary(IDataReader reader)
        {
            DmpDaSummaryResult searchResult = new DmpDaSummaryResult();
            // Columns are read by position, so the procedure's column order is part of the
            // contract. Ordinal 3 is not read, and ordinal 6 holds the DMP identifier, which is
            // cast to DmpKbvIdentifier.
            searchResult.DatenannahmestellenGUID = reader.GetGuid(0);
            searchResult.KV = reader.GetInt32(1);
            searchResult.KVName = reader.GetString(2);
            searchResult.KTGroup = reader.GetInt32(4);
            searchResult.KTGroupName = reader.GetString(5);
            searchResult.KbvIdentifierDmp = (DmpKbvIdentifier)reader.GetInt32(6);

            return searchResult;
        }

        /// <summary>
        /// Gets the DmpKvAreas
        /// </summary>
        /// <returns></returns>
        public List<DmpKvArea> GetDMPKVGeltungsbereiche()
        {
            List<DmpKvArea> result = new List<DmpKvArea>();

            const string proc = "C_SDDA_GetDMPKVGeltungsbereich";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                // Uses the current local time as the validity date for the areas.
                wrapper.AddInParameter("@Date", DbType.DateTime, DateTime.Now);

                using (IDataReader daReader = _Context.ExecuteReader(wrapper))
                {
                    while (daReader.Read())
                    {
                        // Reads the area number and name from ordinals 2 and 3 of each row; the
                        // first two columns are not used.
                        DmpKvArea kvArea = new DmpKvArea(daReader.GetInt32(2),daReader.GetString(3));
                        result.Add(kvArea);
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Gets the DmpKtGroups
        /// </summary>
        /// <returns></returns>
        public List<DmpKtGroup> GetDMPKTGroups()
        {
            List<DmpKtGroup> result = new List<DmpKtGroup>();

            const string proc = "C_SDDA_GetKTGruppen";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                using (IDataReader daReader = _Context.ExecuteReader(wrapper))
                {
                    while (daReader.Read())
                    {
                        // Reads the group number and name from ordinals 0 and 1; the procedure
                        // takes no parameters.
                        DmpKtGroup ktGroup = new DmpKtGroup(daReader.GetInt32(0), daReader.GetString(1));
                        result.Add(ktGroup);
                    }
                }
            }

            return result;

        }

        /// <summary>
        /// Checks the OrganizationIK for a unique value for one Datenstelle.
        /// </summary>
        /// <param name="organisationIK">The organization IK.</param>
        /// <param name="datenstelleGuid">the Datenstelle GUID.</param>
        /// <returns></returns>
        internal bool CheckUniqueTempOrgIK(string organisationIK, Guid datenstelleGuid)
        {
            const string proc = "C_SDDA_GetTempSDDAByOrganizationIK";

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
            {
                wrapper.AddInParameter("@DaGUID", DbType.Guid, datenstelleGuid);
                wrapper.AddInParameter("@OrganizationIK", DbType.String, organisationIK);

                using (IDataReader daReader = _Context.ExecuteReader(wrapper))
                {
                    // The first row returned means another entry already uses the IK, so the
                    // method returns false at once. Only an empty result gives true.
                    while (daReader.Read())
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion Datenannahmestelle

        #region Search

        /// <summary>
        /// Search for documentations using given filter.
        /// </summary>
        /// <param name="searchCriteria">Filter to apply to search.</param>
        public List<DmpExportSearchResult> SearchDocumentation(DmpExportSearchCriteria searchCriteria)
        {
            List<DmpExportSearchResult> searchResults = new List<DmpExportSearchResult>();

            try
            {
                const string proc = "HA_DMPGetDocumentationList";

                using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper(proc))
                {
                    // Every criterion is passed even when it is unset. The status flags become an
                    // XML list through GetStatusXml, which yields null when no status is given.
                    wrapper.AddInParameter("@CostCenterId", DbType.Int64, searchCriteria.CostCenterId);
                    wrapper.AddInParameter("@CareProviderId", DbType.Int64, searchCriteria.CareProviderId);
                    wrapper.AddInParameter("@DateFrom", DbType.DateTime, searchCriteria.DateFrom);
                    wrapper.AddInParameter("@DateUntil", DbType.DateTime, searchCriteria.DateUntil);
                    wrapper.AddInParameter("@DmpFallnummer", DbType.String, searchCriteria.DmpFallNummer);
                    wrapper.AddInParameter("@Gender", DbType.Int16, searchCriteria.Gender);
                    wrapper.AddInParameter("@PatientId", DbType.Int64, searchCriteria.PatientId);
                    wrapper.AddInParameter("@Geburtsdatum", DbType.String, searchCriteria.PatientBirhDate);
                    wrapper.AddInParameter("@PatientSearchText", DbType.String, searchCriteria.PatientSearchText);
                    wrapper.AddInParameter("@KbvIdentifierDmp", DbType.Int32, searchCriteria.KbvIdentifierDmp);
                    wrapper.AddInParameter("@Ik", DbType.String, searchCriteria.Ik);
                    wrapper.AddInParameter("@Status", DbType.Xml, GetStatusXml(searchCriteria.Status));
                    wrapper.AddInParameter("@eMDType", DbType.Int16, searchCriteria.eMDExportType);

                    // The data-acceptance-point filter is added only for a set criterion with a
                    // non-empty GUID.
                    if (searchCriteria.Datenannahmestelle != null
                        && searchCriteria.Datenannahmestelle.DatenannahmestellenGUID != Guid.Empty)
                    {
                        wrapper.AddInParameter(
                            "@DatenannahmestellenGUID",
                            DbType.Guid,
                            searchCriteria.Datenannahmestelle.DatenannahmestellenGUID);
                    }

                    using (IDataReader srReader = _Context.ExecuteReader(wrapper))
                    {
                        while (srReader.Read())
                        {
                            // First result set: one search result per row. Each is enriched with
                            // the printable insurance name, which costs one service call per row,
                            // and with its own data-acceptance point read from the Sdda columns.
                            // The collection starts empty and is filled from the second result
                            // set.
                            DmpExportSearchResult searchResult = ExtractSearchResult(srReader);
                            if (searchResult != null)
                            {
                                FetchPrintableHealthInsuranceName(ref searchResult);
                                searchResult.Datenannahmestelle = ExtractDatanstelleFromSearchResult(srReader);
                                searchResult.DatenannahmestelleCollection = new List<DmpDatenannahmestelle>();
                                searchResults.Add(searchResult);
                            }
                        }

                        #region DatenannahmestelleCollection

                        // get NextResult (only one table)
                        if (srReader.NextResult())
                        {
                            while (srReader.Read())
                            {
                                long? docId;
                                // Second result set: each row is matched to a search result by its
                                // documentation id, using a linear Find per row. Rows without the
                                // id column, or without a matching result, are dropped.
                                DmpDatenannahmestelle dasCollectionResult = ExtractDatenannahmestelle(srReader, out docId);

                                if (docId.HasValue)
                                {
                                    DmpExportSearchResult sr = searchResults.Find(sr1 => sr1.DmpDocumentationId == docId.Value);
                                    if (sr != null)
                                    {
                                        sr.DatenannahmestelleCollection.Add(dasCollectionResult);
                                    }
                                }
                            }
                        }
                        #endregion

                    }

                    // Wenn im DMP-Modul eine Suche erfolgt und bei einem Papier-Eintrag keine
                    // Datenannahmestelle hinterlegt ist aber bei der Krankenkasse in der
                    // Versichertenkarte eine zugeordnet wird (Name, Org-Id, IK), dann soll
                    // diese Info auch im DMP-Modul verfügbar sein. Einige Krankenkassen liefern mehrere
                    // Datenannahmestllen wenn die Angabe im DMP-Schein nicht klar ist
                    foreach (DmpExportSearchResult result in searchResults)
                    {
                        // SddaName / SddaOrganization / SddaIK is empty --> KK-Data is empty as well!
                        if (string.IsNullOrEmpty(result.DatenannahmestelleName) && string.IsNullOrEmpty(result.OrganizationIK))
                        {
                            // Exactly one collected entry supplies both name and IK. With two or
                            // more entries the name and IK stay empty, because no single entry is
                            // chosen.
                            if (result.DatenannahmestelleCollection != null && result.DatenannahmestelleCollection.Count == 1)
                            {
                                // we have linked that this was provided by KK yet no KK-info provided in DmpDocumentation / DmpDocumE
                                result.DatenannahmestelleName = result.DatenannahmestelleCollection[0].Name;
                                result.OrganizationIK = result.DatenannahmestelleCollection[0].OrganizationIK;
                            }
                            else if (result.DatenannahmestelleCollection == null || result.DatenannahmestelleCollection.Count == 0)
                            {
                                // if not directly by KK provided we may have printed the forms with a certain DAS
                                if (result.Datenannahmestelle != null && !result.MoreThan1DasProvided &&
                                        !result.DatenannahmestelleManuallySelected && !string.IsNullOrEmpty(result.Datenannahmestelle.Name))
                                {
                                    // we have printed the scheins using a DAS (yet not the one by KK! --> overwritten)
                                    if (result.DatenannahmestelleCollection == null)
                                    {
                                        result.DatenannahmestelleCollection = new List<DmpDatenannahmestelle>();
                                    }
                                    // The printed data-acceptance point becomes the only
                                    // collection entry and supplies the name. OrganizationIK stays
                                    // empty in this branch.
                                    result.DatenannahmestelleCollection.Add(result.Datenannahmestelle);
                                    result.DatenannahmestelleName = result.Datenannahmestelle.Name;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return searchResults;
        }

        /// <summary>
        /// retrieve InsuranceNameAndInsuranceComplement (name + care type) from insurance card
        /// </summary>
        /// <param name="searchResult"></param>
        private void FetchPrintableHealthInsuranceName(ref DmpExportSearchResult searchResult)
        {
            Ktab insuranceComplement = default(Ktab);
            // Status supplement 6 maps to KTAB 02 (BVG), and 7 or 8 map to KTAB 01 (social security agreement). Any other value
            // keeps the enum default.
            switch (searchResult.InsuranceCardStatusergaenzung)
            {
                case "6":
                    insuranceComplement = Ktab.BVG;
                    break;
                case "7":
                case "8":
                    insuranceComplement = Ktab.Sozialversicherungsabkommen;
                    break;
            }
            // The display text of the Ktab value is looked up without a resource manager. Only its
            // first space-separated word is kept below.
            string insuranceComplementDisplayText = ContainerTools.GetDisplayText(insuranceComplement, (ResourceManager)null);
            if (!String.IsNullOrEmpty(insuranceComplementDisplayText))
            {
                string[] splittedInsuranceComplementDisplayText = insuranceComplementDisplayText.Split(' ');
                if (splittedInsuranceComplementDisplayText != null && splittedInsuranceComplementDisplayText.Length >= 1)
                {
                    insuranceComplementDisplayText = splittedInsuranceComplementDisplayText[0]; // get the only one that is now used for display: "IV Vertrag" or "DMP Vertrag"
                }
            }

            // Resolves the KT service from the service locator on every call.
            // GetKassennameBedruckung combines the card's VKNR with that word as of the current
            // time.
            IKTService trafficService = Dorrezo.Common.Services.ServiceManager.GetService<IKTService>();
            string insuranceNameAndInsuranceComplement = trafficService.GetKassennameBedruckung(searchResult.InsuranceCardVKNR, insuranceComplementDisplayText, DateTime.Now);
            // Falls back to the plain insurance name from the row when the service returns null or
            // an empty string.
            searchResult.HealthInsurancePrintable = !String.IsNullOrEmpty(insuranceNameAndInsuranceComplement) ? insuranceNameAndInsuranceComplement : searchResult.HealthInsurance;
        }

        /// <summary>
        /// Gets the inner XML for search datenstelle.
        /// </summary>
        /// <param name="searchResult">The search result.</param>
        /// <returns></returns>
        private string GetInnerXMLForSearchDatenstelle(DmpExportSearchResult searchResult)
        {
            // Builds one Item with four empty elements that carry the values as id attributes,
            // such as <Item><DocumenationId id="7" /><KV id="…" /><KTGroup id="…"
            // /><KbvIdentifierDMP id="…" /></Item>. Numbers are formatted with the current
            // culture.
            string xmlElementTemplate = "<{0} id=\"{1}\" />";

            string innerXML = String.Format(CultureInfo.CurrentCulture, xmlElementTemplate, "DocumenationId", searchResult.DmpDocumentationId);
            innerXML += String.Format(CultureInfo.CurrentCulture, xmlElementTemplate, "KV", searchResult.KV);
            innerXML += String.Format(CultureInfo.CurrentCulture, xmlElementTemplate, "KTGroup", searchResult.KTGruppe);
            innerXML += String.Format(CultureInfo.CurrentCulture, xmlElementTemplate, "KbvIdentifierDMP", searchResult.KbvIdentifierDmp);

            return "<Item>" + innerXML + "</Item>";
        }

        /// <summary>
        /// Extracts the search result from reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>created <see name="Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult" /></returns>
        private DmpExportSearchResult ExtractSearchResult(IDataReader reader)
        {
            DmpExportSearchResult searchResult = new DmpExportSearchResult();

            try
            {
                using (DataMappingHelper<DmpExportSearchResult> helper = new DataMappingHelper<DmpExportSearchResult>(searchResult, new DataReaderHelper(reader)))
                {
                    // Most columns carry a Docu, Pat, InsuranceCard or Sdda prefix that the
                    // property names lack, so the column name is given explicitly.
                    helper.SetProperty(d => d.CareProviderId);
                    helper.SetProperty(d => d.CareProviderName);
                    helper.SetProperty(d => d.DmpDocumentationId, "DocuDmpDocumentationId");
                    helper.SetProperty(d => d.CreatedDate, "DocuCreatedDate");
                    helper.SetProperty(d => d.PrintedDate, "DocuPrintedDate");
                    helper.SetProperty(d => d.SignatureDate, "DocuSignatureDate");
                    helper.SetProperty(d => d.OrganizationIK, "DocuOrganizationIK");
                    helper.SetProperty(d => d.KbvIdentifierDmp, "DocuKbvIdentifierDmp");
                    helper.SetProperty(d => d.KV, "DocuKV");
                    helper.SetProperty(d => d.KTGruppe, "DocuKTGruppe");
                    helper.SetProperty(d => d.IdentifyingName, "ContractIdentifyingName");
                    helper.SetProperty(d => d.Status, "DocuStatus");
                    helper.SetProperty(d => d.IsFirstDocumentation, "DocuFirstDocumentation");
                    helper.SetProperty(d => d.DmpFallNummer, "PatDmpFallnummer");
                    helper.SetProperty(d => d.DocumentationInterval, "DocuDocumentationInterval");
                    helper.SetProperty(d => d.ExportedDate, "ExportedDate");
                    helper.SetProperty(d => d.NextDocumentationDate, "DocuNextDocumentationPlanned");
                    helper.SetProperty(d => d.MembershipID, "InsuranceCardMembershipID");
                    helper.SetProperty(d => d.InsurantState, "InsuranceCardVersichertenStatus");
                    helper.SetProperty(d => d.HealthInsurance, "InsuranceCardKVName");
                    helper.SetProperty(d => d.InsuranceCardStatusergaenzung, "InsuranceCardStatusergaenzung");
                    helper.SetProperty(d => d.InsuranceCardIsApproved, "InsuranceCardIsApproved");
                    helper.SetProperty(d => d.InsuranceCardApprovalDate, "InsuranceCardApprovalDate");
                    helper.SetProperty(d => d.InsuranceCardLastRead, "InsuranceCardLastRead");
                    helper.SetProperty(d => d.InsuranceCardVKNR, "InsuranceCardVKNR");
                    helper.SetProperty(d => d.ExportedUserId, "ExportUserId");
                    helper.SetProperty(d => d.DatenannahmestelleName, "SddaName");

                    // Must follow the ExportUserId mapping above, because the user lookup reads
                    // that id. The patient columns mapped after it do not affect the lookup.
                    AssignUserNameById(searchResult);

                    helper.SetProperty(d => d.PatientName, "PatName");
                    helper.SetProperty(d => d.PatientFirstName, "PatFirstName");
                    helper.SetProperty(d => d.PatientBirhDate, "PatBirthDate");
                    helper.SetProperty(d => d.PatientId, "PatPatientID");
                    helper.SetProperty(d => d.MoreThan1DasProvided, "SddaMoreThan1");
                    helper.SetProperty(d => d.DatenannahmestelleManuallySelected, "SddaManuallySelected");
                    helper.SetProperty(d => d.DatenannahmestelleName, "SddaDatenstelleName");
                }

                // Build text from signature date into format Qx/yyyy
                if (searchResult.SignatureDate.HasValue)
                {
                    // The quarter text is the quarter index as an integer and the year, joined by
                    // a slash.
                    Quarter quarter = new Quarter(searchResult.SignatureDate.Value);
                    searchResult.Quarter = string.Format(CultureInfo.CurrentCulture, "{0}/{1}", (int)quarter.QuarterIndex, quarter.Year);
                }

                // Build the DueDate from the signature date and the DocumentationInterval
                if (searchResult.SignatureDate.HasValue &&
                       searchResult.DocumentationInterval.HasValue)
                {
                    // The due date counts from the signature date. For HKSD/HKSND with
                    // the two-year interval it is 24 months; otherwise it is 3 months when the
                    // interval equals the enum default, else 6. For example, signed 15 Jan with
                    // the default interval gives a due date of 15 Apr.
                    int intervalMonths = (searchResult.IdentifyingName == "HKSD" || searchResult.IdentifyingName == "HKSND") && searchResult.DocumentationInterval == DmpDocumentationInterval.EverySecondYear
                                ? 24
                                : default(DmpDocumentationInterval).Equals(searchResult.DocumentationInterval) ? 3 : 6;

                    // AddMonths clamps to the last valid day of the target month. A signature on
                    // the 31st of August plus six months gives the last day of February.
                    searchResult.DueDate = searchResult.SignatureDate.Value.AddMonths(intervalMonths);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return searchResult;
        }

        /// <summary>
        /// Attempts to set the ExportedFromUser name for the specified <paramref name="searchResult"/>. 
        /// </summary>
        /// <param name="searchResult">A SearchResult instance containing the ExportedUserId property that is used to search for the User.</param>
        private void AssignUserNameById(DmpExportSearchResult searchResult)
        {
            if (searchResult != null)
            {
                // Scans every user of every organisation in World.Instance until the first ID
                // match, which sets "FirstName LastName" and returns. No id, or no match, leaves
                // ExportedFromUser empty.
                if (searchResult.GetExportedUserId().HasValue)
                {
                    foreach (Organisation organisation in World.Instance.Organisations)
                    {
                        foreach (User user in organisation.Users)
                        {
                            if (searchResult.GetExportedUserId().Equals(user.ID))
                            {
                                searchResult.ExportedFromUser = string.Format("{0} {1}", user.FirstName, user.LastName);
                                return;
                            }
                        }
                    }
                }
            }

            searchResult.ExportedFromUser = string.Empty;
            return;
        }

        /// <summary>
        /// Extracts the datanstelle from the result of a dmp export search.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns></returns>
        private DmpDatenannahmestelle ExtractDatanstelleFromSearchResult(IDataReader reader)
        {
            DmpDatenannahmestelle datenannahmestelle = new DmpDatenannahmestelle();
            try
            {
                using (DataMappingHelper<DmpDatenannahmestelle> helper = new DataMappingHelper<DmpDatenannahmestelle>(datenannahmestelle, new DataReaderHelper(reader)))
                {
                    // Reads the Sdda-prefixed columns of the same search row. The GUID and KV mail
                    // columns are read without that prefix.
                    helper.SetProperty(d => d.Name, "SddaName");
                    helper.SetProperty(d => d.Street, "SddaStreet");
                    helper.SetProperty(d => d.POBox, "SddaPOBox");
                    helper.SetProperty(d => d.ZIP, "SddaZIP");
                    helper.SetProperty(d => d.City, "SddaCity");
                    helper.SetProperty(d => d.Organization, "SddaOrganization");
                    helper.SetProperty(d => d.DatenannahmestellenGUID, "DatenannahmestellenGUID");
                    helper.SetProperty(d => d.KVCMailAddress, "kvc_ServiceAddress");
                    helper.SetProperty(d => d.KVCMailAddressValidFrom, "kvc_AddressValidFrom");
                    helper.SetProperty(d => d.KVCMailAddressValidUntil, "kvc_AddressValidUntil");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("********************************  " + ex.Message);
            }

            return datenannahmestelle;
        }

        /// <summary>
        /// Creates the string xml from the specified status.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns></returns>
        private string GetStatusXml(DmpDocumentStatus? status)
        {
            // Each flag set in status adds one Item with that flag's integer value, always in the
            // order NotChecked, Printed, Incorrect, OK, Exported, formatted invariantly. Printed
            // together with Exported gives two Items. A status with none of these flags gives
            // <Status></Status>.
            if (status.HasValue)
            {
                string xmlElementTemplate = "<Item>{0}</Item>";

                StringBuilder sb = new StringBuilder();
                sb.Append("<Status>");

                if ((status.Value & DmpDocumentStatus.NotChecked) != 0)
                {
                    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, xmlElementTemplate, (int)DmpDocumentStatus.NotChecked);
                }

                if ((status.Value & DmpDocumentStatus.Printed) != 0)
                {
                    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, xmlElementTemplate, (int)DmpDocumentStatus.Printed);
                }

                if ((status.Value & DmpDocumentStatus.Incorrect) != 0)
                {
                    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, xmlElementTemplate, (int)DmpDocumentStatus.Incorrect);
                }

                if ((status.Value & DmpDocumentStatus.OK) != 0)
                {
                    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, xmlElementTemplate, (int)DmpDocumentStatus.OK);
                }

                if ((status.Value & DmpDocumentStatus.Exported) != 0)
                {
                    sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, xmlElementTemplate, (int)DmpDocumentStatus.Exported);
                }

                sb.Append("</Status>");

                return sb.ToString();
            }

            // No status gives null, which is then passed as the @Status value.
            return null;
        }

        #endregion
    }
}
