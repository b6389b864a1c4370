/*
 * Maps between the stored Prescription model and the contract response types in both directions.
 * The forward ConvertPrescriptionResponse copies header fields and derives two things from the
 * medications: ExtractPrescriptionContext reads patient data from the metadata of the first
 * PrescriptionMedication, and ExtractPackages turns each PrescriptionMedication into a
 * PrescriptionPackage, parsing its contract list with ExtractPatientContracts. The reverse
 * ConvertPrescriptionResponse copies fields back without reading Context, Packages or
 * ContractCareProviderId. The array methods apply the single conversions element by element in
 * input order and share no state.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using Dorrezo.Common;
    using System;
    using System.Collections.Generic;

    public class MedicamentPrescriptionConverter
    {
        #region methods

        /// <summary>
        /// Builds the response field by field. Context and Packages come from
        /// ExtractPrescriptionContext and ExtractPackages, which both pass prescription and its
        /// Medicaments through Guard.ArgumentNotNull first.
        /// </summary>
        public static GetFormularPrescriptionResponse ConvertPrescriptionResponse(Prescription prescription)
        {
            GetFormularPrescriptionResponse result = new GetFormularPrescriptionResponse
            {
                Comment = prescription.Comment,
                Context = ExtractPrescriptionContext(prescription),
                CareProviderId = prescription.CareProviderID
            };
            long contractCareProviderId;
            // The ContractCareProvider metadata entry is parsed as an Int64; a value that does not
            // parse, such as null or "abc", gives 0 instead of failing.
            result.ContractCareProviderId = Int64.TryParse(prescription.GetMetaDataEntryValue(MetaDataType.ContractCareProvider), out contractCareProviderId) ? contractCareProviderId : 0;
            result.CostCenterId = prescription.CostCenterID;
            // A null CreatedDate becomes DateTime.MinValue here, while CreationDate below gets the
            // current local time for the same case.
            result.CreatedDate = prescription.CreatedDate ?? DateTime.MinValue;
            result.DeletedDate = prescription.DeletedDate;
            result.HideDate = prescription.HideDate;
            result.Medicaments = prescription.Medicaments;
            result.PatientId = prescription.PatientID;
            result.PrescriptionId = prescription.PrescriptionID;
            result.PrescriptionType = prescription.PrescriptionType;
            result.PrintedDate = prescription.PrintedDate;
            result.UserId = prescription.UserID;

            // The reverse ConvertPrescriptionResponse reads CreationDate back into CreatedDate, so
            // a prescription whose CreatedDate was null comes back from a round trip with the time
            // of this call.
            result.CreationDate = prescription.CreatedDate.HasValue ? prescription.CreatedDate.Value : DateTime.Now;
            result.Description = prescription.Description;
            result.FormularData = prescription.PrescriptionFormularData;
            result.LastUpdate = prescription.LastUpdate;
            result.Packages = ExtractPackages(prescription);
            result.PrescriptionGuid = prescription.PrescriptionGUID;
            result.ReferenceKey = prescription.ReferenceKey;
            return result;
        }

        /// <summary>
        /// Builds an array of PrescriptionPackages based on the information in the given prescription's Medicaments array.
        /// </summary>
        /// <param name="prescription">The prescription to convert.</param>
        /// <returns>The newly converted packages.</returns>
        public static PrescriptionPackage[] ExtractPackages(Prescription prescription)
        {
            Guard.ArgumentNotNull(prescription, "prescription");
            Guard.ArgumentNotNull(prescription.Medicaments, "prescription.Medicaments");

            // One slot per Medicaments entry, so packages[i] always belongs to Medicaments[i];
            // slots of entries that are not PrescriptionMedication, null entries included, stay
            // null.
            int totalMedicaments = prescription.Medicaments.Length;
            PrescriptionPackage[] packages = new PrescriptionPackage[totalMedicaments];
            PrescriptionMedication med;
            PrescriptionPackage package;
            String contractAgeStringVal;
            int contractAge;
            String metaDataValue;
            String rebatesCategory;
            PatientContract[] contracts;
            DateTime? diGACacheTS;
            Guid auxiliaryID;

            for (int i = 0; i < totalMedicaments; i++)
            {
                if ((med = prescription.Medicaments[i] as PrescriptionMedication) == null)
                {
                    continue;
                }
                // Contract patient age falls back to 0 when the metadata value does not parse as
                // an int, for example null, "" or "12a".
                contractAgeStringVal = med.GetMetaData(MetaDataType.ContractPatientAge);
                if (!int.TryParse(contractAgeStringVal, out contractAge))
                {
                    contractAge = 0;
                }
                rebatesCategory = med.GetMetaData(MetaDataType.RebatesCategory);
                // ExtractPatientContracts turns this text into contract objects; a null or empty
                // value yields an empty array. metaDataValue is reused below for the auxiliary ID.
                metaDataValue = med.GetMetaData(MetaDataType.Contracts);
                contracts = ExtractPatientContracts(metaDataValue);
                // These variables are declared outside the loop, so the timestamp here and the
                // auxiliary ID below are reset on each pass; otherwise a value from an earlier
                // medication would carry over to a later one.
                diGACacheTS = null;
                string diGATSString = med.GetMetaData(MetaDataType.DiGACacheTimeStamp);
                if (!String.IsNullOrEmpty(diGATSString))
                {
                    DateTime diGACacheTimeStamp;
                    // DateTime.TryParse uses the current culture; text it cannot parse leaves the
                    // timestamp null rather than throwing.
                    if (DateTime.TryParse(diGATSString, out diGACacheTimeStamp))
                    {
                        diGACacheTS = diGACacheTimeStamp;
                    }
                }
                auxiliaryID = Guid.Empty;
                metaDataValue = med.GetMetaData(MetaDataType.AuxiliaryID);
                // Only Auxiliary packages get an ID; for other types, or an empty value, ID stays
                // Guid.Empty. The Guid constructor throws FormatException when the stored text is
                // not in a GUID format, which ends the whole conversion.
                if (med.Package.Type == PrescriptionPackageType.Auxiliary && !String.IsNullOrEmpty(metaDataValue))
                {
                    auxiliaryID = new Guid(metaDataValue);
                }

                package = new PrescriptionPackage
                {
                    AgentName = med.Package.AgentName,
                    AgentUnit = med.Package.AgentUnit,
                    AgentVolume = med.Package.AgentVolume,
                    Amount = med.Amount,
                    ATC = med.Package.ATC,
                    AutIdem = med.AutIdem,
                    Contracts = contracts,
                    Guid = med.PrescriptionMedicamentGUID,
                    ID = auxiliaryID,
                    IdentifyingContractName = med.IdentifyingContractName,
                    IK = med.IK,
                    IsAnesthetic = med.Package.IsAnesthetic,
                    NeedsPharmacy = med.Package.NeedsPharmacy,
                    NeedsPrescription = med.Package.NeedsPrescription,
                    PackageAmount = med.Package.PackageAmount,
                    PackageName = med.Package.PackageName,
                    PackageSize = med.Package.PackageSize,
                    PackageVolume = med.Package.PackageVolume,
                    PatientAgeAtContractStart = contractAge,
                    PCN = med.Package.PCN,
                    PrescriptionIndex = med.PrescriptionIndex,
                    ProducerName = med.Package.ProducerName,
                    RebatesCategory = rebatesCategory,
                    SalesPrice = med.Package.SalesPrice,
                    TakingPlan = med.TakingPlan,
                    Type = med.Package.Type,
                    DiGACacheTimeStamp = diGACacheTS
                };
                packages[i] = package;
            }
            return packages;
        }

        /// <summary>
        /// Parses contract entries from metadata text holding repeated tags of the form
        /// &lt;contract identifyingname="NAME" ...="AGE"/&gt;. Each pass takes the text between the
        /// end of the opening tag and the next closing quote-slash-bracket, reads the name up to
        /// the first quote and the age after the next quote. Example: &lt;contract
        /// identifyingname="A" x="12"/&gt; gives val = A" x="12, name A, then val = x="12 and age
        /// 12. A non-numeric age gives 0; null or empty input gives an empty array.
        /// </summary>
        protected static PatientContract[] ExtractPatientContracts(String metaDataValue)
        {
            if (String.IsNullOrEmpty(metaDataValue))
            {
                return System.Array.Empty<PatientContract>();
            }
            List<PatientContract> contractsList = new List<PatientContract>(1);
            String val = metaDataValue;
            PatientContract contract;
            const String beginningContractTag = "<contract identifyingname=\"";
            int contractOpenningTagLocationPrior = beginningContractTag.Length;
            const String closingContractTag = "\"/>";
            int contractClosingTagLocationPrior = closingContractTag.Length;
            int closingLocationTemp;
            int beginningLocationTemp;
            int quoteLocation;
            String strValue;
            int contractAge;

            // Runs while both tags are present and the next closing tag lies after the opening
            // tag's end; beginningLocationTemp is moved past the opening tag inside the condition
            // itself. If a closing tag comes first, the opening tag is missing, or the name is
            // empty as in <contract identifyingname=""/>, parsing stops and the contracts found so
            // far are returned.
            while ((closingLocationTemp = metaDataValue.IndexOf(closingContractTag)) >= 0 &&
                    (beginningLocationTemp = metaDataValue.IndexOf(beginningContractTag)) >= 0 &&
                    closingLocationTemp > (beginningLocationTemp += contractOpenningTagLocationPrior))
            {

                contract = new PatientContract();

                val = metaDataValue.Substring(beginningLocationTemp, closingLocationTemp - beginningLocationTemp);
                // When val has no quote, as for <contract identifyingname="A"/> where val is just
                // A, neither name nor age is set, and an empty PatientContract is still added.
                if ((quoteLocation = val.IndexOf("\"")) >= 0)
                {
                    strValue = val.Substring(0, quoteLocation);
                    contract.IdentifyingContractName = strValue;
                    val = val.Substring(++quoteLocation).TrimStart();
                }

                if ((quoteLocation = val.IndexOf("\"")) >= 0)
                {
                    // The age is everything after the next quote, since the closing quote was
                    // already cut off with the closing tag; the attribute name before that quote
                    // is not checked.
                    strValue = val.Substring(quoteLocation + 1);
                    if (int.TryParse(strValue, out contractAge))
                    {
                        contract.PatientAgeAtContractStart = contractAge;
                    }
                    else
                    {
                        contract.PatientAgeAtContractStart = 0;
                    }
                }

                contractsList.Add(contract);
                // Continues on the text after this entry's closing tag, so each entry is read
                // once.
                metaDataValue = metaDataValue.Substring(closingLocationTemp + contractClosingTagLocationPrior);
            }
            return contractsList.ToArray();
        }

        /// <summary>
        /// Builds a PrescriptionContext based on the information in the given prescription's Medicaments array.
        /// </summary>
        /// <param name="prescription">The prescription to convert.</param>
        /// <returns>The newly converted context object.</returns>
        public static PrescriptionContext ExtractPrescriptionContext(Prescription prescription)
        {
            Guard.ArgumentNotNull(prescription, "prescription");
            Guard.ArgumentNotNull(prescription.Medicaments, "prescription.Medicaments");

            // IDs come from the prescription itself, with a null PatientID becoming 0. Age and
            // gender stay at their defaults when no entry is a PrescriptionMedication.
            PrescriptionContext context = new PrescriptionContext()
            {
                CareProviderID = prescription.CareProviderID,
                CostCenterID = prescription.CostCenterID,
                PatientID = prescription.PatientID ?? 0,
                UserID = prescription.UserID
            };
            int totalMedicaments = prescription.Medicaments.Length;
            PrescriptionMedication med;
            int value;
            String metaDataValue;
            for (int i = 0; i < totalMedicaments; i++)
            {
                // Entries that are not PrescriptionMedication are skipped, so the first
                // PrescriptionMedication supplies all values even when it is not at index 0.
                if ((med = prescription.Medicaments[i] as PrescriptionMedication) == null)
                {
                    continue;
                }
                // Both ages use 0 when the metadata value does not parse as an int.
                metaDataValue = med.GetMetaData(MetaDataType.CommonPatientAge);
                if (Int32.TryParse(metaDataValue, out value))
                {
                    context.PatientAge = value;
                }
                else
                {
                    context.PatientAge = 0;
                }

                metaDataValue = med.GetMetaData(MetaDataType.ContractPatientAge);
                if (Int32.TryParse(metaDataValue, out value))
                {
                    context.PatientAgeAtPrescription = value;
                }
                else
                {
                    context.PatientAgeAtPrescription = 0;
                }

                metaDataValue = med.GetMetaData(MetaDataType.PatientGender);
                // Gender is accepted only when the value parses as an int that is defined in
                // Gender; anything else, such as "abc" or an undefined number, becomes
                // Gender.Unknown.
                if (Int32.TryParse(metaDataValue, out value) && Enum.IsDefined(typeof(Gender), value))
                {
                    context.PatientGender = (Gender)value;
                }
                else
                {
                    context.PatientGender = Gender.Unknown;
                }
                break; // need only to read from 1st med.
            }
            return context;
        }

        /// <summary>
        /// Reverse mapping to Prescription. Context, Packages and ContractCareProviderId of the
        /// response are not read, and CreatedDate is filled from CreationDate. A null response
        /// makes the first property access throw NullReferenceException.
        /// </summary>
        public static Prescription ConvertPrescriptionResponse(GetFormularPrescriptionResponse response)
        {
            Prescription result = new Prescription();

            result.CareProviderID = response.CareProviderId;
            result.Comment = response.Comment;
            result.CostCenterID = response.CostCenterId;
            result.CreatedDate = response.CreationDate;
            result.DeletedDate = response.DeletedDate;
            result.Description = response.Description;
            result.HideDate = response.HideDate;
            result.LastUpdate = response.LastUpdate;
            result.Medicaments = response.Medicaments;
            result.PatientID = response.PatientId;
            result.PrescriptionFormularData = response.FormularData;
            result.PrescriptionGUID = response.PrescriptionGuid;
            result.PrescriptionID = response.PrescriptionId;
            result.PrescriptionType = response.PrescriptionType;
            result.PrintedDate = response.PrintedDate;
            result.ReferenceKey = response.ReferenceKey;
            result.UserID = response.UserId;
            return result;
        }

        /// <summary>
        /// Converts each entry in order. Prescriptions must not be null, as foreach over a null
        /// array throws, and no entry may be null, as the reverse ConvertPrescriptionResponse reads
        /// its properties without a check.
        /// </summary>
        public static Prescription[] ConvertPrescriptionResponses(GetFormularPrescriptionsResponse response)
        {
            List<Prescription> list = new List<Prescription>();
            foreach (GetFormularPrescriptionResponse r in response.Prescriptions)
            {
                Prescription converted = ConvertPrescriptionResponse(r);
                list.Add(converted);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Same element-by-element conversion as ConvertPrescriptionResponses, reading the
        /// taking-plan response's Prescriptions with the same non-null requirements.
        /// </summary>
        public static Prescription[] ConvertTakingPlanPrescriptionResponses(GetTakingPlanPrescriptionsResponse response)
        {
            List<Prescription> list = new List<Prescription>();
            foreach (GetFormularPrescriptionResponse r in response.Prescriptions)
            {
                Prescription converted = ConvertPrescriptionResponse(r);
                list.Add(converted);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Wraps forward-converted prescriptions in a new taking-plan response whose State and
        /// ErrorMessage keep their defaults. Each prescription goes through the forward
        /// ConvertPrescriptionResponse and its Guard checks; a null array or null element throws.
        /// </summary>
        public static GetTakingPlanPrescriptionsResponse ConvertTakingPlanPrescriptionResponses(Prescription[] prescriptions)
        {
            GetTakingPlanPrescriptionsResponse response = new GetTakingPlanPrescriptionsResponse();
            List<GetFormularPrescriptionResponse> list = new List<GetFormularPrescriptionResponse>();
            foreach (Prescription p in prescriptions)
            {
                GetFormularPrescriptionResponse converted = ConvertPrescriptionResponse(p);
                list.Add(converted);
            }
            response.Prescriptions = list.ToArray();
            return response;
        }

        /// <summary>
        /// Same as the taking-plan variant but producing a GetFormularPrescriptionsResponse, with
        /// the same requirements on the array and its elements.
        /// </summary>
        public static GetFormularPrescriptionsResponse ConvertFormularPrescriptionResponses(Prescription[] prescriptions)
        {
            GetFormularPrescriptionsResponse response = new GetFormularPrescriptionsResponse();
            List<GetFormularPrescriptionResponse> list = new List<GetFormularPrescriptionResponse>();
            foreach (Prescription p in prescriptions)
            {
                GetFormularPrescriptionResponse converted = ConvertPrescriptionResponse(p);
                list.Add(converted);
            }
            response.Prescriptions = list.ToArray();
            return response;
        }
        #endregion
    }

}
