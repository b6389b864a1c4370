/*
 * Reads and writes patient and care-provider contract participations, and care-provider documents,
 * by calling named stored procedures through the DbContext given at construction. Each method gets
 * a command wrapper for one procedure, adds named input parameters and runs it with ExecuteReader,
 * ExecuteScalar or ExecuteNonQuery. Reader rows are turned into objects by the Extract methods,
 * which copy named columns onto a new instance through DataMappingHelper. Create and Update
 * methods share a private helper that adds the common parameters and runs ExecuteScalar. Create
 * turns the returned scalar into the new id and writes it onto the passed object, while Update
 * adds the key parameter before calling the same helper. Two procedure families exist, prefixed
 * HA_ and S3C_, and two read methods query both and tag each row with a ParticipationType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Dal;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Data;
 
namespace Dorrezo.Evlerio.Dal.ContractManagement
{
    /// <summary>
    /// Holds functions to access Participations in DB.
    /// </summary>
    public sealed class ContractDataAccess
    {
        /// <summary>
        /// The only state the class keeps; every method builds and runs its commands through this
        /// context, and it is assigned only in the constructor.
        /// </summary>
        private DbContext _Context;

        public ContractDataAccess(DbContext context)
        {
            // Failing here at construction means a missing context surfaces immediately rather
            // than as a NullReferenceException inside the first query method.
            if (context == null)
                throw new ArgumentNullException("context");

            _Context = context;
        }

        /// <summary>
        /// Gets all CareProviderDocuments
        /// </summary>
        public List<CareProviderDocument> GetAllCareProviderDocuments(long careProviderId, string identifyingContractName, long? careProviderParticipationID)
        {
            // Returned as is when no rows match, so callers get an empty list, never null.
            List<CareProviderDocument> data = new List<CareProviderDocument>();

            // The reader opened inside this block is closed before the wrapper is disposed,
            // because the using blocks nest.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetAllCareProviderDocuments"))
            {
                // Setup parameters
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careProviderId);
                wrapper.AddInParameter("@IdentifyingName", DbType.String, identifyingContractName);
                // The nullable participation id goes to the wrapper unchanged; a null here leaves
                // the filtering to the procedure.
                wrapper.AddInParameter("@HA_CareProvider_ContractID", DbType.Int64, careProviderParticipationID);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {

                    // Check results
                    while (resultReader.Read())
                    {
                        // Each row becomes a new object; if a mapping error is caught inside the
                        // extractor, the partly filled document is still added.
                        CareProviderDocument document = ExtractCareProviderDocument(resultReader);
                        data.Add(document);
                    }
                }
            }

            return data;

        }

        /// <summary>
        /// Gets the patient participations of both contract types that are active at the given date
        /// </summary>
        public List<PatientParticipation> GetPatientParticipationsActiveAtSpecificTime(long patientId, long? costCenterId, DateTime participationDate)
        {
            // Rows from two procedures are appended to this single list, medical-care rows first
            // and contract-partner rows after, with no removal of duplicates.
            List<PatientParticipation> data = new List<PatientParticipation>();
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatient_ParticipationsActiveAtSpecificTime"))
            {
                // Setup parameters
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                // costCenterId is nullable and passed unchanged, so the same call serves both a
                // filtered and an unfiltered lookup.
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                wrapper.AddInParameter("@ParticipationDate", DbType.DateTime, participationDate);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    while (resultReader.Read())
                    {
                        // The extractor does not map TypeOfParticipation, so the type is set from
                        // the procedure that produced the row.
                        PatientParticipation part = ExtractPatientParticipationData(resultReader);
                        part.TypeOfParticipation = ParticipationType.MedicalCare;
                        data.Add(part);
                    }
                }
            }

            // A new wrapper is needed because the first one already holds its parameters; the same
            // three values are sent to the S3C_ procedure.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_GetPatient_ParticipationsActiveAtSpecificTime"))
            {
                // Setup parameters
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                wrapper.AddInParameter("@ParticipationDate", DbType.DateTime, participationDate);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    while (resultReader.Read())
                    {
                        PatientParticipation part = ExtractPatientParticipationData(resultReader);
                        // Rows from this second query are marked ContractPartner; for example 2
                        // HA_ rows and 1 S3C_ row give a list of three, two MedicalCare followed
                        // by one ContractPartner.
                        part.TypeOfParticipation = ParticipationType.ContractPartner;
                        data.Add(part);
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Gets all patient participations of one careProvider by participation date
        /// </summary>
        public List<PatientParticipation> GetCareProviderPatientParticipations(string identifyingContractName, long careproviderId, DateTime participationDate)
        {
            // Unlike the two-procedure reads, only the HA_ procedure is queried and
            // TypeOfParticipation is not set, so it keeps the default of a new
            // PatientParticipation.
            List<PatientParticipation> patientParticipations = new List<PatientParticipation>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetCareProviderParticipation_Patient_ContractList"))
            {
                // Setup parameters
                wrapper.AddInParameter("@IdentifyingName", DbType.String, identifyingContractName);
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careproviderId);
                wrapper.AddInParameter("@ParticipationDate", DbType.DateTime, participationDate);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    while (resultReader.Read())
                    {
                        // Each row is mapped by the shared extractor and added in the order the
                        // procedure returns them.
                        patientParticipations.Add(ExtractPatientParticipationData(resultReader));
                    }
                }
            }
            return patientParticipations;
        }

        /// <summary>
        /// Gets a specific Participation based on Id
        /// </summary>
        public PatientParticipation GetPatientParticipation(long patientParticipationId)
        {
            // Returned unchanged when no row matches, so a miss yields an unfilled object rather
            // than null; callers must inspect its fields to notice.
            PatientParticipation patientParticipation = new PatientParticipation();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatient_Contract"))
            {
                // Setup parameters
                wrapper.AddInParameter("@PartyID", DbType.Int64, patientParticipationId);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    if (resultReader.Read())
                    {
                        // Replaces the default instance with the mapped row.
                        patientParticipation = ExtractPatientParticipationData(resultReader);
                    }
                }

            }
            return patientParticipation;
        }

        /// <summary>
        /// The all participations of a specific system
        /// </summary>
        public List<PatientParticipation> GetAllPatientParticipations(long? patientId, long? careProviderParticipationId, long? costCenterId)
        {
            // Same two-procedure pattern as GetPatientParticipationsActiveAtSpecificTime: HA_ rows
            // tagged MedicalCare, then S3C_ rows tagged ContractPartner, all in one list.
            List<PatientParticipation> patientParticipations = new List<PatientParticipation>();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatient_AllParticipations"))
            {
                // Setup parameters
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                // All three filters are nullable and passed unchanged to both procedures.
                wrapper.AddInParameter("@CareProvider_ContractID", DbType.Int64, careProviderParticipationId);
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    while (resultReader.Read())
                    {
                        PatientParticipation pp = ExtractPatientParticipationData(resultReader);
                        pp.TypeOfParticipation = ParticipationType.MedicalCare;
                        patientParticipations.Add(pp);
                    }
                }
            }

            // Separate wrapper for the second procedure, with the same three parameter values.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_GetPatient_AllParticipations"))
            {
                // Setup parameters
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("@CareProvider_ContractID", DbType.Int64, careProviderParticipationId);
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    while (resultReader.Read())
                    {
                        PatientParticipation pp = ExtractPatientParticipationData(resultReader);
                        pp.TypeOfParticipation = ParticipationType.ContractPartner;
                        patientParticipations.Add(pp);
                    }
                }
            }
            return patientParticipations;
        }

        /// <summary>
        /// Answers with the single scalar the procedure returns, unboxed to bool; a null or
        /// non-boolean scalar makes that cast throw rather than return false.
        /// </summary>
        public bool ExistPatientParticipation(long? patientId, long? careProviderParticipationId, long? costCenterId)
        {
            bool exists = false;
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetPatient_ExistParticipation"))
            {
                // Setup parameters
                wrapper.AddInParameter("@PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("@CareProvider_ContractID", DbType.Int64, careProviderParticipationId);
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                // The scalar is the first column of the first row of the procedure result.
                exists = (bool)_Context.ExecuteScalar(wrapper);
            }

            return exists;
        }

        /// <summary>
        /// Gets all Participations valid at Timeframe 
        /// </summary>
        /// <param name="lanr">lanr, can be filtered + check with like </param>
        /// <param name="identifyingName">IfentifyingName, can be filtered</param>
        public List<PatientParticipation> GetAllValidPatientParticipations(long? costCenterId, long careProviderid, string lanr, string identifyingName, DateTime participationFrom, DateTime? participationUntil)
        {
            // Filled from one procedure only, so TypeOfParticipation is left unset on every entry.
            List<PatientParticipation> participations = new List<PatientParticipation>();


            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_GetValidPatientContractParticipations"))
            {
                // Setup parameters
                wrapper.AddInParameter("@CostCenterId", DbType.Int64, costCenterId);
                // lanr and identifyingName are strings sent as given; a null value reaches the
                // procedure unchanged.
                wrapper.AddInParameter("@LANR", DbType.String, lanr);
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careProviderid);
                wrapper.AddInParameter("@IdentifyingName", DbType.String, identifyingName);
                wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participationFrom);
                // participationUntil is nullable, so the window may be open-ended; the value is
                // passed through as is.
                wrapper.AddInParameter("@ParticipationUntil", DbType.DateTime, participationUntil);


                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    while (resultReader.Read())
                    {
                        // Rows are mapped and appended in the order the procedure returns them.
                        participations.Add(ExtractPatientParticipationData(resultReader));
                    }
                }
            }

            return participations;
        }

        /// <summary>
        /// Inserts through the shared helper, converts the returned scalar to the new id, writes it
        /// onto the passed object and returns it, so the caller's instance is updated in place.
        /// </summary>
        public long CreateCareProviderParticipation(CareProviderParticipation participation)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_CreateCareProvider_Contract"))
            {
                object val = CreateUpdateCareProviderParticipation(participation, wrapper);
                // Convert.ToInt64 turns a null scalar into 0 and throws on a value it cannot
                // convert, such as DBNull.
                participation.CareProviderParticipationId = Convert.ToInt64(val);
            }

            return participation.CareProviderParticipationId;
        }

        /// <summary>
        /// The key is added before the shared parameters; the scalar the helper returns is
        /// discarded here.
        /// </summary>
        public void UpdateCareProviderParticipation(CareProviderParticipation participation)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_UpdateCareProvider_Contract"))
            {
                wrapper.AddInParameter("@PartyID", DbType.Int64, participation.CareProviderParticipationId);

                CreateUpdateCareProviderParticipation(participation, wrapper);
            }
        }

        /// <summary>
        /// Shared by create and update: adds twelve parameters to a wrapper the caller already
        /// chose and runs it with ExecuteScalar, so the procedure name and any key parameter must
        /// be set before calling.
        /// </summary>
        private object CreateUpdateCareProviderParticipation(CareProviderParticipation participation, DBCommandWrapper wrapper)
        {
            wrapper.AddInParameter("@IdentifyingName", DbType.String, participation.IdentifyingContractName);
            wrapper.AddInParameter("@FeeAnnexIdentifyingName", DbType.String, participation.FeeAnnexIdentifyingName);
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, participation.CareProviderId);
            wrapper.AddInParameter("@RequestDate", DbType.DateTime, participation.RequestDate);
            wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participation.ParticipationFrom);
            wrapper.AddInParameter("@ParticipationUntil", DbType.DateTime, participation.ParticipationUntil);
            wrapper.AddInParameter("@CancellationFormCompleted", DbType.DateTime, participation.CancellationFormCompleted);
            // DefaultDispatchType is sent under the DispatchType name, the same column the
            // extractor reads back into it.
            wrapper.AddInParameter("@DispatchType", DbType.String, participation.DefaultDispatchType);
            wrapper.AddInParameter("@Deleted", DbType.DateTime, participation.Deleted);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, participation.CostCenterID);
            wrapper.AddInParameter("@LANR", DbType.String, participation.LANR);
            // DBNull is the default so that a missing cause is sent as a database NULL.
            object causeOfCancellationId = DBNull.Value;
            // The id is sent only when a cause is present and its id is -1 or greater; for example
            // id 5 sends 5, id -2 sends NULL, and a null cause sends NULL.
            if (participation.CauseOfCancellation != null &&
               participation.CauseOfCancellation.CauseOfCancellationId >= -1)
                causeOfCancellationId = participation.CauseOfCancellation.CauseOfCancellationId;

            wrapper.AddInParameter("@CauseOfCancellationID", DbType.Int64, causeOfCancellationId);

            // The raw scalar goes back to the caller, which decides whether to convert it.
            return _Context.ExecuteScalar(wrapper);
        }

        /// <summary>
        /// Creates a new patient participation for a careProvider
        /// </summary>
        public long CreatePatientParticipation(PatientParticipation participation)
        {
            // Same flow as CreateCareProviderParticipation: the shared helper runs the insert and
            // its scalar becomes the new id.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_CreatePatient_Contract"))
            {
                object val = CreateUpdatePatientParticipation(participation, wrapper);

                // The new id is written onto the passed object before being returned.
                participation.PatientParticipationId = Convert.ToInt64(val);

            }

            return participation.PatientParticipationId;
        }

        public void UpdatePatientParticipation(PatientParticipation participation)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_UpdatePatient_Contract"))
            {
                wrapper.AddInParameter("@PartyID", DbType.Int64, participation.PatientParticipationId);
                CreateUpdatePatientParticipation(participation, wrapper);
            }
        }

         /// <summary>
         /// Adds sixteen patient participation parameters to the wrapper the caller prepared and
         /// returns the ExecuteScalar result.
         /// </summary>
         private object CreateUpdatePatientParticipation(PatientParticipation participation, DBCommandWrapper wrapper)
         {
             try
             {

                 wrapper.AddInParameter("@IdentifyingName", DbType.String, participation.IdentifyingContractName);
                 wrapper.AddInParameter("@PatientId", DbType.Int64, participation.PatientId);
                 wrapper.AddInParameter("@PrivacyPolicyAcknowledged", DbType.DateTime, participation.PrivacyPolicyAcknowledged);
                 wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participation.ParticipationFrom);
                 wrapper.AddInParameter("@ParticipationUntil", DbType.DateTime, participation.ParticipationUntil);
                 wrapper.AddInParameter("@ParticipationDeclined", DbType.DateTime, participation.ParticipationDeclined);
                 wrapper.AddInParameter("@CareProvider_ContractID", DbType.Int64, participation.CareProviderParticipationID);
                 wrapper.AddInParameter("@DmpFallNummer", DbType.String, participation.DmpFallNummer);
                 wrapper.AddInParameter("@DmpFallNummerFixed", DbType.DateTime, participation.DmpFallNummerFixed);
                 // ParticipationInfo is sent as its ToString text under ParticipationCancelledBy,
                 // the column ExtractPatientParticipationData maps back onto ParticipationInfo.
                 wrapper.AddInParameter("@ParticipationCancelledBy", DbType.String, participation.ParticipationInfo.ToString());
                 wrapper.AddInParameter("@PatientCancellationDate", DbType.DateTime, participation.PatientCancellationDate);
                 wrapper.AddInParameter("@ParticipationRequested", DbType.DateTime, participation.ParticipationRequested);
                 // IsParticipationByProxy is written to the PseudoParticipation column, which the
                 // extractor reads back into the same property.
                 wrapper.AddInParameter("@PseudoParticipation", DbType.Boolean, participation.IsParticipationByProxy);
                 wrapper.AddInParameter("@DirectActivation", DbType.DateTime, participation.DirectActivation);
                 wrapper.AddInParameter("@HandedOver", DbType.DateTime, participation.HandedOver);
                 wrapper.AddInParameter("@Received", DbType.DateTime, participation.Received);

                 // Create uses this scalar as the new id; update discards it.
                 return _Context.ExecuteScalar(wrapper);
             }
             catch (Exception exp)
             {
                 throw exp;
             }
         }
        /// <summary>
        /// Deletes (set deleted to getdate()) one patient contract participation.
        /// </summary>
        public void DeletePatientParticipation(long patientParticipationId, DateTime? deleteDate)
        {
            // Removal is done by the procedure in one call for a single id.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_DeletePatient_Contract"))
            {
                wrapper.AddInParameter("@PartyID", DbType.Int64, patientParticipationId);
                // deleteDate is nullable and passed unchanged.
                wrapper.AddInParameter("@Deleted", DbType.DateTime, deleteDate);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Activates multiple to one careprovider patient participations
        /// </summary>
        public void ActivatePatienParticipation(long[] patientParticipationIds, DateTime participationFrom)
        {
            // All ids travel as one XML parameter, so a single call handles any number of
            // participations.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_ActivatePatientParticipations"))
            {
                // For ids [7, 12] the parameter is <Participations><Participation
                // Id="7"/><Participation Id="12"/></Participations>.
                wrapper.AddInParameter("@ParticipationIds", DbType.Xml, GetPatientParticipationIdsXml(patientParticipationIds));
                wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participationFrom);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Declines multiple care provider patient participations
        /// </summary>
        public void DeclineParticipation(long[] patientParticipationIds, DateTime declineDate)
        {
            // Same XML id list as activation, with the decline date as the second parameter.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_DeclinePatient_Contract"))
            {
                wrapper.AddInParameter("@ParticipationIds", DbType.Xml, GetPatientParticipationIdsXml(patientParticipationIds));
                wrapper.AddInParameter("@ParticipationDeclined", DbType.DateTime, declineDate);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Builds the XML id list by string concatenation; an empty array gives just the open and
        /// close Participations tags, and a null array throws in the foreach.
        /// </summary>
        private string GetPatientParticipationIdsXml(long[] patientParticipationIds)
        {
            string xml = "<Participations>";

            foreach (var part in patientParticipationIds)
            {
                // Each id becomes one self-closing Participation element with the number in its Id
                // attribute.
                xml += string.Format(CultureInfo.CurrentCulture, "<Participation Id=\"{0}\"/>", part);
            }

            return xml + "</Participations>";
        }

        /// <summary>
        /// Inserts one document row; the contract is identified both by name and by participation
        /// id, and nothing is returned.
        /// </summary>
        public void CreateCareProviderDocument(CareProviderDocument careProviderDocument)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_CreateCareProviderDocument"))
            {
                wrapper.AddInParameter("@CareProviderId", DbType.Int64, careProviderDocument.CareProviderId);
                wrapper.AddInParameter("@DynFormRowID", DbType.Int64, careProviderDocument.DynFormRowId);
                wrapper.AddInParameter("@IcfName", DbType.String, careProviderDocument.IcfName);
                wrapper.AddInParameter("@IdentifyingName", DbType.String, careProviderDocument.IdentifyingContractName);
                wrapper.AddInParameter("@CreationDate", DbType.DateTime, careProviderDocument.CreationDate);
                wrapper.AddInParameter("@IcfValidFrom", DbType.DateTime, careProviderDocument.IcfValidFrom);
                wrapper.AddInParameter("@HA_CareProvider_ContractID", DbType.Int64, careProviderDocument.CareProviderParticipationID);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Unlike create, no CareProviderId or IdentifyingName is sent, and the Deleted date is
        /// added.
        /// </summary>
        public void UpdateCareProviderDocument(CareProviderDocument careProviderDocument)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_UpdateCareProviderDocument"))
            {
                wrapper.AddInParameter("@DynFormRowID", DbType.Int64, careProviderDocument.DynFormRowId);
                wrapper.AddInParameter("@IcfName", DbType.String, careProviderDocument.IcfName);
                wrapper.AddInParameter("@CreationDate", DbType.DateTime, careProviderDocument.CreationDate);
                wrapper.AddInParameter("@IcfValidFrom", DbType.DateTime, careProviderDocument.IcfValidFrom);
                wrapper.AddInParameter("@HA_CareProvider_ContractID", DbType.Int64, careProviderDocument.CareProviderParticipationID);
                wrapper.AddInParameter("@Deleted", DbType.DateTime, careProviderDocument.Deleted);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Removes the documents of one care-provider participation in a single procedure call.
        /// </summary>
        public void DeleteAllCareProviderDocuments(long careProviderParticipationID)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_DeleteCareProviderDocuments"))
            {
                wrapper.AddInParameter("@HA_CareProvider_ContractID", DbType.Int64, careProviderParticipationID);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        #region Extract Data
        /// <summary>
        /// Maps the current reader row onto a new CareProviderParticipation; where SetProperty gets
        /// two names, the second is the column name, e.g. CareProviderParticipationId is filled
        /// from PartyId.
        /// </summary>
        public CareProviderParticipation ExtractCareProviderParticipationData(IDataReader cpp)
        {
            // Created before the try so that a partly mapped instance can still be returned after
            // an error.
            CareProviderParticipation careProviderParticipation = new CareProviderParticipation();

            try
            {
                // The helper wraps the caller's reader, which must already be positioned on a row,
                // and is reused below for the cancellation lookup.
                DataReaderHelper resultReader = new DataReaderHelper(cpp);
                // Setup mapping
                using (DataMappingHelper<CareProviderParticipation> map =
                    new DataMappingHelper<CareProviderParticipation>(careProviderParticipation, resultReader))
                {
                    map.SetProperty("CancellationFormCompleted");
                    map.SetProperty("CareProviderId");
                    map.SetProperty("CareProviderParticipationId", "PartyId");
                    map.SetProperty("IdentifyingContractName", "IdentifyingName");
                    map.SetProperty("FeeAnnexIdentifyingName");
                    map.SetProperty("ParticipationFrom");
                    map.SetProperty("ParticipationUntil");
                    map.SetProperty("RequestDate");
                    map.SetProperty("DefaultDispatchType", "DispatchType");
                    map.SetProperty("CostCenterID");
                    map.SetProperty("LANR");
                }

                try
                {
                    // Checks that the column exists before reading it, so results without that
                    // column still map; a NULL value leaves CauseOfCancellation unset.
                    if (resultReader.ColumnExists("CauseOfCancellationId") && !resultReader.IsDBNull("CauseOfCancellationId", 0))
                    {
                        // The cause object comes from World.Instance.Constants by id rather than
                        // from columns in this row.
                        careProviderParticipation.CauseOfCancellation = World.Instance.Constants.GetCauseOfCancellation(resultReader.GetInt64("CauseOfCancellationId"));
                    }
                }
                catch (Exception)
                {
                    // ignore if CauseOfCancellationId is missing
                }
            }
            catch (Exception exp)
            {
                // Any other mapping error is written to the console and the instance mapped so far
                // is still returned.
                Console.WriteLine("********************************  "+ exp.Message);
            }

            return careProviderParticipation;
        }

        /// <summary>
        /// Extracts a patient participation from the DbReader
        /// </summary>
        public PatientParticipation ExtractPatientParticipationData(IDataReader participation)
        {
            // Shared by every patient read in this class, for HA_ and S3C_ results alike.
            PatientParticipation patientParticipations = new PatientParticipation();

            try
            {
                // The reader must already be on a row; this method does not call Read.
                DataReaderHelper resultReader = new DataReaderHelper(participation);

                using (DataMappingHelper<PatientParticipation> map =
                    new DataMappingHelper<PatientParticipation>(patientParticipations, resultReader))
                {
                    map.SetProperty("CareProviderId");
                    map.SetProperty("CareProviderParticipationID", "CareProvider_ContractId");
                    map.SetProperty("IdentifyingContractName", "IdentifyingName");
                    map.SetProperty("ParticipationFrom");
                    map.SetProperty("ParticipationUntil");
                    map.SetProperty("PatientId");
                    // PatientParticipationId is mapped from PartyId and again from Id; HA_
                    // procedures key on PartyID and S3C_ ones on Id, so either result shape fills
                    // the id.
                    map.SetProperty("PatientParticipationId", "PartyId");
                    // The next 2 mappings are due to compatibility reasons
                    map.SetProperty("PatientParticipationId", "Id");
                    map.SetProperty("PrivacyPolicyAcknowledged");
                    map.SetProperty("DmpFallNummer");
                    map.SetProperty("DmpFallNummerFixed");
                    // ParticipationInfo is filled from ParticipationCancelledBy, the column the
                    // create and update helpers write with its string form.
                    map.SetProperty("ParticipationInfo", "ParticipationCancelledBy");
                    map.SetProperty("PatientCancellationDate");
                    map.SetProperty("ParticipationRequested");
                    map.SetProperty("Deleted");
                    // PseudoParticipation maps to IsParticipationByProxy, mirroring the parameter
                    // name used on write.
                    map.SetProperty("IsParticipationByProxy", "PseudoParticipation");
                    map.SetProperty("ParticipationDeclined");
                    // CostCenterId is mapped here, but the patient create and update helpers do
                    // not send it.
                    map.SetProperty("CostCenterId");
                    map.SetProperty("HandedOver");
                    map.SetProperty("Received");
                    map.SetProperty("DirectActivation");
                }
            }
            catch (Exception exp)
            {
                // Mapping errors are logged to the console and the partly filled object is
                // returned.
                Console.WriteLine("********************************  " + exp.Message);
            }

            return patientParticipations;
        }

        #region CreateFromReader
        /// <summary>
        /// Extracts a CauseOfCancellation List from the DbReader
        /// </summary>
        internal List<CauseOfCancellation> ExtractCauseOfCancellationDataList(IDataReader causeOfCancellations)
        {
            // Unlike the other extractors, this method advances the reader itself, so callers pass
            // a reader that is not yet positioned on a row.
            List<CauseOfCancellation> causes = new List<CauseOfCancellation>();

            // Reads until the end of the current result set; an empty set gives an empty list.
            while (causeOfCancellations.Read())
            {
                causes.Add(ExtractCauseOfCancellationData(causeOfCancellations));
            }

            return causes;
        }

        /// <summary>
        /// Extracts a CauseOfCancellation from the DbReader
        /// </summary>
        private CauseOfCancellation ExtractCauseOfCancellationData(IDataReader causeOfCancellation)
        {
            // Maps two columns onto a new cause; on error the partly filled object is returned.
            CauseOfCancellation cause = new CauseOfCancellation();

            try
            {

                using (DataMappingHelper<CauseOfCancellation> map =
                    new DataMappingHelper<CauseOfCancellation>(cause, new DataReaderHelper(causeOfCancellation)))
                {
                    map.SetProperty("CauseOfCancellationId");
                    map.SetProperty("Reason");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("********************************  " + exp.Message);
            }

            return cause;
        }

        private CareProviderDocument ExtractCareProviderDocument(IDataReader document)
        {
            // Same pattern as the other extractors: the caller positions the reader and errors are
            // written to the console.
            CareProviderDocument doc = new CareProviderDocument();

            try
            {

                using (DataMappingHelper<CareProviderDocument> map =
                    new DataMappingHelper<CareProviderDocument>(doc, new DataReaderHelper(document)))
                {
                    map.SetProperty("IdentifyingContractName", "IdentifyingName");
                    map.SetProperty("DynFormRowId");
                    map.SetProperty("CareProviderId");
                    map.SetProperty("CreationDate");
                    map.SetProperty("IcfName");
                    map.SetProperty("IcfValidFrom");
                    map.SetProperty("ContractDocumentName");
                    // CareProviderParticipationID is filled from the HA_CareProvider_ContractID
                    // column, the same name the document procedures use for their parameter.
                    map.SetProperty("CareProviderParticipationID", "HA_CareProvider_ContractID");
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("********************************  " + exp.Message);
            }

            return doc;
        }
        #endregion

        #endregion

        /// <summary>
        /// Runs the procedure only for its effect in the database and returns nothing.
        /// </summary>
        public void CheckPreventiveTherapy(string identifyingName)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_CheckPreventiveTherapy"))
            {
                wrapper.AddInParameter("IdentifyingName", DbType.String, identifyingName);
                _Context.ExecuteNonQuery(wrapper);
            }
        }


        #region S3C Implementation
        /// <summary>
        /// Gets a specific Participation based on Id
        /// </summary>
        public PatientParticipation GetS3CPatientParticipation(long patientParticipationId)
        {
            // Same single-row read as GetPatientParticipation, but keyed by @Id on the S3C_
            // procedure; a miss returns an unfilled object.
            PatientParticipation patientParticipation = new PatientParticipation();

            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_GetPatient_Contract"))
            {
                // Setup parameters
                wrapper.AddInParameter("@Id", DbType.Int64, patientParticipationId);

                // Go run it
                using (IDataReader resultReader = _Context.ExecuteReader(wrapper))
                {
                    // Check results
                    if (resultReader.Read())
                    {
                        // Uses the shared patient extractor, whose Id mapping fills
                        // PatientParticipationId for this result shape.
                        patientParticipation = ExtractPatientParticipationData(resultReader);
                    }
                }

            }
            return patientParticipation;
        }

        /// <summary>
        /// Mirrors CreateCareProviderParticipation: the helper runs the insert and the scalar
        /// becomes the new id on the passed object.
        /// </summary>
        public long CreateS3CCareProviderParticipation(CareProviderParticipation participation)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_CreateCareProvider_Contract"))
            {
                object val = CreateUpdateS3CCareProviderParticipation(participation, wrapper);
                // Convert.ToInt64 maps a null scalar to 0 and throws on values it cannot convert.
                participation.CareProviderParticipationId = Convert.ToInt64(val);
            }

            return participation.CareProviderParticipationId;
        }

        public void UpdateS3CCareProviderParticipation(CareProviderParticipation participation)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_UpdateCareProvider_Contract"))
            {
                wrapper.AddInParameter("@Id", DbType.Int64, participation.CareProviderParticipationId);

                CreateUpdateS3CCareProviderParticipation(participation, wrapper);
            }
        }

        /// <summary>
        /// Sends a smaller set of eight fields than the HA_ helper, including Group; LANR, dispatch
        /// type and cancellation data are not sent.
        /// </summary>
        private object CreateUpdateS3CCareProviderParticipation(CareProviderParticipation participation, DBCommandWrapper wrapper)
        {
            wrapper.AddInParameter("@CareProviderId", DbType.Int64, participation.CareProviderId);
            wrapper.AddInParameter("@CostCenterId", DbType.Int64, participation.CostCenterID);
            wrapper.AddInParameter("@IdentifyingName", DbType.String, participation.IdentifyingContractName);
            wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participation.ParticipationFrom);
            wrapper.AddInParameter("@ParticipationUntil", DbType.DateTime, participation.ParticipationUntil);
            wrapper.AddInParameter("@RequestDate", DbType.DateTime, participation.RequestDate);
            wrapper.AddInParameter("@Deleted", DbType.DateTime, participation.Deleted);
            wrapper.AddInParameter("@Group", DbType.String, participation.Group);

            // Create converts this scalar to the new id; update ignores it.
            return _Context.ExecuteScalar(wrapper);
        }

        /// <summary>
        /// Creates a new patient participation for a careProvider
        /// </summary>
        public long CreateS3CPatientParticipation(PatientParticipation participation)
        {
            // Same flow as CreatePatientParticipation, using the S3C_ insert procedure.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_CreatePatient_Contract"))
            {
                object val = CreateUpdateS3CPatientParticipation(participation, wrapper);

                // The new id is written onto the passed object and then returned.
                participation.PatientParticipationId = Convert.ToInt64(val);

            }

            return participation.PatientParticipationId;
        }

        public void UpdateS3CPatientParticipation(PatientParticipation participation)
        {
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_UpdatePatient_Contract"))
            {
                wrapper.AddInParameter("@Id", DbType.Int64, participation.PatientParticipationId);
                CreateUpdateS3CPatientParticipation(participation, wrapper);
            }
        }

        /// <summary>
        /// Sends nine fields, fewer than the HA_ helper; for example privacy, proxy and hand-over
        /// dates are not included.
        /// </summary>
        private object CreateUpdateS3CPatientParticipation(PatientParticipation participation, DBCommandWrapper wrapper)
        {
            try
            {

                wrapper.AddInParameter("@IdentifyingName", DbType.String, participation.IdentifyingContractName);
                wrapper.AddInParameter("@PatientId", DbType.Int64, participation.PatientId);
                wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participation.ParticipationFrom);
                wrapper.AddInParameter("@ParticipationUntil", DbType.DateTime, participation.ParticipationUntil);
                wrapper.AddInParameter("@CareProvider_ContractID", DbType.Int64, participation.CareProviderParticipationID);
                // ParticipationInfo is sent as its string form, matching the column the extractor
                // maps back.
                wrapper.AddInParameter("@ParticipationCancelledBy", DbType.String, participation.ParticipationInfo.ToString());
                wrapper.AddInParameter("@PatientCancellationDate", DbType.DateTime, participation.PatientCancellationDate);
                wrapper.AddInParameter("@ParticipationRequested", DbType.DateTime, participation.ParticipationRequested);
                wrapper.AddInParameter("@DirectActivation", DbType.DateTime, participation.DirectActivation);

                return _Context.ExecuteScalar(wrapper);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Deletes (set deleted to getdate()) one patient contract participation.
        /// </summary>
        public void DeleteS3CPatientParticipation(long patientParticipationId, DateTime? deleteDate)
        {
            // Single-id removal keyed by @Id, with a nullable date passed unchanged.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_DeletePatient_Contract"))
            {
                wrapper.AddInParameter("@Id", DbType.Int64, patientParticipationId);
                wrapper.AddInParameter("@Deleted", DbType.DateTime, deleteDate);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Activates multiple to one careprovider patient participations
        /// </summary>
        public void ActivateS3CPatienParticipation(long[] patientParticipationIds, DateTime participationFrom)
        {
            // Sends the XML id list built by GetPatientParticipationIdsXml together with the start
            // date.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("S3C_ActivatePatientParticipations"))
            {
                wrapper.AddInParameter("@ParticipationIds", DbType.Xml, GetPatientParticipationIdsXml(patientParticipationIds));
                wrapper.AddInParameter("@ParticipationFrom", DbType.DateTime, participationFrom);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Declines multiple care provider patient participations
        /// </summary>
        public void DeclineS3CParticipation(long[] patientParticipationIds, DateTime declineDate)
        {
            // Same parameter shape as DeclineParticipation: the XML id list and the decline date.
            using (DBCommandWrapper wrapper = _Context.GetStoredProcCommandWrapper("HA_DeclinePatient_Contract"))
            {
                wrapper.AddInParameter("@ParticipationIds", DbType.Xml, GetPatientParticipationIdsXml(patientParticipationIds));
                wrapper.AddInParameter("@ParticipationDeclined", DbType.DateTime, declineDate);
                _Context.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Builds the same XML shape as GetPatientParticipationIdsXml; for ids [3] it yields
        /// &lt;Participations&gt;&lt;Participation Id="3"/&gt;&lt;/Participations&gt;.
        /// </summary>
        private string GetS3CPatientParticipationIdsXml(long[] patientParticipationIds)
        {
            string xml = "<Participations>";

            foreach (var part in patientParticipationIds)
            {
                // Each id is formatted into one self-closing element, so the element count equals
                // the array length.
                xml += string.Format(CultureInfo.CurrentCulture, "<Participation Id=\"{0}\"/>", part);
            }

            return xml + "</Participations>";
        }

        #endregion
    }
}
