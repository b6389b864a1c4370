/*
 * Reads and writes medicament prescriptions, taking plan prescriptions, hidden medications and BMP
 * plan carriers through stored procedures on the DbContext handed to the constructor.
 * CreatePrescription is the one exception: it runs its contract and KVK lookups on a context of
 * its own. Writers flatten a prescription's packages into two XML payloads and send both as Xml
 * parameters. The package payload has one element per package. The metadata payload has several
 * elements per package, each keyed by the package GUID, and the shared array index ties each
 * package to its GUID and its metadata. Readers either parse one XML string returned as a scalar
 * through GetAttribute, or walk two result sets, header rows first and package rows second. Two
 * builder families exist: the XmlDocument-based AssemblePackageData and AssemblePackageMetaData
 * for create and update, and the string-based CreatePackageData and CreateMetaData reached through
 * SavePrescription.
 */
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Xml;
using Dorrezo.Evlerio.Dal.PatientManagement;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Core
{
    /// <summary>
    /// Every method that calls the database creates its command wrapper in a using block, and
    /// readers likewise, so no command or reader outlives the call that opened it.
    /// </summary>
    class PrescriptionDataProvider : IDisposable
    {
        #region Constants (nested)
        /// <summary>
        /// Each value here does several jobs. It can be a stored procedure name, a parameter name,
        /// an XML attribute name written by the Assemble methods, or a column name read by the
        /// Extract methods. Editing one value therefore changes every one of those uses at once.
        /// Several procedure names are not listed here and appear as literals in the method bodies.
        /// </summary>
        private static class PrescriptionDbConstants
        {
            /// <summary>
            /// Shared by CreatePrescription and the string-based InsertPrescription path. Both send
            /// the same core parameters, but the XML comes from different builders.
            /// </summary>
            internal static string SpInsertMedicamentPrescription { get { return "MP_InsertMedicamentPrescription"; } }
            internal static string SpUpdateMedicamentPrescription { get { return "MP_UpdateMedicamentPrescription"; } }
            internal static string SpDeleteMedicamentPrescription { get { return "MP_DeleteMedicamentPrescription"; } }
            internal static string SpSetMedicamentPrescriptionStatus { get { return "MP_SetMedicamentPrescriptionStatus"; } }
            internal static string SpDeleteMedicamentPrescriptionByGuid { get { return "MP_DeleteMedicamentPrescriptionByGuid"; } }
            internal static string SpSelectMedicamentPrescription { get { return "MP_SelectMedicamentPrescription"; } }
            internal static string SpSelectMedicamentPrescriptionByGuid { get { return "MP_SelectMedicamentPrescriptionByGuid"; } }
            internal static string SpSelectMedicamentPrescriptionsByFilter { get { return "MP_GetMedicamentPrescriptions"; } }
            internal static string SpSelectNotAccountedMedicamentPrescriptions { get { return "MP_GetNotAccountedPrescriptions"; } }
            internal static string SpUpdateTakingPlanPrescription { get { return "MP_UpdateTakingPlanPrescription"; } }
            internal static string SpInsertTakingPlanPrescription { get { return "MP_InsertTakingPlanPrescription"; } }
            internal static string SpSelectTakingPlanPrescriptionsByFilter { get { return "MP_GetTakingPlanPrescriptions"; } }
            /// <summary>
            /// Used as the prescription GUID parameter and as an attribute stamped on every package
            /// element by AssemblePackageData. It is also the header column that
            /// ExtractPrescriptionData reads.
            /// </summary>
            internal static string MedicamentPrescritionGUID { get { return "MedicamentPrescriptionGUID"; } }
            /// <summary>
            /// The attribute that links every package and metadata element to its package. It is
            /// also the second-result-set column by which ExtractPrescriptionMedicamentData folds
            /// rows into one medication.
            /// </summary>
            internal static string MedicamentPrescriptionPackageGUID { get { return "MedicamentPrescriptionPackageGUID"; } }
            /// <summary>
            /// One name with several meanings: the prescription type parameter, the metadata Type
            /// attribute, and the metadata type column read in GetMetaDataForMedicament.
            /// </summary>
            internal static string Type { get { return "Type"; } }
            internal static string Value { get { return "Value"; } }
            internal static string ReferenceKey { get { return "ReferenceKey"; } }
            internal static string PrintedDate { get { return "PrintedDate"; } }
            internal static string DeletedDate { get { return "DeletedDate"; } }
            internal static string HideDate { get { return "HideDate"; } }
            internal static string UserID { get { return "UserID"; } }
            internal static string CostCenterID { get { return "CostCenterID"; } }
            internal static string CareProviderID { get { return "CareProviderID"; } }
            internal static string Comments { get { return "Comments"; } }
            internal static string PatientID { get { return "PatientID"; } }
            internal static string PackageData { get { return "PackageData"; } }
            internal static string PackageMetaData { get { return "PackageMetaData"; } }
            internal static string PCN { get { return "PCN"; } }
            internal static string PackageAmount { get { return "PackageAmount"; } }
            internal static string PackageName { get { return "PackageName"; } }
            internal static string ProducerName { get { return "ProducerName"; } }
            internal static string IsAnesthetic { get { return "IsAnesthetic"; } }
            internal static string NeedsPharmacy { get { return "NeedsPharmacy"; } }
            internal static string NeedsPrescription { get { return "NeedsPrescription"; } }
            internal static string PackageSize { get { return "PackageSize"; } }
            internal static string AgentVolume { get { return "AgentVolume"; } }
            internal static string AgentName { get { return "AgentName"; } }
            internal static string PackageVolume { get { return "PackageVolume"; } }
            internal static string AgentUnit { get { return "AgentUnit"; } }
            internal static string Base { get { return "Base"; } }
            internal static string SalesPrice { get { return "SalesPrice"; } }
            internal static string PrescriptionIndex { get { return "PrescriptionIndex"; } }
            internal static string DateOfPrescription { get { return "DateOfPrescription"; } }
            internal static string ATC { get { return "ATC"; } }
            internal static string IdentifyingContractName { get { return "IdentifyingContractName"; } }
            internal static string IK { get { return "IK"; } }
            internal static string Description { get { return "Description"; } }
            /// <summary>
            /// The lowercase names from here on serve as parameter names for the filter, update and
            /// formular fields. LastUpdate and CreatedDate are also read as column names in
            /// ExtractPrescriptionData.
            /// </summary>
            internal static string Filter { get { return "filter"; } }
            internal static string LastUpdate { get { return "lastupdate"; } }
            internal static string PrescriptionFlags { get { return "prescriptionflags"; } }
            internal static string DateOfAccident { get { return "dateofaccident"; } }
            internal static string Employer { get { return "employer"; } }
            internal static string FormularType { get { return "formulartype"; } }
            internal static string CreatedDate { get { return "createddate"; } }
            /// <summary>
            /// Used only by UpdateTakingPlanPrescription, which identifies the row by this numeric
            /// ID as well as by the GUID.
            /// </summary>
            internal static string MedicamentPrescriptionID { get { return "MedicamentPrescriptionID"; } }
            /// <summary>
            /// Optional column: ExtractPrescriptionMedicamentData checks ColumnExists before
            /// reading it and otherwise uses Undefined.
            /// </summary>
            internal static string PackageType { get { return "PackageType"; } }
        }
        #endregion

        /// <summary>
        /// Supplied by the constructor and shared by all calls. Dispose does not release it, so its
        /// lifetime stays with whoever created it.
        /// </summary>
        private Dorrezo.Common.Data.DbContext _DbContext;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PrescriptionDataProvider"/> class.
        /// </summary>
        /// <param name="context">Database context object</param>
        public PrescriptionDataProvider(Dorrezo.Common.Data.DbContext context)
        {
            // Stored without a null check. A null context only surfaces on the first database
            // call, as a NullReferenceException from CreateSpWrapper or
            // GetStoredProcCommandWrapper.
            _DbContext = context;
        }
        #endregion

        #region Public methods and properties
        /// <summary>
        /// Checks if the specified filter has any resutls in database
        /// </summary>
        /// <param name="filter">Filter object</param>
        /// <returns>True if resuts exists, otherwise false</returns>
        internal bool CheckPrescriptionsExist (Filter filter)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(filter, "filter");

            // The procedure name is a literal here. CreateSpWrapper itself rejects only a null
            // name and otherwise passes the name to the context.
            using (var wrapper = this.CreateSpWrapper("MP_CheckExistsPrescriptions"))
            {
                // The whole Filter object is serialized and sent as one Xml parameter, so the
                // filter's serialized member names form the contract with the procedure.
                string xmlFilter = ContainerTools.SerializeObjectToXml(filter);
                wrapper.AddInParameter("filter", DbType.Xml, xmlFilter);

                using (IDataReader reader = this._DbContext.ExecuteReader (wrapper))
                {
                    Dorrezo.Common.Data.DataReaderHelper drh = new Dorrezo.Common.Data.DataReaderHelper(reader);

                    // Only the first row counts: the return inside the loop leaves after reading
                    // it. A null prescriptionsexist value reads as false through the default
                    // argument.
                    while (reader.Read())
                    {
                        return drh.GetBoolean("prescriptionsexist", false);
                    }

                    // An empty result set means nothing matched, so false is returned.
                    return false;
                }
            }
        }

        /// <summary>
        /// Retrieves a list of reference keys containing the flags to depict if they are already related to a medicament prescription
        /// </summary>
        /// <param name="keys">List of reference keys to check</param>
        /// <param name="type">Type of prescription to be checked</param>
        /// <returns>Array of booleans depicting the relation state between reference key and medicament prescription</returns>
        internal bool[] CheckReferenceKeysContainsPrescriptionData(string[] keys, PrescriptionType? type)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(keys, "keys");

            int keyCount = keys.Length;
            // Builds a keys element with one key child per input. For keys ["A&1", "B"] the
            // parameter becomes <keys><key>A&amp;1</key><key>B</key></keys>. A null key comes back
            // from EncodeXml unchanged and concatenates as an empty key element.
            StringBuilder referenceKeys = new StringBuilder("<keys>");
            string referenceKey;
            bool doesExist;
            bool[] returnValue;

            for (int i = 0; i < keyCount; i++)
            {
                referenceKeys.Append("<key>" + this.EncodeXml(keys[i]) + "</key>");
            }
            referenceKeys.Append("</keys>");

            // One flag per input key, in input order. Any key the procedure does not return keeps
            // the default false.
            returnValue = new bool[keyCount];

            // Opened directly on the context instead of through CreateSpWrapper; for a non-null
            // literal name the result is the same.
            using (var wrapper = this._DbContext.GetStoredProcCommandWrapper("MP_CheckReferenceKeysContainPrescriptionData"))
            {
                // The keys are placed as XML-encoded element text.
                wrapper.AddInParameter("@referenceKeys", DbType.Xml, referenceKeys.ToString());
                wrapper.AddInParameter("@type", DbType.Int32, type);

                using (var reader = this._DbContext.ExecuteReader(wrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    while (reader.Read())
                    {
                        doesExist = drh.GetBoolean("isrelatedtoprescription", false);
                        referenceKey = drh.GetString("referencekey", string.Empty);

                        // Each returned row is compared with every input key using a
                        // culture-invariant comparison. Duplicate input keys therefore all receive
                        // the same flag, and if the procedure returns one key twice the later row
                        // decides. The work grows as rows times keys.
                        for (int i = 0; i < keyCount; i++)
                        {
                            if (string.Compare(keys[i], referenceKey, StringComparison.InvariantCulture) == 0)
                            {
                                returnValue[i] = doesExist;
                            }
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Creates a medicament prescription from a receipt
        /// </summary>
        /// <param name="request">Holds all request data</param>
        /// <returns>Prescription object containing the medicaments list</returns>
        internal Prescription CreatePrescription(CreateReceiptPrescriptionRequest request)
        {
            string identifyingContractName = null;
            string ik;

            if (request == null)
                throw new ArgumentNullException("request");
            if (request.Packages == null)
                throw new ArgumentNullException("request.Packages");

            // The participation and KVK lookups run on a separately created DbContext that is
            // disposed at the end of this block. Only the insert further down uses the context
            // given to the constructor.
            using (var ctx = new Dorrezo.Common.Data.DbContext())
            {
                PatientParticipation patientParticipation;
                ContractDataAccess ca = new ContractDataAccess(ctx);
                // A null participation list becomes an empty one, so both search loops below
                // simply run zero times.
                var patientParticipationList = ca.GetPatientParticipationsActiveAtSpecificTime(request.PatientID, request.CostCenterID, request.Date) ?? new List<PatientParticipation>(0);

                #region Order
                // First pass: take the first participation of the requesting care provider whose
                // contract name equals awh_01, ignoring case. Example: with [(provider 5, "abc"),
                // (provider 5, "AWH_01")] and CareProviderID 5, this pass picks "AWH_01" although
                // it comes second.
                identifyingContractName = null;
                for (int i = 0; i < patientParticipationList.Count; i++)
                {
                    patientParticipation = patientParticipationList[i];

                    if (patientParticipation != null
                        && patientParticipation.CareProviderId == request.CareProviderID
                        && string.Compare(patientParticipation.IdentifyingContractName, "awh_01", true) == 0)
                    {
                        identifyingContractName = patientParticipation.IdentifyingContractName;
                        break;
                    }
                }

                // Second pass, run only when the first found nothing: take the first participation
                // of the same care provider, whatever its contract. In the example without the
                // second entry it yields "abc". With no match at all, the name stays null.
                if (string.IsNullOrEmpty(identifyingContractName))
                {
                    for (int i = 0; i < patientParticipationList.Count; i++)
                    {
                        if (patientParticipationList[i] != null && patientParticipationList[i].CareProviderId == request.CareProviderID)
                        {
                            identifyingContractName = patientParticipationList[i].IdentifyingContractName;
                            break;
                        }
                    }
                }
                #endregion

                var dataAccess = new DataAccessKvk(ctx);

                // The KVK returned for the request's patient, cost center and date supplies the
                // IK; without one the IK stays null. The same contract name and IK are then
                // written on every package of the prescription.
                KVK validKvk = dataAccess.GetKvkForQuarter(request.PatientID, request.CostCenterID, request.Date, true);

                if (validKvk != null)
                    ik = validKvk.IK;
                else
                    ik = null;
            }

            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpInsertMedicamentPrescription))
            {
                // Generates a fresh prescription GUID and one fresh GUID per package. newGuids[i]
                // belongs to Packages[i], and this shared index ties each package element to its
                // metadata elements and to the medication in the returned object.
                Guid medicamentPrescriptionGUID = Guid.NewGuid();
                Guid[] newGuids = new Guid[request.Packages.Length];
                XmlDocument packageData;
                XmlDocument packageMetaData;

                for (int i = 0; i < request.Packages.Length; i++)
                {
                    newGuids[i] = Guid.NewGuid();
                }

                packageData = AssemblePackageData(medicamentPrescriptionGUID, newGuids, request.Packages, request.Date, identifyingContractName, ik);
                // PackageAmounts, AutIdems and TakingPlans are read at every package index. Each
                // must be at least as long as Packages, or an IndexOutOfRangeException follows.
                // PackageReferenceKeys may be null, which only suppresses the ReferenceKey
                // entries.
                packageMetaData = AssemblePackageMetaData(newGuids, request.PackageAmounts, request.AutIdems, request.TakingPlans, request.PackageReferenceKeys);
                // Extra metadata is appended only when supplied. Its outer index must line up with
                // Packages in the same way as the arrays above.
                if (request.MetaData != null)
                    packageMetaData = AssembleAdditionalPackageMetaData(newGuids, packageMetaData, request.MetaData);

                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, medicamentPrescriptionGUID);
                // The type is always Medication on this path, and the form ID also serves as the
                // prescription's reference key.
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, PrescriptionType.Medication);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, request.FormID);
                wrapper.AddInParameter(PrescriptionDbConstants.UserID, DbType.Int64, request.UserID);
                wrapper.AddInParameter(PrescriptionDbConstants.CostCenterID, DbType.Int64, request.CostCenterID);
                wrapper.AddInParameter(PrescriptionDbConstants.CareProviderID, DbType.Int64, request.CareProviderID);
                // Comments are always sent empty from this path.
                wrapper.AddInParameter(PrescriptionDbConstants.Comments, DbType.String, string.Empty);
                wrapper.AddInParameter(PrescriptionDbConstants.PatientID, DbType.Int64, request.PatientID);
                wrapper.AddInParameter(PrescriptionDbConstants.Description, DbType.String, request.Description);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageData, DbType.Xml, packageData.InnerXml);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageMetaData, DbType.Xml, packageMetaData.InnerXml);
                wrapper.AddInParameter(PrescriptionDbConstants.PrescriptionFlags, DbType.Int32, request.FormularFlags);
                wrapper.AddInParameter(PrescriptionDbConstants.DateOfAccident, DbType.DateTime, request.DateOfAccident);
                wrapper.AddInParameter(PrescriptionDbConstants.Employer, DbType.String, request.Employer);

                // No result is read back. The returned Prescription is built from the request and
                // the GUIDs generated above, so any value the procedure derives on its own does
                // not appear in it.
                this._DbContext.ExecuteNonQuery(wrapper);

                return Prescription.Create(request.FormID, request.Date, request.Packages, request.PackageAmounts, request.AutIdems, request.TakingPlans, request.MetaData, request.UserID, request.CostCenterID, request.CareProviderID, request.Description, medicamentPrescriptionGUID, newGuids);
            }
        }

        /// <summary>
        /// Creates a taking plan prescription
        /// </summary>
        /// <param name="prescription">Prescription</param>
        /// <param name="userID">ID of user creating the prescription</param>
        /// <returns>ID of the created prescription, or -1 if none was returned</returns>
        internal long CreateTakingPlanPrescription(Prescription prescription, long userID)
        {
            if (prescription == null)
                throw new ArgumentNullException("prescription");

            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpInsertTakingPlanPrescription))
            {
                // These assignments change the caller's object. After the call it carries the
                // given user, the Takingplan type, current timestamps and a fixed reference key,
                // whatever it held before.
                prescription.UserID = userID;
                prescription.PrescriptionType = PrescriptionType.Takingplan;
                prescription.CreatedDate = DateTime.Now;
                prescription.LastUpdate = DateTime.Now;
                prescription.ReferenceKey = "4711";

                // Parallel arrays sized to the medicament count; index i in every array describes
                // Medicaments[i].
                Package[] packages = new Package[prescription.Medicaments.Length];
                string[] packageReferenceKeys = new string[prescription.Medicaments.Length];
                bool[] autIdems = new bool[prescription.Medicaments.Length];
                string[] takingPlans = new string[prescription.Medicaments.Length];
                Guid[] newGuids = new Guid[prescription.Medicaments.Length];
                int[] amounts = new int[prescription.Medicaments.Length];
                MetaData[][] duplicateMetaData = new MetaData[prescription.Medicaments.Length][];
                string ik = null;
                string identifyingContractName = null;
                // Each medicament is cast to PrescriptionMedication, so any other
                // AbstractMedication subtype throws InvalidCastException. The fourteen fields
                // copied into the new Package are exactly the fields AssemblePackageData writes.
                for (int i = 0; i < prescription.Medicaments.Length; i++)
                {
                    packages[i] = new Package();
                    packages[i].PCN = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PCN;
                    packages[i].PackageAmount = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageAmount;
                    packages[i].PackageName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageName;
                    packages[i].ProducerName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.ProducerName;
                    packages[i].PackageVolume = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageVolume;
                    packages[i].IsAnesthetic = ((PrescriptionMedication)prescription.Medicaments[i]).Package.IsAnesthetic;
                    packages[i].NeedsPharmacy = ((PrescriptionMedication)prescription.Medicaments[i]).Package.NeedsPharmacy;
                    packages[i].NeedsPrescription = ((PrescriptionMedication)prescription.Medicaments[i]).Package.NeedsPrescription;
                    packages[i].PackageSize = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageSize;
                    packages[i].SalesPrice = ((PrescriptionMedication)prescription.Medicaments[i]).Package.SalesPrice;
                    packages[i].ATC = ((PrescriptionMedication)prescription.Medicaments[i]).Package.ATC;
                    packages[i].AgentVolume = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentVolume;
                    packages[i].AgentUnit = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentUnit;
                    packages[i].AgentName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentName;
                    ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID = ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID != Guid.Empty ? ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID : Guid.NewGuid();
                    // The preceding assignment keeps an existing package GUID and generates one
                    // only when it is Guid.Empty. It writes the GUID back into the caller's
                    // medicament, so the package keeps the same identity across repeated saves.
                    newGuids[i] = ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID;
                    autIdems[i] = ((PrescriptionMedication)prescription.Medicaments[i]).AutIdem;
                    takingPlans[i] = ((PrescriptionMedication)prescription.Medicaments[i]).TakingPlan;
                    amounts[i] = ((PrescriptionMedication)prescription.Medicaments[i]).Amount;
                    packageReferenceKeys[i] = ((PrescriptionMedication)prescription.Medicaments[i]).ReferenceKey;
                    // Overwritten on every iteration, so the last medicament's contract name and
                    // IK are written on all packages. With no medicaments both stay null.
                    identifyingContractName = prescription.Medicaments[i].IdentifyingContractName;
                    ik = prescription.Medicaments[i].IK;
                    // Collects the medicament's remaining metadata. The three types that
                    // AssemblePackageMetaData already writes from the parallel arrays are left
                    // out.
                    duplicateMetaData[i] = this.CreateMetaDataInstances(prescription.Medicaments[i]);
                }

                // The prescription date written on each package is the current time, not the
                // medication's own date.
                XmlDocument packageData = AssemblePackageData(prescription.PrescriptionGUID, newGuids, packages, DateTime.Now, identifyingContractName, ik);
                // Reference keys are passed as null here, so the base metadata holds only taking
                // instruction, aut idem and amount for each package. Any other types arrive
                // through the additional metadata appended next.
                XmlDocument packageMetaData = AssemblePackageMetaData(newGuids, amounts, autIdems, takingPlans, null);
                packageMetaData = AssembleAdditionalPackageMetaData(newGuids, packageMetaData, duplicateMetaData);

                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, prescription.PrescriptionGUID);
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, prescription.PrescriptionType);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, prescription.ReferenceKey);
                wrapper.AddInParameter(PrescriptionDbConstants.UserID, DbType.Int64, prescription.UserID);
                wrapper.AddInParameter(PrescriptionDbConstants.CostCenterID, DbType.Int64, prescription.CostCenterID);
                wrapper.AddInParameter(PrescriptionDbConstants.CareProviderID, DbType.Int64, prescription.CareProviderID);
                wrapper.AddInParameter(PrescriptionDbConstants.Comments, DbType.String, string.Empty);
                wrapper.AddInParameter(PrescriptionDbConstants.PatientID, DbType.Int64, prescription.PatientID);
                wrapper.AddInParameter(PrescriptionDbConstants.Description, DbType.String, prescription.Description);
                wrapper.AddInParameter(PrescriptionDbConstants.CreatedDate, DbType.DateTime, DateTime.Now);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageData, DbType.Xml, packageData.InnerXml);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageMetaData, DbType.Xml, packageMetaData.InnerXml);
                // The flags parameter is left out entirely when there is no formular data, so the
                // procedure's own default applies.
                if (prescription.PrescriptionFormularData != null)
                {
                    wrapper.AddInParameter(PrescriptionDbConstants.PrescriptionFlags, DbType.Int32, prescription.PrescriptionFormularData.Flags);
                }

                // The procedure returns the new ID as a scalar. DBNull maps to -1. A missing
                // result is null, which Convert.ToInt64 turns into 0. Other numeric types are
                // converted, so a decimal 17 becomes 17.
                object id = this._DbContext.ExecuteScalar(wrapper);

                return DBNull.Value.Equals(id) ? -1 : Convert.ToInt64(id);
            }

        }

        /// <summary>
        /// Deletes a prescription
        /// </summary>
        /// <param name="id">ID of the prescription to delete</param>
        internal void DeletePrescription(Guid id)
        {
            // Deletes by GUID alone. Guid is a value type, so no null check applies, and
            // Guid.Empty is sent as it is.
            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpDeleteMedicamentPrescriptionByGuid))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, id);
                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Deletes a prescription
        /// </summary>
        /// <param name="type">Type of the prescription to delete</param>
        /// <param name="id">ReferenceKey of prescription to delete</param>
        internal void DeletePrescription(PrescriptionType type, string id)
        {
            // Only the reference key is checked. Type and key together select the prescription,
            // the same pair GetPrescription(PrescriptionType, string) uses for reading.
            if (id == null)
                throw new ArgumentNullException("id");

            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpDeleteMedicamentPrescription))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, type);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, id);
                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Retrieves a prescription from database by given identifier
        /// </summary>
        /// <param name="id">Unique prescription identifier</param>
        /// <returns>Prescription object with its medicaments</returns>
        internal Prescription GetPrescription(Guid id)
        {
            // Both overloads differ only in how the prescription is selected. Reading is shared
            // through GetPrescriptionDataFromDb, which returns null when the procedure returns no
            // rows.
            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpSelectMedicamentPrescriptionByGuid))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, id);
                return this.GetPrescriptionDataFromDb(this._DbContext, wrapper);
            }
        }

        /// <summary>
        /// Retrieves a prescription from database by given identifier
        /// </summary>
        /// <param name="type">Type of the prescription</param>
        /// <param name="id">Unique prescription identifier</param>
        /// <returns>Prescription object with its medicaments</returns>
        internal Prescription GetPrescription(PrescriptionType type, string id)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpSelectMedicamentPrescription))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, type);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, id);
                return this.GetPrescriptionDataFromDb(this._DbContext, wrapper);
            }
        }

        /// <summary>
        /// Reads a list of <see cref="Prescription"/> objects from database.
        /// </summary>
        /// <param name="filter">The <see cref="Filter"/> objects holding the appropriate restrictions.</param>
        /// <returns>An array of <see cref="Prescription"/>, containing the resulting prescriptions.</returns>
        internal Prescription[] GetPrescriptions(Filter filter)
        {
            // The filter is serialized to XML the same way as in CheckPrescriptionsExist.
            using (var wrapper = this._DbContext.GetStoredProcCommandWrapper(PrescriptionDbConstants.SpSelectMedicamentPrescriptionsByFilter))
            {
                string xmlFilter = ContainerTools.SerializeObjectToXml(filter);
                wrapper.AddInParameter(PrescriptionDbConstants.Filter, DbType.Xml, xmlFilter);

                // The procedure returns the whole result as one XML string in a scalar. A DBNull
                // or any other non-string result becomes null through the as cast.
                string xmlPrescriptions = this._DbContext.ExecuteScalar(wrapper) as string;
                XmlDocument xmlDataDocument = new XmlDocument();

                // A null or empty result leaves the document without a root, so the XPath below
                // finds nothing and an empty array is returned.
                if (!string.IsNullOrEmpty(xmlPrescriptions))
                {
                    xmlDataDocument.LoadXml(xmlPrescriptions);
                }

                // Expected shape: a prescriptions root with prescription children carrying
                // lowercase attributes. Each prescription holds packages/package children, and
                // each package holds metadata/metadataentry children.
                XmlNodeList prescriptionNodes = xmlDataDocument.SelectNodes("/prescriptions/prescription");
                Prescription[] prescriptions = new Prescription[prescriptionNodes == null ? 0 : prescriptionNodes.Count];

                for (int prescriptionIndex = 0; prescriptionIndex < prescriptions.Length; prescriptionIndex++)
                {
                    XmlNode prescriptionNode = prescriptionNodes[prescriptionIndex];

                    if (prescriptionNode != null)
                    {
                        Prescription prescription = new Prescription();

                        // GetAttribute does not throw for a missing or unconvertible attribute; it
                        // yields the type's default. An absent careproviderid therefore reads as
                        // 0, and an absent lastupdate as DateTime.MinValue.
                        prescription.CareProviderID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "careproviderid");
                        prescription.Comment = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "comments");
                        prescription.CostCenterID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "costcenterid");
                        prescription.CreatedDate = GetAttribute<DateTime>(prescriptionNodes[prescriptionIndex], "createddate");
                        prescription.DeletedDate = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "deleteddate");
                        prescription.PrintedDate = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "printeddate");
                        prescription.HideDate = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "hidedate");
                        prescription.Description = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "description");
                        prescription.LastUpdate = GetAttribute<DateTime>(prescriptionNodes[prescriptionIndex], "lastupdate");
                        prescription.PatientID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "patientid");
                        // A missing GUID attribute becomes Guid.Empty. A present but malformed one
                        // makes the Guid constructor throw FormatException, because that call sits
                        // outside GetAttribute's catch.
                        prescription.PrescriptionGUID = new Guid(GetAttribute<string>(prescriptionNodes[prescriptionIndex], "prescriptionguid") ?? Guid.Empty.ToString());
                        // Enum values travel as integers and are cast without a range check, so an
                        // unknown number becomes an undefined enum value rather than an error.
                        prescription.PrescriptionType = (PrescriptionType)GetAttribute<int>(prescriptionNodes[prescriptionIndex], "type");
                        prescription.ReferenceKey = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "referencekey");
                        prescription.UserID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "userid");

                        PrescriptionFormularData prescriptionFormularData = new PrescriptionFormularData();
                        prescriptionFormularData.Flags = (PrescriptionFormularFlag)GetAttribute<int>(prescriptionNodes[prescriptionIndex], "prescriptionflags");
                        prescriptionFormularData.DateOfAccident = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "dateofaccident");
                        prescriptionFormularData.Employer = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "employer");
                        // The formular ID is not read separately; it mirrors the prescription's
                        // reference key.
                        prescriptionFormularData.ID = prescription.ReferenceKey;
                        prescriptionFormularData.Type = GetAttribute<int>(prescriptionNodes[prescriptionIndex], "formulartype");
                        prescription.PrescriptionFormularData = prescriptionFormularData;

                        XmlNodeList packageList = prescriptionNodes[prescriptionIndex].SelectNodes("packages/package");
                        int packageCount = packageList == null ? 0 : packageList.Count;
                        PrescriptionMedication[] medications = new PrescriptionMedication[packageCount];

                        for (int packageIndex = 0; packageIndex < packageCount; packageIndex++)
                        {
                            XmlNode packageNode = packageList[packageIndex];

                            if (packageNode != null)
                            {
                                PrescriptionMedication medication = new PrescriptionMedication();

                                // Package attributes use the same lowercase naming. A non-nullable
                                // DateTime goes through Convert.ChangeType with the invariant
                                // culture, and a failed conversion yields DateTime.MinValue.
                                medication.Date = GetAttribute<DateTime>(packageNode, "dateofprescription");
                                medication.IdentifyingContractName = GetAttribute<string>(packageNode, "identifyingcontractname");
                                medication.IK = GetAttribute<string>(packageNode, "ik");
                                medication.PrescriptionIndex = GetAttribute<int>(packageNode, "prescriptionindex");
                                medication.PrescriptionMedicamentGUID = new Guid(GetAttribute<string>(packageNode, "packageguid") ?? Guid.Empty.ToString());

                                Package packageData = new Package();
                                packageData.AgentUnit = GetAttribute<string>(packageNode, "agentunit");
                                packageData.AgentVolume = GetAttribute<string>(packageNode, "agentvolume");
                                packageData.ATC = GetAttribute<string>(packageNode, "atc");
                                packageData.AgentName = GetAttribute<string>(packageNode, "agentname");
                                // Booleans are read as integers: "1" gives true and "0" gives
                                // false. A word such as "True" fails the conversion and quietly
                                // gives false.
                                packageData.IsAnesthetic = GetAttribute<bool>(packageNode, "isanesthetic");
                                packageData.NeedsPharmacy = GetAttribute<bool>(packageNode, "needspharmacy");
                                packageData.NeedsPrescription = GetAttribute<bool>(packageNode, "needsprescription");
                                packageData.PackageAmount = GetAttribute<long>(packageNode, "packageamount");
                                packageData.PackageName = GetAttribute<string>(packageNode, "packagename");
                                if (packageData.PackageName != null)
                                {
                                    // HACK: doctors' focus texts are necessary for us to distinguish otherwise
                                    // exact identical packages for the pharmacies, so they need to be included
                                    // in the generic printout frames when printing the prescriptions. However,
                                    // as the focus text can also include line breaks - which seem not to carry
                                    // over nicely when retrieving a fresh instance of XmlDocument from the Db
                                    // - at least when using the VS XSLT debugger - we need to replace literal
                                    // "\n"s by "Environment.NewLine".
                                    // A better solution would probably be to store an encoded version of the
                                    // prescription data on prescription saving and then retrieve and simply
                                    // decode that string.
                                    packageData.PackageName = packageData.PackageName.Replace("\n", Environment.NewLine);
                                }
                                packageData.PackageSize = GetAttribute<string>(packageNode, "packagesize");
                                packageData.PackageVolume = GetAttribute<string>(packageNode, "packagevolume");
                                packageData.PCN = GetAttribute<string>(packageNode, "pcn");
                                packageData.ProducerName = GetAttribute<string>(packageNode, "producername");
                                // The sales price is parsed with the invariant culture, so "12.5"
                                // reads as 12.5 whatever the thread culture is.
                                packageData.SalesPrice = GetAttribute<double>(packageNode, "salesprice");
                                // The package type travels as an integer and is cast to the enum
                                // without a range check.
                                packageData.Type = (PrescriptionPackageType)GetAttribute<int>(packageNode, "type");
                                medication.Package = packageData;

                                // Each metadata entry's converted type and value are handed to
                                // AddMetaData; the local MetaData instance only holds the pair in
                                // between.
                                XmlNodeList metadata = packageNode.SelectNodes("metadata/metadataentry");
                                int mdCount = metadata == null ? 0 : metadata.Count;

                                for (int mdIndex = 0; mdIndex < mdCount; mdIndex++)
                                {
                                    XmlNode metadataNode = metadata[mdIndex];

                                    if (metadataNode != null)
                                    {
                                        MetaData metadataInstance = new MetaData();

                                        metadataInstance.Type = (MetaDataType)GetAttribute<int>(metadataNode, "type");
                                        metadataInstance.Value = GetAttribute<string>(metadataNode, "value");

                                        medication.AddMetaData(metadataInstance.Type, metadataInstance.Value);
                                    }
                                }

                                // A slot stays null only when its package node is null.
                                medications[packageIndex] = medication;
                            }
                        }

                        prescription.Medicaments = medications;
                        prescriptions[prescriptionIndex] = prescription;
                    }
                }
                
                return prescriptions;
            }
        }

        /// <summary>
        /// Loads medicament prescription data from database
        /// </summary>
        /// <param name="patientId">ID of patient for which data shall be loaded</param>
        /// <param name="costCenterId">ID of cost center for which data shall be loaded</param>
        /// <param name="careProvider">ID of careprovider for which data shall be loaded</param>
        /// <param name="contracts">Contracts for which data shall be loaded</param>
        /// <param name="startDate">Start date of time period for which data shall be loaded</param>
        /// <param name="endDate">End date of time period for which data shall be loaded</param>
        /// <returns>Array of prescriptions</returns>
        internal Prescription[] GetNotAccountedPrescriptions(long costCenterId, string careProvider, long patientId, string contracts, DateTime? startDate, DateTime? endDate)
        {
            // Uses the same XML-scalar result format as GetPrescriptions, but selects by explicit
            // parameters instead of a serialized filter.
            using (var wrapper =
                   this._DbContext.GetStoredProcCommandWrapper(PrescriptionDbConstants.SpSelectNotAccountedMedicamentPrescriptions))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.CostCenterID, DbType.Int64, costCenterId);
                // The care provider argument is a string sent as an Xml parameter under the
                // CareProviderID name. The contract list is sent the same way.
                wrapper.AddInParameter(PrescriptionDbConstants.CareProviderID, DbType.Xml, careProvider);
                wrapper.AddInParameter("Contracts", DbType.Xml, contracts);

                // A patient ID of 0 or less leaves the parameter out, so the procedure's default
                // applies.
                if (patientId > 0)
                {
                    wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
                }

                // The date range is sent only when both ends are given. A single bound is dropped
                // rather than sent alone.
                if (startDate.HasValue && endDate.HasValue)
                {
                    wrapper.AddInParameter("StartDate", DbType.DateTime, startDate.Value);
                    wrapper.AddInParameter("EndDate", DbType.DateTime, endDate.Value);
                }

                // The command timeout is in seconds and is raised for this query only; 800 seconds
                // is a little over 13 minutes.
                wrapper.Command.CommandTimeout = 800;

                string xmlPrescriptions = this._DbContext.ExecuteScalar(wrapper) as string;
                XmlDocument xmlDataDocument = new XmlDocument();

                if (!string.IsNullOrEmpty(xmlPrescriptions))
                {
                    xmlDataDocument.LoadXml(xmlPrescriptions);
                }
                // From here on, the same attributes are mapped exactly as in GetPrescriptions,
                // including the package name line-break replacement. A new attribute has to be
                // added in both places to keep the two results alike.
                XmlNodeList prescriptionNodes = xmlDataDocument.SelectNodes("/prescriptions/prescription");
                Prescription[] prescriptions = new Prescription[prescriptionNodes == null ? 0 : prescriptionNodes.Count];

                for (int prescriptionIndex = 0; prescriptionIndex < prescriptions.Length; prescriptionIndex++)
                {
                    XmlNode prescriptionNode = prescriptionNodes[prescriptionIndex];

                    if (prescriptionNode != null)
                    {
                        Prescription prescription = new Prescription();

                        prescription.CareProviderID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "careproviderid");
                        prescription.Comment = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "comments");
                        prescription.CostCenterID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "costcenterid");
                        prescription.CreatedDate = GetAttribute<DateTime>(prescriptionNodes[prescriptionIndex], "createddate");
                        prescription.DeletedDate = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "deleteddate");
                        prescription.PrintedDate = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "printeddate");
                        prescription.HideDate = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "hidedate");
                        prescription.Description = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "description");
                        prescription.LastUpdate = GetAttribute<DateTime>(prescriptionNodes[prescriptionIndex], "lastupdate");
                        prescription.PatientID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "patientid");
                        prescription.PrescriptionGUID = new Guid(GetAttribute<string>(prescriptionNodes[prescriptionIndex], "prescriptionguid") ?? Guid.Empty.ToString());
                        prescription.PrescriptionType = (PrescriptionType)GetAttribute<int>(prescriptionNodes[prescriptionIndex], "type");
                        prescription.ReferenceKey = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "referencekey");
                        prescription.UserID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "userid");

                        PrescriptionFormularData prescriptionFormularData = new PrescriptionFormularData();
                        prescriptionFormularData.Flags = (PrescriptionFormularFlag)GetAttribute<int>(prescriptionNodes[prescriptionIndex], "prescriptionflags");
                        prescriptionFormularData.DateOfAccident = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "dateofaccident");
                        prescriptionFormularData.Employer = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "employer");
                        prescriptionFormularData.ID = prescription.ReferenceKey;
                        prescriptionFormularData.Type = GetAttribute<int>(prescriptionNodes[prescriptionIndex], "formulartype");
                        prescription.PrescriptionFormularData = prescriptionFormularData;

                        XmlNodeList packageList = prescriptionNodes[prescriptionIndex].SelectNodes("packages/package");
                        int packageCount = packageList == null ? 0 : packageList.Count;
                        PrescriptionMedication[] medications = new PrescriptionMedication[packageCount];

                        for (int packageIndex = 0; packageIndex < packageCount; packageIndex++)
                        {
                            XmlNode packageNode = packageList[packageIndex];

                            if (packageNode != null)
                            {
                                PrescriptionMedication medication = new PrescriptionMedication();

                                medication.Date = GetAttribute<DateTime>(packageNode, "dateofprescription");
                                medication.IdentifyingContractName = GetAttribute<string>(packageNode, "identifyingcontractname");
                                medication.IK = GetAttribute<string>(packageNode, "ik");
                                medication.PrescriptionIndex = GetAttribute<int>(packageNode, "prescriptionindex");
                                medication.PrescriptionMedicamentGUID = new Guid(GetAttribute<string>(packageNode, "packageguid") ?? Guid.Empty.ToString());

                                Package packageData = new Package();
                                packageData.AgentUnit = GetAttribute<string>(packageNode, "agentunit");
                                packageData.AgentVolume = GetAttribute<string>(packageNode, "agentvolume");
                                packageData.ATC = GetAttribute<string>(packageNode, "atc");
                                packageData.AgentName = GetAttribute<string>(packageNode, "agentname");
                                packageData.IsAnesthetic = GetAttribute<bool>(packageNode, "isanesthetic");
                                packageData.NeedsPharmacy = GetAttribute<bool>(packageNode, "needspharmacy");
                                packageData.NeedsPrescription = GetAttribute<bool>(packageNode, "needsprescription");
                                packageData.PackageAmount = GetAttribute<long>(packageNode, "packageamount");
                                packageData.PackageName = GetAttribute<string>(packageNode, "packagename");
                                if (packageData.PackageName != null)
                                {
                                    // HACK: doctors' focus texts are necessary for us to distinguish otherwise
                                    // exact identical packages for the pharmacies, so they need to be included
                                    // in the generic printout frames when printing the prescriptions. However,
                                    // as the focus text can also include line breaks - which seem not to carry
                                    // over nicely when retrieving a fresh instance of XmlDocument from the Db
                                    // - at least when using the VS XSLT debugger - we need to replace literal
                                    // "\n"s by "Environment.NewLine".
                                    // A better solution would probably be to store an encoded version of the
                                    // prescription data on prescription saving and then retrieve and simply
                                    // decode that string.
                                    packageData.PackageName = packageData.PackageName.Replace("\n", Environment.NewLine);
                                }
                                packageData.PackageSize = GetAttribute<string>(packageNode, "packagesize");
                                packageData.PackageVolume = GetAttribute<string>(packageNode, "packagevolume");
                                packageData.PCN = GetAttribute<string>(packageNode, "pcn");
                                packageData.ProducerName = GetAttribute<string>(packageNode, "producername");
                                packageData.SalesPrice = GetAttribute<double>(packageNode, "salesprice");
                                packageData.Type = (PrescriptionPackageType)GetAttribute<int>(packageNode, "type");
                                medication.Package = packageData;

                                XmlNodeList metadata = packageNode.SelectNodes("metadata/metadataentry");
                                int mdCount = metadata == null ? 0 : metadata.Count;

                                for (int mdIndex = 0; mdIndex < mdCount; mdIndex++)
                                {
                                    XmlNode metadataNode = metadata[mdIndex];

                                    if (metadataNode != null)
                                    {
                                        MetaData metadataInstance = new MetaData();

                                        metadataInstance.Type = (MetaDataType)GetAttribute<int>(metadataNode, "type");
                                        metadataInstance.Value = GetAttribute<string>(metadataNode, "value");

                                        medication.AddMetaData(metadataInstance.Type, metadataInstance.Value);
                                    }
                                }

                                medications[packageIndex] = medication;
                            }
                        }

                        prescription.Medicaments = medications;
                        prescriptions[prescriptionIndex] = prescription;
                    }
                }

                return prescriptions;
            }
        }

        /// <summary>
        /// Reads a list of taking plan <see cref="Prescription"/> objects from database.
        /// </summary>
        /// <param name="filter">The <see cref="Filter"/> objects holding the appropriate restrictions.</param>
        /// <returns>An array of <see cref="Prescription"/>, containing the resulting prescriptions.</returns>
        internal Prescription[] GetTakingPlanPrescriptions(Filter filter)
        {
            // Same XML-scalar pattern as GetPrescriptions, but fewer attributes are read. There is
            // no comment, no printed, deleted or hide date, no formular ID or type, and no package
            // type.
            using (var wrapper = this._DbContext.GetStoredProcCommandWrapper(PrescriptionDbConstants.SpSelectTakingPlanPrescriptionsByFilter))
            {
                string xmlFilter = ContainerTools.SerializeObjectToXml(filter);
                wrapper.AddInParameter(PrescriptionDbConstants.Filter, DbType.Xml, xmlFilter);

                string xmlPrescriptions = this._DbContext.ExecuteScalar(wrapper) as string;
                XmlDocument xmlDataDocument = new XmlDocument();

                if (!string.IsNullOrEmpty(xmlPrescriptions))
                {
                    xmlDataDocument.LoadXml(xmlPrescriptions);
                }
                XmlNodeList prescriptionNodes = xmlDataDocument.SelectNodes("/prescriptions/prescription");
                Prescription[] prescriptions = new Prescription[prescriptionNodes == null ? 0 : prescriptionNodes.Count];

                for (int prescriptionIndex = 0; prescriptionIndex < prescriptions.Length; prescriptionIndex++)
                {
                    if (prescriptionNodes[prescriptionIndex] != null)
                    {
                        Prescription prescription = new Prescription();

                        prescription.CareProviderID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "careproviderid");
                        prescription.CostCenterID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "costcenterid");
                        prescription.PatientID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "patientid");
                        prescription.Description = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "description");
                        prescription.LastUpdate = GetAttribute<DateTime>(prescriptionNodes[prescriptionIndex], "lastupdate");
                        prescription.CreatedDate = GetAttribute<DateTime>(prescriptionNodes[prescriptionIndex], "createddate");
                        prescription.PrescriptionGUID = new Guid(GetAttribute<string>(prescriptionNodes[prescriptionIndex], "prescriptionguid") ?? Guid.Empty.ToString());
                        prescription.PrescriptionType = (PrescriptionType)GetAttribute<int>(prescriptionNodes[prescriptionIndex], "type");
                        prescription.ReferenceKey = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "referencekey");
                        prescription.UserID = GetAttribute<long>(prescriptionNodes[prescriptionIndex], "userid");

                        PrescriptionFormularData prescriptionFormularData = new PrescriptionFormularData();
                        prescriptionFormularData.Flags = (PrescriptionFormularFlag)GetAttribute<int>(prescriptionNodes[prescriptionIndex], "prescriptionflags");
                        prescriptionFormularData.DateOfAccident = GetAttribute<DateTime?>(prescriptionNodes[prescriptionIndex], "dateofaccident");
                        prescriptionFormularData.Employer = GetAttribute<string>(prescriptionNodes[prescriptionIndex], "employer");
                        prescription.PrescriptionFormularData = prescriptionFormularData;

                        XmlNodeList packageList = prescriptionNodes[prescriptionIndex].SelectNodes("packages/package");
                        PrescriptionMedication[] medications = new PrescriptionMedication[packageList == null ? 0 : packageList.Count];

                        for (int packageIndex = 0; packageIndex < medications.Length; packageIndex++)
                        {
                            if (packageList[packageIndex] != null)
                            {
                                PrescriptionMedication medication = new PrescriptionMedication();

                                medication.Date = GetAttribute<DateTime>(packageList[packageIndex], "dateofprescription");
                                medication.IdentifyingContractName = GetAttribute<string>(packageList[packageIndex], "identifyingcontractname");
                                medication.IK = GetAttribute<string>(packageList[packageIndex], "ik");
                                medication.PrescriptionIndex = GetAttribute<int>(packageList[packageIndex], "prescriptionindex");
                                medication.PrescriptionMedicamentGUID = new Guid(GetAttribute<string>(packageList[packageIndex], "packageguid") ?? Guid.Empty.ToString());

                                Package packageData = new Package();
                                packageData.AgentUnit = GetAttribute<string>(packageList[packageIndex], "agentunit");
                                // Agent volume and agent name come from the attributes
                                // agemtnvolume and baseagentname, not from the agentvolume and
                                // agentname read by the other two parsers. The procedure's output
                                // must use these exact names.
                                packageData.AgentVolume = GetAttribute<string>(packageList[packageIndex], "agemtnvolume");
                                packageData.ATC = GetAttribute<string>(packageList[packageIndex], "atc");
                                packageData.AgentName = GetAttribute<string>(packageList[packageIndex], "baseagentname");
                                packageData.IsAnesthetic = GetAttribute<bool>(packageList[packageIndex], "isanesthetic");
                                packageData.NeedsPharmacy = GetAttribute<bool>(packageList[packageIndex], "needspharmacy");
                                packageData.NeedsPrescription = GetAttribute<bool>(packageList[packageIndex], "needsprescription");
                                packageData.PackageAmount = GetAttribute<long>(packageList[packageIndex], "packageamount");
                                // The package name is taken as it stands here, without the
                                // line-break replacement that the other two parsers apply.
                                packageData.PackageName = GetAttribute<string>(packageList[packageIndex], "packagename");
                                packageData.PackageSize = GetAttribute<string>(packageList[packageIndex], "packagesize");
                                packageData.PackageVolume = GetAttribute<string>(packageList[packageIndex], "packagevolume");
                                packageData.PCN = GetAttribute<string>(packageList[packageIndex], "pcn");
                                packageData.ProducerName = GetAttribute<string>(packageList[packageIndex], "producername");
                                packageData.SalesPrice = GetAttribute<double>(packageList[packageIndex], "salesprice");
                                medication.Package = packageData;

                                XmlNodeList metadata = packageList[packageIndex].SelectNodes("metadata/metadataentry");
                                // The array's length only bounds the loop; the converted entries
                                // reach the medication through AddMetaData.
                                MetaData[] mdItems = new MetaData[metadata == null ? 0 : metadata.Count];

                                for (int mdIndex = 0; mdIndex < mdItems.Length; mdIndex++)
                                {
                                    if (metadata[mdIndex] != null)
                                    {
                                        MetaData metadataInstance = new MetaData();

                                        metadataInstance.Type = (MetaDataType)GetAttribute<int>(metadata[mdIndex], "type");
                                        metadataInstance.Value = GetAttribute<string>(metadata[mdIndex], "value");

                                        medication.AddMetaData(metadataInstance.Type, metadataInstance.Value);
                                    }
                                }

                                medications[packageIndex] = medication;
                            }
                        }

                        prescription.Medicaments = medications;
                        prescriptions[prescriptionIndex] = prescription;
                    }
                }

                return prescriptions;
            }
        }

        /// <summary>
        /// Creates a new prescription.
        /// </summary>
        /// <param name="prescription">The <see cref="Prescription"/> object which shall be created</param>
        internal void SavePrescription(Prescription prescription)
        {
            // After the null checks, everything is delegated to the string-based
            // InsertPrescription. That method assigns new GUIDs to the prescription and to each of
            // its PrescriptionMedication entries.
            Guard.ArgumentNotNull(prescription, "prescription");
            Guard.ArgumentNotNull(prescription.Medicaments, "prescription.Medicaments");

            this.InsertPrescription(prescription);
        }

        /// <summary>
        /// Sets the status of prescription identified by id.
        /// </summary>
        /// <param name="request">Status change request.</param>
        internal void SetPrescriptionStatus(SetPrescriptionStatusRequest request)
        {
            // The request is used without a null check, so a null request throws
            // NullReferenceException when the first parameter is read. Type and reference key
            // select the row, and the printed and deleted dates are sent as given.
            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpSetMedicamentPrescriptionStatus))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, request.Type);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, request.ReferenceKey);
                wrapper.AddInParameter(PrescriptionDbConstants.PrintedDate, DbType.DateTime, request.PrintedDate);
                wrapper.AddInParameter(PrescriptionDbConstants.DeletedDate, DbType.DateTime, request.DeletedDate);

                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates a prescription
        /// </summary>
        /// <param name="prescription">Prescription</param>
        /// <param name="patientID">Patient ID</param>
        internal void UpdatePrescription(Prescription prescription, long patientID)
        {
            if (prescription == null)
                throw new ArgumentNullException("prescription");

            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpUpdateMedicamentPrescription))
            {
                // Flattens the medicaments the same way as CreateTakingPlanPrescription. It builds
                // parallel arrays, keeps or generates package GUIDs and writes them back, and
                // applies the last medicament's contract name and IK to all packages.
                Package[] packages = new Package[prescription.Medicaments.Length];
                string[] packageReferenceKeys = new string[prescription.Medicaments.Length];
                bool[] autIdems = new bool[prescription.Medicaments.Length];
                string[] takingPlans = new string[prescription.Medicaments.Length];
                Guid[] newGuids = new Guid[prescription.Medicaments.Length];
                int[] amounts = new int[prescription.Medicaments.Length];
                MetaData[][] duplicateMetaData = new MetaData[prescription.Medicaments.Length][];
                string ik = null;
                string identifyingContractName = null;
                for (int i = 0; i < prescription.Medicaments.Length; i++)
                {
                    packages[i] = new Package();
                    packages[i].PCN = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PCN;
                    packages[i].PackageAmount = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageAmount;
                    packages[i].PackageName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageName;
                    packages[i].ProducerName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.ProducerName;
                    packages[i].PackageVolume = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageVolume;
                    packages[i].IsAnesthetic = ((PrescriptionMedication)prescription.Medicaments[i]).Package.IsAnesthetic;
                    packages[i].NeedsPharmacy = ((PrescriptionMedication)prescription.Medicaments[i]).Package.NeedsPharmacy;
                    packages[i].NeedsPrescription = ((PrescriptionMedication)prescription.Medicaments[i]).Package.NeedsPrescription;
                    packages[i].PackageSize = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageSize;
                    packages[i].SalesPrice = ((PrescriptionMedication)prescription.Medicaments[i]).Package.SalesPrice;
                    packages[i].ATC = ((PrescriptionMedication)prescription.Medicaments[i]).Package.ATC;
                    packages[i].AgentVolume = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentVolume;
                    packages[i].AgentUnit = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentUnit;
                    packages[i].AgentName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentName;
                    ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID = ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID != Guid.Empty ? ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID : Guid.NewGuid();
                    newGuids[i] = ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID;
                    autIdems[i] = ((PrescriptionMedication)prescription.Medicaments[i]).AutIdem;
                    takingPlans[i] = ((PrescriptionMedication)prescription.Medicaments[i]).TakingPlan;
                    amounts[i] = ((PrescriptionMedication)prescription.Medicaments[i]).Amount;
                    packageReferenceKeys[i] = ((PrescriptionMedication)prescription.Medicaments[i]).ReferenceKey;
                    identifyingContractName = prescription.Medicaments[i].IdentifyingContractName;
                    ik = prescription.Medicaments[i].IK;
                    duplicateMetaData[i] = this.CreateMetaDataInstances(prescription.Medicaments[i]);
                }

                // The prescription date on every package is reset to the current time on each
                // update.
                XmlDocument packageData = AssemblePackageData(prescription.PrescriptionGUID, newGuids, packages, DateTime.Now, identifyingContractName, ik);
                XmlDocument packageMetaData = AssemblePackageMetaData(newGuids, amounts, autIdems, takingPlans, null);
                packageMetaData = AssembleAdditionalPackageMetaData(newGuids, packageMetaData, duplicateMetaData);

                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, prescription.PrescriptionGUID);
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, prescription.PrescriptionType);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, prescription.ReferenceKey);
                wrapper.AddInParameter(PrescriptionDbConstants.UserID, DbType.Int64, prescription.UserID);
                wrapper.AddInParameter(PrescriptionDbConstants.CostCenterID, DbType.Int64, prescription.CostCenterID);
                wrapper.AddInParameter(PrescriptionDbConstants.CareProviderID, DbType.Int64, prescription.CareProviderID);
                wrapper.AddInParameter(PrescriptionDbConstants.Comments, DbType.String, string.Empty);
                // The patient comes from the argument, not from prescription.PatientID.
                wrapper.AddInParameter(PrescriptionDbConstants.PatientID, DbType.Int64, patientID);
                wrapper.AddInParameter(PrescriptionDbConstants.Description, DbType.String, prescription.Description);
                // LastUpdate is stamped with the current time. The deleted, printed and hide dates
                // are sent with whatever values the object holds.
                wrapper.AddInParameter(PrescriptionDbConstants.LastUpdate, DbType.DateTime, DateTime.Now);
                wrapper.AddInParameter(PrescriptionDbConstants.DeletedDate, DbType.DateTime, prescription.DeletedDate);
                wrapper.AddInParameter(PrescriptionDbConstants.PrintedDate, DbType.DateTime, prescription.PrintedDate);
                wrapper.AddInParameter(PrescriptionDbConstants.HideDate, DbType.DateTime, prescription.HideDate);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageData, DbType.Xml, packageData.InnerXml);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageMetaData, DbType.Xml, packageMetaData.InnerXml);
                // The three formular parameters are sent together, and only when formular data
                // exists; otherwise the procedure's defaults apply.
                if (prescription.PrescriptionFormularData != null)
                {
                    wrapper.AddInParameter(PrescriptionDbConstants.PrescriptionFlags, DbType.Int32, prescription.PrescriptionFormularData.Flags);
                    wrapper.AddInParameter(PrescriptionDbConstants.DateOfAccident, DbType.DateTime, prescription.PrescriptionFormularData.DateOfAccident);
                    wrapper.AddInParameter(PrescriptionDbConstants.Employer, DbType.String, prescription.PrescriptionFormularData.Employer);
                }

                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Updates a taking plan prescription
        /// </summary>
        /// <param name="prescription">Prescription</param>
        /// <param name="userID">User ID</param>
        internal void UpdateTakingPlanPrescription(Prescription prescription, long userID)
        {
            if (prescription == null)
                throw new ArgumentNullException("prescription");

            // Flattening matches UpdatePrescription. This path, however, sends no type, user, cost
            // center, care provider, patient or date parameters.
            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpUpdateTakingPlanPrescription))
            {
                Package[] packages = new Package[prescription.Medicaments.Length];
                string[] packageReferenceKeys = new string[prescription.Medicaments.Length];
                bool[] autIdems = new bool[prescription.Medicaments.Length];
                string[] takingPlans = new string[prescription.Medicaments.Length];
                Guid[] newGuids = new Guid[prescription.Medicaments.Length];
                int[] amounts = new int[prescription.Medicaments.Length];
                MetaData[][] duplicateMetaData = new MetaData[prescription.Medicaments.Length][];
                string ik = null;
                string identifyingContractName = null;

                for (int i = 0; i < prescription.Medicaments.Length; i++)
                {
                    packages[i] = new Package();
                    packages[i].PCN = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PCN;
                    packages[i].PackageAmount = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageAmount;
                    packages[i].PackageName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageName;
                    packages[i].ProducerName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.ProducerName;
                    packages[i].PackageVolume = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageVolume;
                    packages[i].IsAnesthetic = ((PrescriptionMedication)prescription.Medicaments[i]).Package.IsAnesthetic;
                    packages[i].NeedsPharmacy = ((PrescriptionMedication)prescription.Medicaments[i]).Package.NeedsPharmacy;
                    packages[i].NeedsPrescription = ((PrescriptionMedication)prescription.Medicaments[i]).Package.NeedsPrescription;
                    packages[i].PackageSize = ((PrescriptionMedication)prescription.Medicaments[i]).Package.PackageSize;
                    packages[i].SalesPrice = ((PrescriptionMedication)prescription.Medicaments[i]).Package.SalesPrice;
                    packages[i].ATC = ((PrescriptionMedication)prescription.Medicaments[i]).Package.ATC;
                    packages[i].AgentVolume = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentVolume;
                    packages[i].AgentUnit = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentUnit;
                    packages[i].AgentName = ((PrescriptionMedication)prescription.Medicaments[i]).Package.AgentName;
                    ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID = ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID != Guid.Empty ? ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID : Guid.NewGuid();
                    newGuids[i] = ((PrescriptionMedication)prescription.Medicaments[i]).PrescriptionMedicamentGUID;
                    autIdems[i] = ((PrescriptionMedication)prescription.Medicaments[i]).AutIdem;
                    takingPlans[i] = ((PrescriptionMedication)prescription.Medicaments[i]).TakingPlan;
                    amounts[i] = ((PrescriptionMedication)prescription.Medicaments[i]).Amount;
                    packageReferenceKeys[i] = ((PrescriptionMedication)prescription.Medicaments[i]).ReferenceKey;
                    identifyingContractName = prescription.Medicaments[i].IdentifyingContractName;
                    ik = prescription.Medicaments[i].IK;
                    duplicateMetaData[i] = this.CreateMetaDataInstances(prescription.Medicaments[i]);
                }

                XmlDocument packageData = AssemblePackageData(prescription.PrescriptionGUID, newGuids, packages, DateTime.Now, identifyingContractName, ik);
                XmlDocument packageMetaData = AssemblePackageMetaData(newGuids, amounts, autIdems, takingPlans, null);
                packageMetaData = AssembleAdditionalPackageMetaData(newGuids, packageMetaData, duplicateMetaData);

                // The row is identified by both the numeric PrescriptionID and the GUID.
                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescriptionID, DbType.Int64, prescription.PrescriptionID);
                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, prescription.PrescriptionGUID);
                wrapper.AddInParameter(PrescriptionDbConstants.Comments, DbType.String, string.Empty);
                wrapper.AddInParameter(PrescriptionDbConstants.Description, DbType.String, prescription.Description);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageData, DbType.Xml, packageData.InnerXml);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageMetaData, DbType.Xml, packageMetaData.InnerXml);
                if (prescription.PrescriptionFormularData != null)
                {
                    wrapper.AddInParameter(PrescriptionDbConstants.PrescriptionFlags, DbType.Int32, prescription.PrescriptionFormularData.Flags);
                }

                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Retrieves the PCNs of the medications hidden for a patient
        /// </summary>
        /// <param name="patientId">ID of the patient</param>
        /// <returns>Distinct list of PCNs</returns>
        internal List<string> GetMedicationsToHide(long patientId)
        {
            Guard.ArgumentNotNull(patientId, "patientId");

            List<string> pcns = new List<string>();

            // Procedure names for hidden medications and BMPs are literals in the method bodies
            // rather than PrescriptionDbConstants entries.
            using (var wrapper = this.CreateSpWrapper("MP_GetMedicationsToHide"))
            {
                wrapper.AddInParameter("PatientId", DbType.Int64, patientId);

                using (IDataReader reader = this._DbContext.ExecuteReader(wrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    // Rows with a null or empty PCN are skipped. Repeats are dropped by
                    // List.Contains, which compares ordinally and case-sensitively, and first-seen
                    // order is kept. Rows "A", "a", "A", "" give ["A", "a"].
                    while (reader.Read())
                    {
                        string pcn = drh.GetString("PCN");

                        if (!string.IsNullOrEmpty(pcn) && !pcns.Contains(pcn))
                        {
                            pcns.Add(pcn);
                        }
                    }
                }
            }

            return pcns;
        }

        /// <summary>
        /// Hides medications and prescriptions of a patient
        /// </summary>
        /// <param name="req">Request holding the patient, the PCNs and the prescription GUIDs to hide</param>
        internal void HidePrescriptionData(HidePrescriptionDataRequest req)
        {
            Guard.ArgumentNotNull(req, "Request");

            // Nothing happens for a patient ID of 0 or less, and no exception is raised.
            if (req.PatientID > 0)
            {
                if (req.PCNs != null && req.PCNs.Count > 0)
                {
                    // One procedure call per PCN, each with its own wrapper. A failure part way
                    // through stops the loop, and this method does not undo the calls already
                    // executed.
                    foreach (string pcn in req.PCNs)
                    {
                        using (var wrapper = this.CreateSpWrapper("MP_InsertMedicationToHide"))
                        {
                            wrapper.AddInParameter("PatientId", DbType.Int64, req.PatientID);
                            wrapper.AddInParameter("PCN", DbType.String, pcn);
                            this._DbContext.ExecuteNonQuery(wrapper);
                        }
                    }
                }

                // Prescriptions are hidden the same way, one call each. The GUIDs stay strings and
                // are sent as String parameters, not as Guid.
                if (req.PrescriptionGUIDs != null && req.PrescriptionGUIDs.Count > 0)
                {
                    foreach (string prescriptionGuid in req.PrescriptionGUIDs)
                    {
                        using (var wrapper = this.CreateSpWrapper("MP_HidePrescription"))
                        {
                            wrapper.AddInParameter("PatientId", DbType.Int64, req.PatientID);
                            wrapper.AddInParameter("PrescriptionGUID", DbType.String, prescriptionGuid);
                            this._DbContext.ExecuteNonQuery(wrapper);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a medication from the hidden medications of a patient
        /// </summary>
        /// <param name="patientId">ID of the patient</param>
        /// <param name="pcn">PCN of the medication</param>
        internal void RemoveMedicationToHide(long patientId, string pcn)
        {
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(pcn, "pcn");

            // One call per patient and PCN pair, matching the per-PCN inserts in
            // HidePrescriptionData.
            using (var wrapper = this.CreateSpWrapper("MP_RemoveMedicationToHide"))
            {
                wrapper.AddInParameter("PatientId", DbType.Int64, patientId);
                wrapper.AddInParameter("PCN", DbType.String, pcn);
                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        /// <summary>
        /// Retrieves the ID of the most recent medication plan of a patient
        /// </summary>
        /// <param name="PatientID">ID of the patient</param>
        /// <returns>ID of the plan, or -1 if none exists</returns>
        internal long GetMostRecentMEPByPrescriptions(long PatientID)
        {
            using (var wrapper = this.CreateSpWrapper("MP_GetMostRecentMEPForPatient"))
            {
                wrapper.AddInParameter("PatientId", DbType.Int64, PatientID);

                object id = this._DbContext.ExecuteScalar(wrapper);

                // A missing row (null) and DBNull both map to -1.
                if (id != null && !id.Equals(DBNull.Value))
                {
                    // The unboxing cast works only when the procedure returns a boxed Int64. Any
                    // other numeric type, such as the decimal that SaveBMP allows for, throws
                    // InvalidCastException.
                    return (long)id;
                }

                return -1;
            }
        }

        /// <summary>
        /// Retrieves the PCNs of the packages prescribed for a patient
        /// </summary>
        /// <param name="costCenterId">ID of the cost center</param>
        /// <param name="patientId">ID of the patient</param>
        /// <param name="recipeType">Type of the recipe</param>
        /// <returns>Distinct list of PCNs</returns>
        internal List<string> GetPackagePZNByPatient(long costCenterId, long patientId, int recipeType)
        {
            Guard.ArgumentNotNull(costCenterId, "costCenterId");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(recipeType, "recipeType");

            List<string> pcns = new List<string>();

            using (var wrapper = this.CreateSpWrapper("MP_GetPackagePZNByPatient"))
            {
                wrapper.AddInParameter("costCenterId", DbType.Int64, costCenterId);
                wrapper.AddInParameter("patientId", DbType.Int64, patientId);
                // recipeType arrives as an int but is sent as an Int16 parameter.
                wrapper.AddInParameter("recipeType", DbType.Int16, recipeType);

                using (IDataReader reader = this._DbContext.ExecuteReader(wrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    // Collects PCNs the same way as GetMedicationsToHide: it skips empty values,
                    // drops ordinal duplicates and keeps first-seen order.
                    while (reader.Read())
                    {
                        string pcn = drh.GetString("PCN");

                        if (!string.IsNullOrEmpty(pcn) && !pcns.Contains(pcn))
                        {
                            pcns.Add(pcn);
                        }
                    }
                }
            }

            return pcns;
        }

        /// <summary>
        /// Retrieves the prescriptions of a patient with their packages
        /// </summary>
        /// <param name="costCenterId">ID of the cost center</param>
        /// <param name="patientId">ID of the patient</param>
        /// <param name="recipeType">Type of the recipe</param>
        /// <returns>List of prescriptions</returns>
        internal List<Prescription> GetPresciptionInfoByPatient(long costCenterId, long patientId, int recipeType)
        {
            Guard.ArgumentNotNull(costCenterId, "costCenterId");
            Guard.ArgumentNotNull(patientId, "patientId");
            Guard.ArgumentNotNull(recipeType, "recipeType");

            List<Prescription> prescriptions = new List<Prescription>();

            // Reads two result sets: prescription headers first, then package rows that are
            // attached to the headers by prescription GUID.
            using (var wrapper = this.CreateSpWrapper("MP_GetPresciptionInfoByPatient"))
            {
                wrapper.AddInParameter("costCenterId", DbType.Int64, costCenterId);
                wrapper.AddInParameter("patientId", DbType.Int64, patientId);
                wrapper.AddInParameter("recipeType", DbType.Int16, recipeType);

                using (IDataReader reader = this._DbContext.ExecuteReader(wrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    while (reader.Read())
                    {
                        Prescription prescription = new Prescription();

                        // Cost center and patient come from the arguments, and the type is always
                        // Medication, whatever the rows contain.
                        prescription.CostCenterID = costCenterId;
                        prescription.PatientID = patientId;
                        prescription.Description = drh.GetString("Description");
                        prescription.LastUpdate = drh.GetDateTime("LastUpdate");
                        string prescriptionGuidText = drh.GetString("MedicamentPrescriptionGUID");
                        // Empty GUID text leaves PrescriptionGUID as the new Prescription set it.
                        // Package rows with an empty prescription GUID are skipped further down,
                        // so they never attach to such a header.
                        if (!string.IsNullOrEmpty(prescriptionGuidText))
                        {
                            prescription.PrescriptionGUID = new Guid(prescriptionGuidText);
                        }
                        prescription.PrescriptionType = PrescriptionType.Medication;
                        prescription.ReferenceKey = drh.GetString("ReferenceKey");
                        prescription.PrescriptionFormularData = new PrescriptionFormularData();
                        prescription.PrescriptionFormularData.Type = drh.GetInt32Safe("FormularType");

                        prescriptions.Add(prescription);
                    }

                    // Without a second result set, the headers are returned with no packages
                    // attached by this method.
                    if (reader.NextResult())
                    {
                        DataReaderHelper drhPackages = new DataReaderHelper(reader);
                        Dictionary<Guid, List<PrescriptionMedication>> medicationsByPrescription = new Dictionary<Guid, List<PrescriptionMedication>>();

                        while (reader.Read())
                        {
                            Guid prescriptionGuid = drhPackages.GetGuid("MedicamentPrescriptionGUID");
                            Guid packageGuid = drhPackages.GetGuid("MedicamentPrescriptionPackageGUID");

                            // Rows missing either the prescription GUID or the package GUID are
                            // dropped.
                            if (!prescriptionGuid.Equals(Guid.Empty) && !packageGuid.Equals(Guid.Empty))
                            {
                                PrescriptionMedication medication = new PrescriptionMedication();

                                medication.Date = drhPackages.GetDateTime("DateOfPrescription");
                                medication.PrescriptionMedicamentGUID = packageGuid;
                                medication.PrescriptionIndex = drhPackages.GetInt32Safe("PrescriptionIndex");

                                bool autIdem = false;
                                // AutIdem is read as text. bool.TryParse accepts "True" or "false"
                                // in any casing, while "1" fails and leaves false.
                                bool.TryParse(drhPackages.GetStringSafe("AutIdem").ToString(), out autIdem);
                                medication.AutIdem = autIdem;

                                // Amount defaults to 1. Text "3" gives 3, while empty or
                                // non-numeric text keeps 1.
                                medication.Amount = 1;
                                int parsedValue;
                                if (int.TryParse(drhPackages.GetStringSafe("Amount").ToString(), out parsedValue))
                                {
                                    medication.Amount = parsedValue;
                                }

                                Package package = new Package();
                                package.ATC = drhPackages.GetString("ATC");
                                package.PackageName = drhPackages.GetString("PackageName");
                                package.PCN = drhPackages.GetString("PCN");
                                // The integer package type is formatted and parsed back. For an
                                // int value the parse succeeds, so the enum cast then runs.
                                if (int.TryParse(drhPackages.GetInt32("PackageType").ToString(), out parsedValue))
                                {
                                    package.Type = (PrescriptionPackageType)parsedValue;
                                }
                                medication.Package = package;

                                // Packages are grouped by prescription GUID, keeping row order
                                // within each group.
                                if (!medicationsByPrescription.ContainsKey(prescriptionGuid))
                                {
                                    medicationsByPrescription.Add(prescriptionGuid, new List<PrescriptionMedication>());
                                }

                                medicationsByPrescription[prescriptionGuid].Add(medication);
                            }
                        }

                        foreach (Guid key in medicationsByPrescription.Keys)
                        {
                            // Each group attaches to the first header with a matching GUID, found
                            // by linear search. A group without a matching header is discarded,
                            // and a header without packages keeps its Medicaments as constructed.
                            Prescription prescription = prescriptions.Find(p => p.PrescriptionGUID.Equals(key));

                            if (prescription != null)
                            {
                                prescription.Medicaments = medicationsByPrescription[key].ToArray();
                            }
                        }
                    }
                }
            }

            return prescriptions;
        }

        /// <summary>
        /// Retrieves the ID of the most recent BMP of a patient
        /// </summary>
        /// <param name="PatientID">ID of the patient</param>
        /// <returns>ID of the BMP, or -1 if none exists</returns>
        internal long GetMostRecentBMPIdByPatient(long PatientID)
        {
            using (var wrapper = this.CreateSpWrapper("MP_GetMostRecentBMPForPatient"))
            {
                wrapper.AddInParameter("PatientId", DbType.Int64, PatientID);

                object id = this._DbContext.ExecuteScalar(wrapper);

                // Same -1 mapping and the same Int64 unboxing requirement as
                // GetMostRecentMEPByPrescriptions.
                if (id != null && !id.Equals(DBNull.Value))
                {
                    return (long)id;
                }

                return -1;
            }
        }

        /// <summary>
        /// Retrieves the full carrier XML of a BMP
        /// </summary>
        /// <param name="BMPID">ID of the BMP</param>
        /// <returns>Carrier XML, or null if none exists</returns>
        internal string GetBMPCarrierById(long BMPID)
        {
            string carrier = null;

            using (var wrapper = this.CreateSpWrapper("MP_GetBMPbyID"))
            {
                wrapper.AddInParameter("BMPId", DbType.Int64, BMPID);

                using (IDataReader reader = this._DbContext.ExecuteReader(wrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    // Every row is read, and the last one with a non-null carrier wins. The
                    // patient ID and timestamp are read, but their values are not kept.
                    while (reader.Read())
                    {
                        drh.GetInt64("PatientId");
                        drh.GetDateTime("LastTimestamp");
                        SqlXml fullCarrier = drh.GetXml("BMPFullCarrier");

                        // SqlXml.Value throws SqlNullValueException on a null value, which this
                        // check avoids. A null carrier leaves the result null.
                        if (!fullCarrier.IsNull)
                        {
                            carrier = fullCarrier.Value;
                        }
                    }
                }
            }

            return carrier;
        }

        /// <summary>
        /// Retrieves a full BMP
        /// </summary>
        /// <param name="BMPId">ID of the BMP</param>
        /// <returns>The BMP, or null if none exists</returns>
        internal BMPlan GetFullBMPByID(long BMPId)
        {
            BMPlan plan = null;

            using (var wrapper = this.CreateSpWrapper("MP_GetBMPbyID"))
            {
                wrapper.AddInParameter("BMPId", DbType.Int64, BMPId);

                using (IDataReader reader = this._DbContext.ExecuteReader(wrapper))
                {
                    DataReaderHelper drh = new DataReaderHelper(reader);

                    while (reader.Read())
                    {
                        drh.GetInt64("PatientId");
                        drh.GetDateTime("LastTimestamp");
                        SqlXml fullCarrier = drh.GetXml("BMPFullCarrier");
                        // A null PrintedDatum column gives null through the nullable default.
                        DateTime? printedDate = drh.GetDateTime("PrintedDatum", default(DateTime?));

                        if (!fullCarrier.IsNull)
                        {
                            // The plan is built from the carrier XML, then its ID and printed date
                            // are set from the argument and the row. A row whose carrier is null
                            // produces no plan, so null is returned.
                            plan = BMPlan.FromXmlCarrier(fullCarrier.Value);
                            plan.BMPId = BMPId;
                            plan.PrintedDatum = printedDate;
                        }
                    }
                }
            }

            return plan;
        }

        /// <summary>
        /// Creates or updates a BMP
        /// </summary>
        /// <param name="BMPID">ID of the BMP, 0 or less for a new one</param>
        /// <param name="PatientID">ID of the patient</param>
        /// <param name="LastTimeStamp">Time stamp of the last change</param>
        /// <param name="BmpFullCarrierXml">Full carrier XML</param>
        /// <param name="deleted">Deletion flag</param>
        /// <param name="wasPrinted">Date of printing, if printed</param>
        /// <returns>ID of the BMP, or -1 if none was returned</returns>
        internal long SaveBMP(long BMPID, long PatientID, DateTime LastTimeStamp, string BmpFullCarrierXml, bool deleted, DateTime? wasPrinted)
        {
            using (var wrapper = this.CreateSpWrapper("MP_SaveBMP"))
            {
                // An ID of 0 or less leaves BMPId out, so the procedure's default for it applies.
                if (BMPID > 0)
                {
                    wrapper.AddInParameter("BMPId", DbType.Int64, BMPID);
                }
                wrapper.AddInParameter("PatientId", DbType.Int64, PatientID);
                wrapper.AddInParameter("LastTimestamp", DbType.DateTime, LastTimeStamp);
                wrapper.AddInParameter("BMPFullCarrier", DbType.Xml, BmpFullCarrierXml);
                wrapper.AddInParameter("Deleted", DbType.Boolean, deleted);
                // The printed date is sent only when it has a value.
                if (wasPrinted.HasValue)
                {
                    wrapper.AddInParameter("PrintedDatum", DbType.DateTime, wasPrinted.Value);
                }

                object id = this._DbContext.ExecuteScalar(wrapper);

                // Null and DBNull map to -1. A decimal, the form numeric SQL types arrive in, is
                // converted explicitly, so 42m becomes 42. Anything else must be a boxed Int64, or
                // the unboxing cast throws InvalidCastException.
                if (id != null && !id.Equals(DBNull.Value))
                {
                    if (id is decimal)
                    {
                        return (long)(decimal)id;
                    }

                    return (long)id;
                }

                return -1;
            }
        }

        /// <summary>
        /// Deletes a BMP
        /// </summary>
        /// <param name="BMPID">ID of the BMP</param>
        /// <param name="logicallyOnly">True to mark the BMP as deleted only</param>
        internal void DeleteBMP(long BMPID, bool logicallyOnly)
        {
            using (var wrapper = this.CreateSpWrapper("MP_DeleteBMP"))
            {
                wrapper.AddInParameter("BMPId", DbType.Int64, BMPID);
                // logicallyOnly is sent as the logical flag, and the procedure decides which kind
                // of deletion follows.
                wrapper.AddInParameter("logical", DbType.Boolean, logicallyOnly);
                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }
        #endregion

        #region Private methods and properties
        /// <summary>
        /// Adds duplicate meta data instances which shall be stored additionally to the regular meta data from the XML definition
        /// </summary>
        /// <param name="medicamentPrescriptionPackageGuid">Array of all guids of packages</param>
        /// <param name="xmlPackageMetaData">Array containing all meta data which is already at hand</param>
        /// <param name="duplicateMetaData">Array to be stored additionally into the database, which cannot be mapped into the XML format due to field name duplicates</param>
        /// <returns>XML document holding the conveniently stored meta data</returns>
        private static XmlDocument AssembleAdditionalPackageMetaData(Guid[] medicamentPrescriptionPackageGuid, XmlDocument xmlPackageMetaData, MetaData[][] duplicateMetaData)
        {
            if (xmlPackageMetaData == null)
                throw new ArgumentNullException("xmlPackageMetaData");
            if (duplicateMetaData == null)
                throw new ArgumentNullException("metaData");

            // Within each package, entries of one type are reduced to the first before anything is
            // appended.
            MetaData[][] remainingMetaData = KillMetaDataDuplicates (duplicateMetaData); // should not happen as already removed in BO
            XmlElement documentRoot = xmlPackageMetaData.DocumentElement;
            XmlElement metaData;
            XmlAttribute attribute;

            // The outer index is the package index, so the GUID array needs at least as many
            // entries as duplicateMetaData. A null inner array already throws inside
            // KillMetaDataDuplicates.
            for (int i = 0; i < remainingMetaData.Length; i++)
            {
                for (int j = 0; j < remainingMetaData[i].Length; j++)
                {
                    // Each entry is a metadata element in the same shape AssemblePackageMetaData
                    // writes, appended under the existing meta root. The document is changed in
                    // place and also returned.
                    metaData = xmlPackageMetaData.CreateElement("metadata");

                    attribute = xmlPackageMetaData.CreateAttribute(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                    attribute.Value = medicamentPrescriptionPackageGuid[i].ToString();
                    metaData.Attributes.Append(attribute);

                    attribute = xmlPackageMetaData.CreateAttribute(PrescriptionDbConstants.Type);
                    // The type is written as its integer value.
                    attribute.Value = Convert.ToString((int)remainingMetaData[i][j].Type);
                    metaData.Attributes.Append(attribute);

                    attribute = xmlPackageMetaData.CreateAttribute(PrescriptionDbConstants.Value);
                    attribute.Value = remainingMetaData[i][j].Value;
                    metaData.Attributes.Append(attribute);

                    documentRoot.AppendChild(metaData);
                }
            }

            return xmlPackageMetaData;
        }

        /// <summary>
        /// Converts a Prescription to an XML document.
        /// </summary>
        /// <param name="medicamentPrescriptionGUID">The prescription's ID</param>
        /// <param name="medicamentPrescriptionPackageGuid">Is an array of package instances created for the prescription.</param>
        /// <param name="packages">An array containing information on the packages to store with the prescription.</param>
        /// <param name="dateOfPrescription">The date the prescription was created.</param>
        /// <param name="identifyingContractName">The identifying contract name.</param>
        /// <param name="ik">The IK.</param>
        /// <returns>The generated XML document holding the prescription's data.</returns>
        private static XmlDocument AssemblePackageData(Guid medicamentPrescriptionGUID, Guid[] medicamentPrescriptionPackageGuid, Package[] packages, DateTime dateOfPrescription, string identifyingContractName, string ik)
        {
            if (packages == null)
                throw new ArgumentNullException("packages");

            XmlDocument xmlDocument = new XmlDocument();
            // Despite the element names, each prescription element describes one package. Every
            // element repeats the prescription GUID, date, contract name and IK.
            XmlElement prescriptionRoot = xmlDocument.CreateElement("prescriptions");
            XmlElement prescriptionNode;
            XmlAttribute attribute;

            xmlDocument.AppendChild(prescriptionRoot);

            for (int i = 0; i < packages.Length; i++)
            {
                prescriptionNode = xmlDocument.CreateElement("prescription");

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                // Package GUIDs are taken by index, so the GUID array needs at least
                // packages.Length entries.
                attribute.Value = medicamentPrescriptionPackageGuid[i].ToString();
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.MedicamentPrescritionGUID);
                attribute.Value = medicamentPrescriptionGUID.ToString();
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.PCN);
                attribute.Value = packages[i].PCN;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.PackageAmount);
                attribute.Value = packages[i].PackageAmount.ToString();
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.PackageName);
                attribute.Value = packages[i].PackageName;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.ProducerName);
                attribute.Value = packages[i].ProducerName;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.IsAnesthetic);
                // Booleans are written as "True" or "False", the text Convert.ToString produces.
                attribute.Value = Convert.ToString(packages[i].IsAnesthetic);
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.NeedsPharmacy);
                attribute.Value = Convert.ToString(packages[i].NeedsPharmacy);
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.NeedsPrescription);
                attribute.Value = Convert.ToString(packages[i].NeedsPrescription);
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.PackageSize);
                attribute.Value = packages[i].PackageSize;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.PackageVolume);
                attribute.Value = packages[i].PackageVolume;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.SalesPrice);
                // The invariant culture keeps the decimal point: 12.5 is written as "12.5" even
                // under a culture whose decimal separator is a comma.
                attribute.Value = Convert.ToString(packages[i].SalesPrice, CultureInfo.InvariantCulture);
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.PrescriptionIndex);
                // The index is one-based and follows array order, so the third package gets "3".
                // Reordering the packages renumbers them.
                attribute.Value = Convert.ToString(i + 1);
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.DateOfPrescription);
                // Written in a fixed, culture-independent pattern: four-digit year, month and day
                // without separators, a space, then 24-hour time.
                attribute.Value = dateOfPrescription.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.ATC);
                attribute.Value = packages[i].ATC;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.AgentVolume);
                attribute.Value = packages[i].AgentVolume;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.AgentUnit);
                attribute.Value = packages[i].AgentUnit;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.AgentName);
                attribute.Value = packages[i].AgentName;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.IdentifyingContractName);
                attribute.Value = identifyingContractName;
                prescriptionNode.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.IK);
                attribute.Value = ik;
                prescriptionNode.Attributes.Append(attribute);

                prescriptionRoot.AppendChild(prescriptionNode);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Converts a Prescription to an XML document.
        /// </summary>
        /// <param name="medicamentPrescriptionPackageGuid">Is a collection of unique IDs representing the prescribed packages.</param>
        /// <param name="amount">An array containing the prescription amount of each package.</param>
        /// <param name="autIdem">An array containinng the aut. idem state for each package.</param>
        /// <param name="takingPlans">An array containing the taking instructions for each package.</param>
        /// <param name="packageReferenceKeys">An array containing the reference keys for each package.</param>
        /// <returns>The generated XML document holding the prescription's Metadata.</returns>
        private static XmlDocument AssemblePackageMetaData(Guid[] medicamentPrescriptionPackageGuid, int[] amount, bool[] autIdem, string[] takingPlans, string[] packageReferenceKeys)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlElement metaRoot = xmlDocument.CreateElement("meta");
            XmlElement metaData;
            XmlAttribute attribute;

            xmlDocument.AppendChild(metaRoot);

            // Each package always gets three entries (taking instruction, aut idem, amount), plus
            // a fourth when its reference key is non-empty. Two packages with reference keys
            // ["K1", ""] give 3 + 1 + 3 = 7 elements. The value arrays are read by index without
            // checks, so none may be shorter than the GUID array.
            for (int i = 0; i < medicamentPrescriptionPackageGuid.Length; i++)
            {
                metaData = xmlDocument.CreateElement("metadata");

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                attribute.Value = medicamentPrescriptionPackageGuid[i].ToString();
                metaData.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Type);
                attribute.Value = Convert.ToString((int)MetaDataType.TakingInstruction);
                metaData.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Value);
                attribute.Value = takingPlans[i];
                metaData.Attributes.Append(attribute);

                metaRoot.AppendChild(metaData);

                metaData = xmlDocument.CreateElement("metadata");

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                attribute.Value = medicamentPrescriptionPackageGuid[i].ToString();
                metaData.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Type);
                attribute.Value = Convert.ToString((int)MetaDataType.AutIdem);
                metaData.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Value);
                // Aut idem is written as "True" or "False". Both Convert.ToBoolean in
                // GetMetaDataForMedicament and bool.TryParse in GetPresciptionInfoByPatient read
                // that form back.
                attribute.Value = Convert.ToString(autIdem[i]);
                metaData.Attributes.Append(attribute);

                metaRoot.AppendChild(metaData);

                metaData = xmlDocument.CreateElement("metadata");

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                attribute.Value = medicamentPrescriptionPackageGuid[i].ToString();
                metaData.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Type);
                attribute.Value = Convert.ToString((int)MetaDataType.Amount);
                metaData.Attributes.Append(attribute);

                attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Value);
                attribute.Value = Convert.ToString(amount[i]);
                metaData.Attributes.Append(attribute);

                metaRoot.AppendChild(metaData);

                // A null reference key array or an empty entry suppresses only that package's
                // ReferenceKey element.
                if (packageReferenceKeys != null && !string.IsNullOrEmpty(packageReferenceKeys[i]))
                {
                    metaData = xmlDocument.CreateElement("metadata");

                    attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                    attribute.Value = medicamentPrescriptionPackageGuid[i].ToString();
                    metaData.Attributes.Append(attribute);

                    attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Type);
                    attribute.Value = Convert.ToString((int)MetaDataType.ReferenceKey);
                    metaData.Attributes.Append(attribute);

                    attribute = xmlDocument.CreateAttribute(PrescriptionDbConstants.Value);
                    attribute.Value = packageReferenceKeys[i];
                    metaData.Attributes.Append(attribute);

                    metaRoot.AppendChild(metaData);
                }
            }

            return xmlDocument;
        }

        /// <summary>
        /// Converts xml fragments to XmlDocument.
        /// </summary>
        /// <param name="elementName">Element name</param>
        /// <param name="attributeNames">Names of all attributes for the element</param>
        /// <param name="attributeValues">Values for each attribute, must match attributeNames in number.</param>
        /// <returns>The generated string.</returns>
        private string CreateElement(string elementName, string[] attributeNames, string[] attributeValues)
        {
            Guard.ArgumentNotNullOrEmptyString (elementName, "elementName");
            Guard.ArgumentNotNull(attributeNames, "attributeNames");
            Guard.ArgumentNotNull(attributeValues, "attributeValues");

            if (attributeNames.Length != attributeValues.Length)
            {
                throw new
                    ArgumentOutOfRangeException("attribute name and value arrays must have equal length");
            }

            // Builds a self-closing element by hand, with a space after each attribute.
            // ("prescription", ["PCN", "ATC"], ["1&2", null]) gives <prescription PCN="1&amp;2"
            // />, and with no attributes the result is <prescription />.
            StringBuilder sb = new StringBuilder("<" + elementName + " ");
            string attributeName, attributeValue;

            for (int i = 0; i < attributeNames.Length; i++)
            {
                attributeName = attributeNames[i];
                // Attributes with an empty name or a null value are left out entirely, so null and
                // absent look the same to the consumer. Values are encoded but names are inserted
                // as given, so they must already be valid XML names.
                if (!string.IsNullOrEmpty(attributeName))
                {
                    attributeValue = attributeValues[i];
                    if (attributeValue != null)
                    {
                        sb.Append(attributeName + "=\"" + this.EncodeXml(attributeValue) + "\" ");
                    }
                }
            }                

            sb.Append("/>");

            return sb.ToString();
        }

        /// <summary>
        /// Converts an array of PrescriptionMedications to an XML string.
        /// </summary>
        /// <param name="medications">Represents the PrescriptionMedications to transform to XML.</param>
        /// <returns>The generated XML string.</returns>
        private string CreateMetaData(PrescriptionMedication[] medications)
        {
            Guard.ArgumentNotNull(medications, "medications");

            // The result is always wrapped in a meta element, even for an empty array. That keeps
            // it non-empty for the check in InsertPrescription.
            StringBuilder sb = new StringBuilder("<meta>");

            for (int i = 0; i < medications.Length; i++)
            {
                PrescriptionMedication medication = medications[i];

                // Null slots are skipped. InsertPrescription leaves a slot null for any medicament
                // that is not a PrescriptionMedication, and CreatePackageData skips the same
                // medicaments, so both payloads cover the same packages.
                if (medication != null)
                {
                    string xml = this.CreateMetaData(medication);

                    if (!string.IsNullOrEmpty(xml))
                    {
                        sb.Append(xml);
                    }
                }
            }

            sb.Append("</meta>");

            return sb.ToString();
        }

        /// <summary>
        /// Creates an XML string from a PrescriptionMedication.
        /// </summary>
        /// <param name="medication">PrescriptionMedication to transform into XML.</param>
        /// <returns>An XML string generated from provided PrescriptionMedication.</returns>
        private string CreateMetaData(PrescriptionMedication medication)
        {
            Guard.ArgumentNotNull(medication, "medication");
            Guard.ArgumentNotNull(medication.Package, "medication.Package");

            // The package must be a PrescriptionPackage, because aut idem, taking plan, amount,
            // rebates, contracts, IK, ID and the cache timestamp are all read from it.
            PrescriptionPackage package = medication.Package as PrescriptionPackage;

            if (package == null)
            {
                throw new ArgumentOutOfRangeException("medication.Package needs to be a PrescriptionPackage.");
            }

            // Fourteen types, paired by position with the fourteen values below.
            // CreateMetaDataElements only checks that the counts match, so reordering one side
            // alone stores values under the wrong type.
            MetaDataType[] metaDataType = new MetaDataType[] 
            { 
                MetaDataType.AutIdem, MetaDataType.TakingInstruction, MetaDataType.CreateTakingPlan, 
                MetaDataType.Amount, MetaDataType.RebatesCategory, MetaDataType.ReferenceKey, 
                MetaDataType.PhysicianCode, MetaDataType.PhysicianName, MetaDataType.PatientContext, 
                MetaDataType.Contracts, MetaDataType.IK, MetaDataType.MedicationStatus, 
                MetaDataType.PackageID, MetaDataType.DiGACacheTimeStamp
            };


            // The patient context is the integer of the enum parsed from the contract name. The
            // contracts entry is an XML fragment that CreateMetaDataElement later escapes as text.
            // A missing cache timestamp gives null, which is stored with IsNull="1".
            string[] metaDataValues = new string[]
            {
                package.AutIdem.ToString(), package.TakingPlan, medication.GetMetaData (MetaDataType.CreateTakingPlan),
                package.Amount.ToString(), package.RebatesCategory, medication.ReferenceKey,
                medication.GetMetaData(MetaDataType.PhysicianCode), medication.GetMetaData(MetaDataType.PhysicianName), 
                ((int)PrescriptionService.ParseMetaDataPrescriptionContext(medication.IdentifyingContractName)).ToString("d"),
                CreateMetaDataContractsElement(package.Contracts), package.IK, medication.GetMetaData(MetaDataType.MedicationStatus), 
                package.ID.ToString(), 
                package.DiGACacheTimeStamp.HasValue ? package.DiGACacheTimeStamp.Value.ToString() : null
            };

            // Every fragment is keyed by the medication's package GUID, which InsertPrescription
            // assigns before this runs.
            return this.CreateMetaDataElements(medication.PrescriptionMedicamentGUID, metaDataType, metaDataValues);
        }

        /// <summary>
        /// Creates the patient contract XML element
        /// </summary>
        /// <param name="contracts">Array of <see cref="PatientContract"/> objects to create XML fragment from</param>
        /// <returns>XML fragment containing patient contracts</returns>
        private string CreateMetaDataContractsElement(PatientContract[] contracts)
        {
            // A null array gives an empty contracts element, and null entries are skipped.
            StringBuilder retVal = new StringBuilder("<contracts>");
            int contractCount = contracts == null ? 0 : contracts.Length;
            PatientContract contract;

            for (int j = 0; j < contractCount; j++)
            {
                contract = contracts[j];
                if (contract != null)
                {
                    // Contract name and age are concatenated without encoding here. The whole
                    // fragment is escaped once, when it becomes a metadata value.
                    retVal.Append("<contract identifyingname=\"" + contract.IdentifyingContractName + "\" patientage=\"" + contract.PatientAgeAtContractStart + "\"/>");
                }
            }

            retVal.Append("</contracts>");
            return retVal.ToString();
        }

        /// <summary>
        /// Creates an XML fragment from provided parameters.
        /// </summary>
        /// <param name="medicamentPrescriptionPackageGuid">PackageGuid which PrescriptionMedication is linked to.</param>
        /// <param name="metaDataType">MetaDataType for this PrescriptionMedication.</param>
        /// <param name="metaDataValue">Value to be stored for this metadata node.</param>
        /// <returns>The generated XML.</returns>
        private string CreateMetaDataElement(Guid medicamentPrescriptionPackageGuid, MetaDataType metaDataType, string metaDataValue)
        {
			// The value goes through EncodeXml, and a null value concatenates as an empty string,
			// so only the IsNull flag tells null from empty. Null gives Value="" IsNull="1", and
			// an empty string gives Value="" IsNull="0". The type is written as its decimal
			// number.
			return "<metadata" +
				   " MedicamentPrescriptionPackageGUID=\"" + medicamentPrescriptionPackageGuid.ToString() + "\"" +
				   " Type=\"" + metaDataType.ToString("d") + "\"" +
				   " Value=\"" + this.EncodeXml(metaDataValue) + "\"" +
				   " IsNull=\"" + (metaDataValue == null ? "1" : "0") + "\"" +
				   " />";
        }

        /// <summary>
        /// Creates an XML fragment combining all pieces of meta data.
        /// </summary>
        /// <param name="medicamentPrescriptionPackageGuid">PackageGuid which PrescriptionMedication is linked to.</param>
        /// <param name="metaDataTypes">Array of meta data types for this PrescriptionMedication.</param>
        /// <param name="metaDataValues">Array of meta data values to be stored for the metadata nodes.</param>
        /// <returns>The generated XML.</returns>
        private string CreateMetaDataElements(Guid medicamentPrescriptionPackageGuid, MetaDataType[] metaDataTypes, string[] metaDataValues)
        {
            Guard.ArgumentNotNull(metaDataTypes, "metaDataTypes");
            Guard.ArgumentNotNull(metaDataValues, "metaDataValues");

            // The two arrays are paired by position, so their lengths must be equal.
            if (metaDataTypes.Length != metaDataValues.Length)
            {
                throw new ArgumentOutOfRangeException ("unequal array sizes");
            }

            StringBuilder sb = new StringBuilder();
            MetaDataType type;
            string xmlElement;

            for (int i = 0; i < metaDataValues.Length; i++)
            {
                type = metaDataTypes[i];
                // Entries of type None are skipped. The fragments are concatenated with no
                // separator, so all-None input gives an empty string.
                if (type != MetaDataType.None)
                { 
                    xmlElement = this.CreateMetaDataElement(medicamentPrescriptionPackageGuid, type, metaDataValues[i]);
                    if (!string.IsNullOrEmpty(xmlElement))
                    {
                        sb.Append(xmlElement);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Creates meta data instances out of the medications' meta data enumeration which could not be
        /// used to serialize to the XML format due to duplicate existences.
        /// </summary>
        /// <param name="medicament">The medication to prepare</param>
        /// <returns>An array of supplied meta data instances</returns>
        private MetaData[] CreateMetaDataInstances (AbstractMedication medicament)
        {
            // Copies the medicament's metadata into a dictionary keyed by type. Two entries of the
            // same type make Dictionary.Add throw ArgumentException.
            MetaData[] medicamentMetaData = medicament.GetAllMetaData();
            Dictionary<MetaDataType, string> metaDataTable = new Dictionary<MetaDataType, string>();
            List<MetaData> duplicateData = new List<MetaData>();

            foreach (MetaData singleItem in medicamentMetaData)
            {
                metaDataTable.Add(singleItem.Type, singleItem.Value);
            }

            // Remove on an absent key does nothing, so medicaments without these types pass
            // through unchanged.
            metaDataTable.Remove(MetaDataType.Amount);              // already stored in DB
            metaDataTable.Remove(MetaDataType.AutIdem);             // already stored in DB
            metaDataTable.Remove(MetaDataType.TakingInstruction);   // already stored in DB

            // The remaining pairs become new MetaData instances. Their order follows the
            // dictionary's enumeration, which is not guaranteed to match the input order.
            foreach (KeyValuePair<MetaDataType, string> pair in metaDataTable)
            {
                MetaData item = new MetaData(pair.Key, pair.Value);

                duplicateData.Add(item);
            }

            return duplicateData.ToArray();
        }

        /// <summary>
        /// Creates a XML string holding the prescribed package data.
        /// </summary>
        /// <param name="prescription">Prescription his object holds information on the package.
        /// </param>
        /// <returns>The resulting XML string.</returns>
        private string CreatePackageData(Prescription prescription)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<prescriptions>");

            // Medicaments that are not PrescriptionMedication, or that have no package, are
            // skipped. Each element is followed by a line break, which only adds whitespace
            // between elements.
            for (int i = 0; i < prescription.Medicaments.Length; i++)
            {
                PrescriptionMedication item = prescription.Medicaments[i] as PrescriptionMedication;
                if (item != null)
                {
                    if (item.Package != null)
                    {
                        string xml = this.CreatePackageData(item, prescription.PrescriptionGUID);

                        if (!string.IsNullOrEmpty(xml))
                        {
                            sb.AppendLine(xml);
                        }
                    }
                }
            }

            sb.Append("</prescriptions>");

            return sb.ToString();
        }

        /// <summary>
        /// Creates an XMLstring holding package data from given parameters
        /// </summary>
        /// <param name="medication">Prescription object used as base for XML</param>
        /// <param name="medicamentPrescriptionGuid">Guid for the package in the prescription</param>
        /// <returns>The generated XML string.</returns>
        private string CreatePackageData (PrescriptionMedication medication, Guid medicamentPrescriptionGuid)
        {
            #region Preconditions

            Guard.ArgumentNotNull(medication, "medication");
            Guard.ArgumentNotNull(medication.Package, "medication.Package");

            PrescriptionPackage package = medication.Package as PrescriptionPackage;

            if (package == null)
            {
                throw new ArgumentOutOfRangeException("medication.Package needs to be a PrescriptionPackage.");
            }

            #endregion
            #region Build and return

            // Twenty-one attribute names, paired by position with twenty-one values. Unlike
            // AssemblePackageData, this takes the index, date, contract name, IK and package type
            // from each package and medication. Null values are dropped by CreateElement.
            string[] attributeKeys = new string[] { "MedicamentPrescriptionPackageGUID", "MedicamentPrescriptionGUID", "PCN", "PackageAmount", "PackageName", "ProducerName", "IsAnesthetic", "NeedsPharmacy", "NeedsPrescription", "PackageSize",  "PackageVolume",  "SalesPrice",  "PrescriptionIndex",  "DateOfPrescription",  "ATC",  "AgentVolume",  "AgentUnit",  "AgentName", "IdentifyingContractName", "IK", "PackageType"};
            // Booleans and the price use the invariant culture, and the date uses the same fixed
            // pattern as AssemblePackageData.
            string[] attributeValues = new string[] { medication.PrescriptionMedicamentGUID.ToString(), medicamentPrescriptionGuid.ToString(), package.PCN, package.PackageAmount.ToString(), package.PackageName, package.ProducerName, package.IsAnesthetic.ToString(CultureInfo.InvariantCulture), package.NeedsPharmacy.ToString(CultureInfo.InvariantCulture), package.NeedsPrescription.ToString(CultureInfo.InvariantCulture), package.PackageSize, package.PackageVolume, package.SalesPrice.ToString(CultureInfo.InvariantCulture), package.PrescriptionIndex.ToString(CultureInfo.InvariantCulture), medication.Date.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture), package.ATC, package.AgentVolume, package.AgentUnit, package.AgentName, package.IdentifyingContractName, package.IK, ((int)package.Type).ToString("d") };

            return this.CreateElement("prescription", attributeKeys, attributeValues);

            #endregion
        }

        private Dorrezo.Common.Data.DBCommandWrapper CreateSpWrapper (string storedProcedureName)
        {
            // A null name is rejected here. The returned wrapper is disposed by each caller's
            // using block.
            if (storedProcedureName == null)
                throw new ArgumentNullException("storedProcedureName");

            return this._DbContext.GetStoredProcCommandWrapper(storedProcedureName);
        }

        /// <summary>
        /// Encodes the XML.
        /// </summary>
        /// <param name="textToEncode">Text to encode.</param>
        /// <returns>The encoded string.</returns>
        private string EncodeXml(string textToEncode)
        {
            // Null and empty strings come back unchanged. Only the Environment.NewLine sequence
            // becomes the reference &#x0A;, which survives XML attribute-value normalization,
            // where a literal line break would turn into a space. On Windows, "a\r\nb" becomes
            // "a&#x0A;b" and reads back with a single line feed; a lone line feed there stays
            // literal.
            if (string.IsNullOrEmpty(textToEncode))
                return textToEncode;

            // The ampersand must be replaced first. Otherwise the "&" in the entities produced by
            // the later replacements would be escaped again, turning "&lt;" into "&amp;lt;".
            // Example: "a<b&c" becomes "a&lt;b&amp;c".
            return textToEncode
                .Replace("&", "&amp;")
                .Replace("'", "&apos;")
                .Replace("\"", "&quot;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace(Environment.NewLine, "&#x0A;"); 
        }

        /// <summary>
        /// Extracts Medication prescription Data from DataReaderHelper
        /// </summary>
        /// <param name="drh">DataReaderhelper holding the data</param>
        /// <param name="newPrescription">Prescription object to extract</param>
        /// <returns>Prescription object from <see cref="DataReaderHelper"/></returns>
        private static Prescription ExtractPrescriptionData(DataReaderHelper drh, Prescription newPrescription)
        {
            if (drh == null)
                throw new ArgumentNullException("drh");

            // The incoming prescription is discarded and a new one is built from the current row.
            // When several header rows arrive, the caller therefore keeps only the last.
            newPrescription = new Prescription();

            newPrescription.PrescriptionGUID = drh.GetGuid(PrescriptionDbConstants.MedicamentPrescritionGUID);
            newPrescription.PrescriptionType = (PrescriptionType)drh.GetInt32(PrescriptionDbConstants.Type);
            newPrescription.ReferenceKey = drh.GetString(PrescriptionDbConstants.ReferenceKey);
            newPrescription.UserID = drh.GetInt64(PrescriptionDbConstants.UserID);
            newPrescription.CostCenterID = drh.GetInt64(PrescriptionDbConstants.CostCenterID);
            newPrescription.CareProviderID = drh.GetInt64(PrescriptionDbConstants.CareProviderID);
            // Missing last update and created dates fall back to the current time; missing printed
            // and deleted dates fall back to DateTime.MinValue.
            newPrescription.LastUpdate = drh.GetDateTime(PrescriptionDbConstants.LastUpdate, DateTime.Now);
            newPrescription.PrintedDate = drh.GetDateTime(PrescriptionDbConstants.PrintedDate, DateTime.MinValue);
            newPrescription.DeletedDate = drh.GetDateTime(PrescriptionDbConstants.DeletedDate, DateTime.MinValue);
            newPrescription.HideDate = drh.GetDateTimeSafe(PrescriptionDbConstants.HideDate, true);
            // -1 marks a missing patient ID and is turned into null below. A stored ID of -1 is
            // therefore indistinguishable from a missing one.
            newPrescription.PatientID = drh.GetInt64(PrescriptionDbConstants.PatientID, -1);
            newPrescription.CreatedDate = drh.GetDateTime(PrescriptionDbConstants.CreatedDate, DateTime.Now);

            if (newPrescription.PatientID == -1)
            {
                newPrescription.PatientID = null;
            }

            return newPrescription;
        }

        /// <summary>
        /// Extracts medicament data from DataReaderhelper
        /// </summary>
        /// <param name="drh">DataReaderhelper holding the data</param>
        /// <param name="medicaments">List of prescription objects to be extended</param>
        private static void ExtractPrescriptionMedicamentData(DataReaderHelper drh, List<PrescriptionMedication> medicaments)
        {
            if (drh == null)
                throw new ArgumentNullException("drh");

            // Package rows repeat once per metadata entry. The first row for a package GUID builds
            // the medication, and later rows with the same GUID only add their metadata. The
            // lookup is linear, so the work grows with packages times rows.
            PrescriptionMedication medicament = medicaments.Find(
                (singleMedicament) => singleMedicament.PrescriptionMedicamentGUID == drh.GetGuid(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID)
                );

            if (medicament == null)
            {
                medicament = new PrescriptionMedication();
                Package package = new Package();

                medicament.Package = package;
                medicament.PrescriptionMedicamentGUID = drh.GetGuid(PrescriptionDbConstants.MedicamentPrescriptionPackageGUID);
                medicament.Package.PCN = drh.GetString(PrescriptionDbConstants.PCN);
                // PackageAmount, PackageType and AgentName are read only when the column exists,
                // so result sets without them still load.
                if (drh.ColumnExists(PrescriptionDbConstants.PackageAmount))
                {
                    medicament.Package.PackageAmount = drh.GetInt64(PrescriptionDbConstants.PackageAmount);
                }
                medicament.Package.PackageName = drh.GetString(PrescriptionDbConstants.PackageName);
                medicament.Package.ProducerName = drh.GetString(PrescriptionDbConstants.ProducerName);
                medicament.Package.IsAnesthetic = drh.GetBoolean(PrescriptionDbConstants.IsAnesthetic);
                medicament.Package.NeedsPharmacy = drh.GetBoolean(PrescriptionDbConstants.NeedsPharmacy);
                medicament.Package.NeedsPrescription = drh.GetBoolean(PrescriptionDbConstants.NeedsPrescription);
                medicament.Package.PackageSize = drh.GetString(PrescriptionDbConstants.PackageSize);
                medicament.Package.PackageVolume = drh.GetString(PrescriptionDbConstants.PackageVolume);
                // The stored decimal price is converted to double.
                medicament.Package.SalesPrice = (double)drh.GetDecimal(PrescriptionDbConstants.SalesPrice);
                medicament.PrescriptionIndex = drh.GetInt32(PrescriptionDbConstants.PrescriptionIndex);
                medicament.Package.ATC = drh.GetString(PrescriptionDbConstants.ATC);
                medicament.Date = drh.GetDateTime(PrescriptionDbConstants.DateOfPrescription);
                medicament.Package.AgentVolume = drh.GetString(PrescriptionDbConstants.AgentVolume);
                medicament.Package.AgentUnit = drh.GetString(PrescriptionDbConstants.AgentUnit);
                PrescriptionPackageType packageType = PrescriptionPackageType.Undefined;
                if (drh.ColumnExists(PrescriptionDbConstants.PackageType))
                {
                    packageType = (PrescriptionPackageType)drh.GetInt32(PrescriptionDbConstants.PackageType);
                }
                medicament.Package.Type = packageType;
                if (drh.ColumnExists(PrescriptionDbConstants.AgentName))
                {
                    medicament.Package.AgentName = drh.GetString(PrescriptionDbConstants.AgentName);
                }
                // Contract name and IK default to empty strings, not null, when the column is
                // null.
                medicament.IdentifyingContractName = drh.GetString(PrescriptionDbConstants.IdentifyingContractName, string.Empty);
                medicament.IK = drh.GetString(PrescriptionDbConstants.IK, string.Empty);

                // The row's Type and Value pair is applied both for a new medication and for an
                // existing one.
                PrescriptionDataProvider.GetMetaDataForMedicament(medicament, drh);

                medicaments.Add(medicament);
            }
            else
            {
                PrescriptionDataProvider.GetMetaDataForMedicament(medicament, drh);
            }
        }

        /// <summary>
        /// Reads one attribute and converts it to T with the invariant culture. Every failure,
        /// including a missing node, a missing attribute or a conversion error caught below,
        /// returns default(T): 0, false, null or DateTime.MinValue.
        /// </summary>
        private static T GetAttribute<T>(XmlNode node, string name)
        {
            if (node == null || string.IsNullOrEmpty(name) || node.Attributes == null)
            {
                return default(T);
            }

            XmlNode namedNode = node.Attributes.GetNamedItem(name);

            if (namedNode == null)
            {
                return default(T);
            }

            try
            {
                if (typeof(T) == typeof(bool))
                {
                    // Booleans are stored as integers: "1" and "2" give true, and "0" gives false.
                    // "true" throws here and ends up as false in the catch.
                    return (T)(object)((int)Convert.ChangeType(namedNode.Value, typeof(int), CultureInfo.InvariantCulture) != 0);                    
                }

                // Nullable dates are parsed directly, because Convert.ChangeType cannot target
                // Nullable<DateTime>. Empty or unparseable text gives null rather than an
                // exception.
                if(typeof(T) == typeof(DateTime?))
                {
                    DateTime parsedValue;

                    if (string.IsNullOrEmpty(namedNode.Value) || !DateTime.TryParse(namedNode.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
                    {
                        return (T)(object)null;
                    }

                    return (T)(object)parsedValue;
                }

                // All other types go through Convert.ChangeType, including string and the ints
                // later cast to enums. For string, the attribute text is returned as it stands.
                return (T)Convert.ChangeType(namedNode.Value, typeof(T), CultureInfo.InvariantCulture);                
            }
            catch
            {
                return default(T);
            }
        }


        private static void GetMetaDataForMedicament(PrescriptionMedication medicament, DataReaderHelper drh)
        {
            // Each package row carries one metadata pair, in its Type and Value columns.
            MetaDataType metaDataType = (MetaDataType)drh.GetInt32(PrescriptionDbConstants.Type);

            // Taking instruction, aut idem and amount go to typed properties, and every other type
            // becomes generic metadata. Convert.ToBoolean accepts "True" or "False" but throws
            // FormatException on "1". Convert.ToInt32 of a null string gives 0. Neither is caught
            // here.
            if (metaDataType == MetaDataType.TakingInstruction)
            {
                medicament.TakingPlan = drh.GetString (PrescriptionDbConstants.Value);
            }
            else if (metaDataType == MetaDataType.AutIdem)
            {
                medicament.AutIdem = Convert.ToBoolean(drh.GetString(PrescriptionDbConstants.Value));                
            }
            else if (metaDataType == MetaDataType.Amount)
            {
                medicament.Amount = Convert.ToInt32(drh.GetString(PrescriptionDbConstants.Value));
            }
            else
            {
                medicament.AddMetaData(metaDataType, drh.GetString (PrescriptionDbConstants.Value));
            }
        }

        private Prescription GetPrescriptionDataFromDb(Dorrezo.Common.Data.DbContext context, Dorrezo.Common.Data.DBCommandWrapper wrapper)
        {
            using (IDataReader reader = context.ExecuteReader(wrapper))
            {
                Dorrezo.Common.Data.DataReaderHelper drh = new Dorrezo.Common.Data.DataReaderHelper(reader);
                Prescription prescription = null;
                List<PrescriptionMedication> medicaments = new List<PrescriptionMedication>();

                // First result set: the prescription header. Each row replaces the previous
                // result, so the last row wins.
                while (reader.Read())
                {
                    prescription = ExtractPrescriptionData(drh, prescription);
                }

                // Second result set: one row per package and metadata entry, folded into one
                // medication per package GUID.
                if (reader.NextResult())
                {
                    Dorrezo.Common.Data.DataReaderHelper drhAutIdem = new Dorrezo.Common.Data.DataReaderHelper(reader);

                    while (reader.Read())
                    {
                        ExtractPrescriptionMedicamentData(drhAutIdem, medicaments);
                    }
                }

                // Medicaments is assigned only when package rows exist. It is then sorted with
                // AbstractMedication's own comparison, so the final order comes from that
                // comparison, not from the rows.
                if (medicaments.Count > 0)
                {
                    prescription.Medicaments = medicaments.ToArray();
                    Array.Sort<AbstractMedication>(prescription.Medicaments);
                }

                return prescription;
            }
        }

        /// <summary>
        /// Inserts prescription object
        /// </summary>
        /// <param name="prescription">Prescription object</param>
        private void InsertPrescription(Prescription prescription)
        {
            // A new prescription GUID is always assigned, replacing whatever the caller set; the
            // caller's object carries it afterwards.
            prescription.PrescriptionGUID = Guid.NewGuid();
            PrescriptionMedication[] medications = new PrescriptionMedication[prescription.Medicaments.Length];
            
            for (int i = 0; i < prescription.Medicaments.Length; i++)
            {
                PrescriptionMedication medicament = prescription.Medicaments[i] as PrescriptionMedication;

                if (medicament != null)
                {
                    // Each PrescriptionMedication gets a new package GUID, which is written into
                    // the caller's object. Other medicament types leave their slot null.
                    medicament.PrescriptionMedicamentGUID = Guid.NewGuid();
                    medications[i] = medicament;
                }
            }

            // Order matters: both builders read the GUIDs assigned just above, so package data and
            // metadata carry the same IDs.
            string packageData = this.CreatePackageData(prescription);
            string packageMetaData = this.CreateMetaData(medications);

            this.InsertPrescription(prescription, packageData, packageMetaData);
        }

        /// <summary>
        /// Insert prescription into database
        /// </summary>
        /// <param name="prescription">Prescription object</param>
        /// <param name="packagesXml">XML document containing package data as string</param>
        /// <param name="metaDataXml">XML document containing package metadata as string</param>
        private void InsertPrescription (Prescription prescription, string packagesXml, string metaDataXml)
        {
            // Both builders return at least their empty wrapper element, so these checks pass even
            // for an empty medicament list.
            Guard.ArgumentNotNullOrEmptyString(packagesXml, "packagesXml");
            Guard.ArgumentNotNullOrEmptyString(metaDataXml, "metaDataXml");

            using (var wrapper = this.CreateSpWrapper(PrescriptionDbConstants.SpInsertMedicamentPrescription))
            {
                wrapper.AddInParameter(PrescriptionDbConstants.MedicamentPrescritionGUID, DbType.Guid, prescription.PrescriptionGUID);
                wrapper.AddInParameter(PrescriptionDbConstants.Type, DbType.Int32, prescription.PrescriptionType);
                wrapper.AddInParameter(PrescriptionDbConstants.ReferenceKey, DbType.String, prescription.ReferenceKey);
                wrapper.AddInParameter(PrescriptionDbConstants.UserID, DbType.Int64, prescription.UserID);
                wrapper.AddInParameter(PrescriptionDbConstants.CostCenterID, DbType.Int64, prescription.CostCenterID);
                wrapper.AddInParameter(PrescriptionDbConstants.CareProviderID, DbType.Int64, prescription.CareProviderID);
                // This path sends the prescription's own comment, while the other writers send an
                // empty one.
                wrapper.AddInParameter(PrescriptionDbConstants.Comments, DbType.String, prescription.Comment);
                wrapper.AddInParameter(PrescriptionDbConstants.PatientID, DbType.Int64, prescription.PatientID);
                wrapper.AddInParameter(PrescriptionDbConstants.Description, DbType.String, prescription.Description);
                wrapper.AddInParameter(PrescriptionDbConstants.CreatedDate, DbType.DateTime, prescription.CreatedDate);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageData, DbType.Xml, packagesXml);
                wrapper.AddInParameter(PrescriptionDbConstants.PackageMetaData, DbType.Xml, metaDataXml);
                // PrescriptionFormularData is dereferenced without a check, so callers must set
                // it. A null value throws NullReferenceException.
                wrapper.AddInParameter(PrescriptionDbConstants.PrescriptionFlags, DbType.Int32, prescription.PrescriptionFormularData.Flags);
                wrapper.AddInParameter(PrescriptionDbConstants.DateOfAccident, DbType.DateTime, prescription.PrescriptionFormularData.DateOfAccident);
                wrapper.AddInParameter(PrescriptionDbConstants.Employer, DbType.String, prescription.PrescriptionFormularData.Employer);
                wrapper.AddInParameter(PrescriptionDbConstants.FormularType, DbType.Int32, prescription.PrescriptionFormularData.Type);
                wrapper.AddInParameter(PrescriptionDbConstants.DeletedDate, DbType.DateTime, prescription.DeletedDate);
                wrapper.AddInParameter(PrescriptionDbConstants.PrintedDate, DbType.DateTime, prescription.PrintedDate);
                

                this._DbContext.ExecuteNonQuery(wrapper);
            }
        }

        private static bool IsMetaDataNotInList(MetaData singleData, List<MetaData> metaData)
        {
            // Returns true when no entry of the same Type is already in the list; values are not
            // compared.
            foreach(MetaData item in metaData)
            {
                if (item.Type == singleData.Type)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Removes the duplicate instances from the meta data list
        /// </summary>
        /// <param name="metaData">The list holding all meta data</param>
        /// <returns>The same list with unique instances instead of the former duplicates</returns>
        private static MetaData[][] KillMetaDataDuplicates (MetaData[][] metaData)
        {
            if (metaData == null)
                throw new ArgumentNullException("metaData");

            // Each package is handled separately, because the working list is cleared after each
            // row; only repeats within one package are removed. [(PhysicianCode, "a"),
            // (PhysicianCode, "b"), (IK, "x")] becomes [(PhysicianCode, "a"), (IK, "x")].
            MetaData[][] returnValue = new MetaData[metaData.Length][];
            List<MetaData> metaDataTable = new List<MetaData>();

            for (int i = 0; i < metaData.Length; i++)
            {
                for (int j = 0; j < metaData[i].Length; j++)
                {
                    if (IsMetaDataNotInList(metaData[i][j], metaDataTable))
                    {
                        metaDataTable.Add(metaData[i][j]);
                    }
                }

                // ToArray copies the list before Clear, so the stored row is not affected by the
                // reset.
                returnValue[i] = metaDataTable.ToArray();
                metaDataTable.Clear();
            }

            return returnValue;
        }

        /// <summary>
        /// Updates a prescription
        /// </summary>
        /// <param name="obsoletPrescription">Prescription to update</param>
        /// <param name="actualPrescription">Actual prescription values to be stored into the database</param>
        private void UpdatePrescription(Prescription obsoletPrescription, Prescription actualPrescription)
        {
            Guard.ArgumentNotNull(obsoletPrescription, "obsoletPrescription");
            Guard.ArgumentNotNull(actualPrescription, "actualPrescription");

            // Ownership and creation fields are copied from the stored version onto the
            // replacement before it is written.
            actualPrescription.CareProviderID = obsoletPrescription.CareProviderID;
            actualPrescription.CostCenterID = obsoletPrescription.CostCenterID;
            actualPrescription.CreatedDate = obsoletPrescription.CreatedDate;
            actualPrescription.PatientID = obsoletPrescription.PatientID;
            actualPrescription.PrescriptionGUID = obsoletPrescription.PrescriptionGUID;
            actualPrescription.PrescriptionID = obsoletPrescription.PrescriptionID;
            actualPrescription.UserID = obsoletPrescription.UserID;
            // Deletion by the old GUID runs before the insert, as a separate call.
            // InsertPrescription then assigns the replacement a new GUID of its own.
            this.DeletePrescription(obsoletPrescription.PrescriptionGUID);
            this.InsertPrescription(actualPrescription);
        }
        #endregion

        /// <summary>
        /// Has an empty body: the DbContext passed to the constructor is not disposed here and
        /// stays owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
