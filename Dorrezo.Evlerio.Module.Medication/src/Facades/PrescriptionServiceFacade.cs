/*
 * Converts client-side medication packages into the prescription service's contract types and
 * back, and wraps the calls to that service. On the save path, SavePrescriptionData builds the
 * patient context and formular data, pairs requested and catalog packages by index into
 * prescription packages with shared patient contracts, composes a one-line description, and sends
 * one creation request. On the read path, GetPrescriptionsOfPatient fetches a patient's
 * prescriptions, and GetClientPackagesFromPrescriptions flattens them into client packages tagged
 * with their formular type. The only shared state is the injected service, set once at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Model;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;

using Dorrezo.Common;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Common.Services;

using Log = Dorrezo.Common.Diagnostics.Log;
using Package = Dorrezo.Evlerio.Client.Services.Medication.Package;
using PrescriptionPackageType = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType;
using PrescriptionFormularType = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionFormularType;
using PrescriptionFormularFlag = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionFormularFlag;
using PrescriptionFormularData = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionFormularData;

namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    /// <summary>
    /// Facade class to isolate service calls regarding prescription requests
    /// </summary>
    internal class PrescriptionServiceFacade : IDisposable
    {
        #region Fields

        /// <summary>
        /// Service that every read and write in this class goes through. It is assigned once by the
        /// internal constructor and never replaced, so the facade keeps no other state between
        /// calls.
        /// </summary>
        private readonly IMedicamentPrescriptionService _PrescriptionService;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor is the only way to get a usable instance. It chains to the private
        /// parameterless constructor and then stores the given service for all later calls.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "called by factory function, disposed by caller")]
        internal PrescriptionServiceFacade(IMedicamentPrescriptionService prescriptionService)
            : this()
        {
            Guard.ArgumentNotNull(prescriptionService, "prescriptionService");

            _PrescriptionService = prescriptionService;
        }

        /// <summary>
        /// Kept private so that no instance can exist without a prescription service; its body is
        /// empty.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "called by factory function, disposed by caller")]
        private PrescriptionServiceFacade()
        { }

        #endregion

        /// <summary>
        /// Builds one prescription package for each non-null request, reading requestPackages and
        /// catalogPackages as parallel arrays by index. The loop runs over catalogPackages.Length,
        /// so requestPackages must be at least as long. The patient contracts are created once here
        /// and shared by every converted package.
        /// </summary>
        protected PrescriptionPackage[] ConvertCatalogPackagesToPrescriptionPackages(Package[] requestPackages,
                                                                                     PackageData[] catalogPackages,
                                                                                     IMedicationServiceContext serviceContext)
        {
            PatientContract[] contracts = CreatePatientContracts(serviceContext);

            bool isNonDiGA = false;
            // The special case applies only when exactly three catalog entries arrive and at least
            // one carries additional DiGA data; a request whose catalog entry is null is then
            // dropped. Example: catalog [null, a, b] with b holding DiGA data sets isNonDiGA, so
            // only requests 1 and 2 are converted. In every other case a null catalog entry still
            // yields a package built from the request alone.
            if (catalogPackages.Length == 3/*1 Spacer, 2 DiGA Description*/)
            {
                if (catalogPackages.Any(cp => cp != null && cp.AdditionalDiGaData != null))
                {//Not initated by Beipackzettelstore, but as phrase of prescription
                    isNonDiGA = true;
                }
            }

            List<PrescriptionPackage> packages = new List<PrescriptionPackage>();
            for (int i = 0; i < catalogPackages.Length; i++)
            {
                Package requestPackage = requestPackages[i];
                if (requestPackage != null)
                {
                    if (!isNonDiGA || catalogPackages[i] != null)
                    {
                        packages.Add(ConvertCatalogPackageToPrescriptionPackage(requestPackage, catalogPackages[i], contracts, serviceContext));
                    }
                }
            }
            // Result order follows the index order of the inputs, with skipped entries left out.
            return packages.ToArray();
        }

        /// <summary>
        /// Convert catalog package to the prescription package model
        /// </summary>
        /// <param name="requestPackage"></param>
        /// <param name="catalogPackage"></param>
        /// <param name="contracts"></param>
        /// <param name="serviceContext"></param>
        /// <returns></returns>
        protected PrescriptionPackage ConvertCatalogPackageToPrescriptionPackage(Package requestPackage,
                                                                                 PackageData catalogPackage,
                                                                                 PatientContract[] contracts,
                                                                                 IMedicationServiceContext serviceContext)
        {
            // Copies the request fields first and then overlays catalog data when a catalog entry
            // exists. For catalog-backed packages, the request values are therefore partly
            // replaced by catalog values.
            Guard.ArgumentNotNull(contracts, "contracts");

            // Stops at the first contract whose name equals AWH_01, compared without regard to
            // case.
            PatientContract contract = null;
            int usedContractsCount = contracts == null ? 0 : contracts.Length;
            for (int i = 0; i < usedContractsCount; i++)
            {
                contract = contracts[i];
                if (contract != null && string.Compare("AWH_01", contract.IdentifyingContractName, true) == 0)
                {
                    break;
                }
            }
            if (contract == null && usedContractsCount > 0)
            {// if not currently selected a AWHContract use first provided contract
                contract = contracts[0];
            }

            // Every request field is copied whether or not catalog data follows.
            // IdentifyingContractName becomes empty when no contract was picked, for example when
            // contracts is empty.
            PrescriptionPackage package = new PrescriptionPackage
                                          {
                                              Amount = requestPackage.Amount,
                                              AutIdem = requestPackage.AutIdem,
                                              Contracts = contracts,
                                              ID = requestPackage.ID,
                                              IdentifyingContractName = contract == null ? string.Empty : contract.IdentifyingContractName,
                                              IK = serviceContext.IK,
                                              PackageName = requestPackage.Description,
                                              PrescriptionIndex = requestPackage.PrescriptionIndex,
                                              RebatesCategory = requestPackage.RebatesCategory,
                                              RebatesContractIdentifier = requestPackage.RebatesContractIdentifier,
                                              TakingPlan = requestPackage.TakingPlan,
                                              Type = requestPackage.Type.ToSharedPrescriptionPackageType(),
                                              DiGACacheTimeStamp = requestPackage.DiGACacheTimeStamp
                                          };

            // Catalog values overwrite or extend the request values: PackageName is replaced by
            // RecipeName, and a non-positive AmountNumeric falls back to 100, so 0 gives
            // PackageAmount 100 while 20 stays 20. Without catalog data the package keeps only the
            // request values set above.
            if (catalogPackage != null)
            {
                string agentName = string.Empty;
                if (catalogPackage.AllActiveIngredients != null && catalogPackage.AllActiveIngredients.Count > 0)
                {
                    // Only the first active ingredient's molecule is used as the agent name; with
                    // no ingredients the name stays empty.
                    agentName = catalogPackage.AllActiveIngredients[0].Molecule;
                }

                package.AgentName = agentName;
                package.AgentUnit = catalogPackage.AgentAmountUnit;
                package.AgentVolume = catalogPackage.AgentAmount.ToString();
                package.ATC = catalogPackage.FirstATCCode;

                package.IsAnesthetic = catalogPackage.IsBTM;
                package.NeedsPharmacy = catalogPackage.PharmacyRequired;
                package.NeedsPrescription = catalogPackage.RecipeRequired;

                package.PackageAmount = catalogPackage.AmountNumeric > 0 ? catalogPackage.AmountNumeric : 100L;
                package.PackageName = catalogPackage.RecipeName;
                package.PackageSize = catalogPackage.Size;
                package.PackageVolume = catalogPackage.Amount;
                package.PCN = catalogPackage.PCN;

                package.ProducerName = catalogPackage.CompanyName;
                package.SalesPrice = (double)catalogPackage.Price;
                // A DiGA package keeps a cache timestamp the request already carries. Only when
                // the request has none is the timestamp from the catalog's additional DiGA data
                // used.
                if (package.Type == PrescriptionPackageType.DiGA)
                {
                    if (!package.DiGACacheTimeStamp.HasValue && catalogPackage.AdditionalDiGaData != null)
                    {
                        package.DiGACacheTimeStamp = catalogPackage.AdditionalDiGaData.CacheTimestamp;
                    }
                }
            }
            return package;
        }

        /// <summary>
        /// Casts the client flag value straight to the service flag type, so the result is right
        /// only while both flag enums share the same underlying values; combined flags keep their
        /// numeric value.
        /// </summary>
        protected PrescriptionFormularFlag ConvertPrescriptionFlags(Client.Services.Medication.PrescriptionFormularFlag clientPrescriptionFormularFlags)
        {
            // this conversion is obsolete - please use the client side prescription Formular flags directly instead
            return (PrescriptionFormularFlag)clientPrescriptionFormularFlags;
        }

        /// <summary>
        /// Maps each client formular type to the service type of the same meaning, with the client
        /// Kv becoming KV. Any value without its own case yields None, so this direction never
        /// throws.
        /// </summary>
        protected PrescriptionFormularType ConvertPrescriptionFormularType(Client.Services.Medication.PrescriptionFormularType clientPrescriptionFormularType)
        {
            // this conversion is obsolete - please use the client side prescription Formular directly instead
            switch (clientPrescriptionFormularType)
            {
                case Client.Services.Medication.PrescriptionFormularType.Btm:
                    return PrescriptionFormularType.Btm;
                case Client.Services.Medication.PrescriptionFormularType.Green:
                    return PrescriptionFormularType.Green;
                case Client.Services.Medication.PrescriptionFormularType.Kv:
                    return PrescriptionFormularType.KV;
                case Client.Services.Medication.PrescriptionFormularType.KvE:
                    return PrescriptionFormularType.KvE;
                case Client.Services.Medication.PrescriptionFormularType.Private:
                    return PrescriptionFormularType.Private;
                case Client.Services.Medication.PrescriptionFormularType.PrivateE:
                    return PrescriptionFormularType.PrivateE;
                case Client.Services.Medication.PrescriptionFormularType.SSB:
                    return PrescriptionFormularType.SSB;
                case Client.Services.Medication.PrescriptionFormularType.TRecipe:
                    return PrescriptionFormularType.TRecipe;
                case Client.Services.Medication.PrescriptionFormularType.EPrescription:
                    return PrescriptionFormularType.EPrescription;
                case Client.Services.Medication.PrescriptionFormularType.None:
                    return PrescriptionFormularType.None;
                default:
                    return PrescriptionFormularType.None;
            }
        }

        /// <summary>
        /// Reverse of the mapping above, but strict: a service value with no case, such as a stored
        /// int that matches no member, throws NotImplementedException instead of falling back to
        /// None.
        /// </summary>
        protected Client.Services.Medication.PrescriptionFormularType ConvertPrescriptionFormularType(PrescriptionFormularType sharedPrescriptionFormularType)
        {
            // this conversion is obsolete - please use the client side prescription Formular directly instead
            switch (sharedPrescriptionFormularType)
            {
                case PrescriptionFormularType.Btm:
                    return Client.Services.Medication.PrescriptionFormularType.Btm;
                case PrescriptionFormularType.Green:
                    return Client.Services.Medication.PrescriptionFormularType.Green;
                case PrescriptionFormularType.KV:
                    return Client.Services.Medication.PrescriptionFormularType.Kv;
                case PrescriptionFormularType.KvE:
                    return Client.Services.Medication.PrescriptionFormularType.KvE;
                case PrescriptionFormularType.None:
                    return Client.Services.Medication.PrescriptionFormularType.None;
                case PrescriptionFormularType.Private:
                    return Client.Services.Medication.PrescriptionFormularType.Private;
                case PrescriptionFormularType.PrivateE:
                    return Client.Services.Medication.PrescriptionFormularType.PrivateE;
                case PrescriptionFormularType.SSB:
                    return Client.Services.Medication.PrescriptionFormularType.SSB;
                case PrescriptionFormularType.TRecipe:
                    return Client.Services.Medication.PrescriptionFormularType.TRecipe;
                case PrescriptionFormularType.EPrescription:
                    return Client.Services.Medication.PrescriptionFormularType.EPrescription;
                default:
                    throw new NotImplementedException("new type?");
            }
        }

        /// <summary>
        /// Turns a stored prescription medication back into a client package. It returns null when
        /// the medication carries no package, and GetClientPackagesFromPrescription skips such
        /// results.
        /// </summary>
        protected Package ConvertPrescriptionMedicationToClientPackage(PrescriptionMedication prescriptionMedication)
        {
            Guard.ArgumentNotNull(prescriptionMedication, "prescriptionMedication");

            if (prescriptionMedication.Package == null)
            {
                return null;
            }

            // SalesPrice is scaled by 100 and truncated to int, so 12.5 becomes 1250. A
            // non-positive PackageAmount falls back to 100, as on the way in. Description and
            // PackageName both take the package name, and RebatesContractIdentifier takes the
            // medication's identifying contract name.
            Package package = new Package
                              {
                                  AgentName = prescriptionMedication.Package.AgentName,
                                  Amount = prescriptionMedication.Amount,
                                  AutIdem = prescriptionMedication.AutIdem,
                                  ATC = prescriptionMedication.Package.ATC,
                                  Price = (int)(prescriptionMedication.Package.SalesPrice * 100),
                                  RebatesContractIdentifier = prescriptionMedication.IdentifyingContractName,
                                  Description = prescriptionMedication.Package.PackageName,
                                  PackageAmount = prescriptionMedication.Package.PackageAmount > 0 ? prescriptionMedication.Package.PackageAmount : 100L,
                                  PackageName = prescriptionMedication.Package.PackageName,
                                  Pcn = prescriptionMedication.Package.PCN,
                                  PrescriptionIndex = prescriptionMedication.PrescriptionIndex,
                                  TakingPlan = prescriptionMedication.TakingPlan,
                                  Type = prescriptionMedication.Package.Type.ConvertToClientPrescriptionPackageType(),
                                  DiGACacheTimeStamp = prescriptionMedication.Package.DiGACacheTimeStamp
                              };
            return package;
        }

        /// <summary>
        /// Pairs ContractNames and ContractPatientAges index by index into patient contracts. If
        /// either array is null the result is empty; if both exist, their lengths must match or
        /// InvalidOperationException is thrown. Example: names [X, Y] with ages [40, 52] give two
        /// contracts, X at 40 and Y at 52.
        /// </summary>
        protected PatientContract[] CreatePatientContracts(IMedicationServiceContext serviceContext)
        {
            PatientContract[] contracts;
            string[] pdmseContractNames = serviceContext.ContractNames;
            int[] contractPatientAges = serviceContext.ContractPatientAges;
            if (pdmseContractNames == null || contractPatientAges == null)
            {
                contracts = new PatientContract[0];
            }
            else
            {
                if (pdmseContractNames.Length != contractPatientAges.Length)
                {
                    throw new InvalidOperationException("contract name and patient age array length must be equal.");
                }
                contracts = new PatientContract[pdmseContractNames.Length];
            }

            // With an empty result the loop body never runs, so null name or age arrays are never
            // indexed.
            for (int i = 0; i < contracts.Length; i++)
            {
                PatientContract patientContract = new PatientContract();
                patientContract.IdentifyingContractName = pdmseContractNames[i];
                patientContract.PatientAgeAtContractStart = contractPatientAges[i];
                contracts[i] = patientContract;
            }
            return contracts;
        }

        /// <summary>
        /// Builds the one-line description stored with the prescription: the current date as
        /// dd.MM.yyyy, the formular title, then each package name with its amount. Both arrays are
        /// read at the same index up to requestedPackages.Length, so catalogPackages must be at
        /// least as long.
        /// </summary>
        protected string CreatePrescriptionDescription(Package[] requestedPackages,
                                                       PackageData[] catalogPackages,
                                                       PrescriptionFormular formular)
        {
            int count = requestedPackages.Length;
            List<KeyValuePair<Package, PackageData>> packageList = new List<KeyValuePair<Package, PackageData>>(count);
            for (int i = 0; i < count; i++)
            {
                packageList.Add(new KeyValuePair<Package, PackageData>(requestedPackages[i], catalogPackages[i]));
            }
            // Sorts by PrescriptionIndex with null requests first, and equal references compare as
            // 0. Because nulls lead, the skipped entries all come before the first written name,
            // and no separator follows the last one.
            packageList.Sort((x, y) => x.Key == y.Key ? 0 : x.Key == null ? -1 : y.Key == null ? 1 : Comparer<int>.Default.Compare(x.Key.PrescriptionIndex, y.Key.PrescriptionIndex));

            string title = GetNameFromFormularType(formular.FormularType);

            StringBuilder commentLine = new StringBuilder(DateTime.Now.ToString("dd.MM.yyyy ") + title + ": ");
            for (int i = 0; i < count; i++)
            {
                KeyValuePair<Package, PackageData> pair = packageList[i];
                if (pair.Key != null)
                {
                    // The catalog Name is used before the request Description, and line breaks
                    // inside a name become spaces so the text stays on one line. Example: request
                    // A at index 2 with amount 1 and request B at index 1 with amount 3 give
                    // "dd.MM.yyyy Title: B 3x!, A".
                    string packageName = pair.Value == null ? pair.Key.Description : pair.Value.Name;
                    if (packageName != null)
                    {
                        commentLine.Append(packageName.Replace(Environment.NewLine, " "));
                    }
                    if (pair.Key.Amount > 1)
                        commentLine.Append(" " + pair.Key.Amount + "x!");
                    if (i + 1 < count)
                    {
                        commentLine.Append(", ");
                    }
                }
            }
            return commentLine.ToString();
        }

        /// <summary>
        /// Returns the localized resource title for a formular type. TRecipe, EPrescription, None
        /// and any other value without a case all share the unknown title.
        /// </summary>
        protected string GetNameFromFormularType(Client.Services.Medication.PrescriptionFormularType formularTypeKey)
        {
            switch (formularTypeKey)
            {
                case Client.Services.Medication.PrescriptionFormularType.Btm:
                    return SR.PrescriptionName_Btm;
                case Client.Services.Medication.PrescriptionFormularType.Green:
                    return SR.PrescriptionName_Green;
                case Client.Services.Medication.PrescriptionFormularType.SSB:
                    return SR.PrescriptionName_SSB;
                case Client.Services.Medication.PrescriptionFormularType.Kv:
                    return SR.PrescriptionName_Kv;
                case Client.Services.Medication.PrescriptionFormularType.KvE:
                    return SR.PrescriptionName_KvE;
                case Client.Services.Medication.PrescriptionFormularType.Private:
                    return SR.PrescriptionName_Private;
                case Client.Services.Medication.PrescriptionFormularType.PrivateE:
                    return SR.PrescriptionName_PrivateE;
                default:
                    return SR.PrescriptionName_Unknown;
            }
        }

        #region Methods

        /// <summary>
        /// Converts one prescription into client packages, skipping medicaments that are not
        /// PrescriptionMedication and those without a package. When formular data exists, each
        /// package gets the prescription's formular type: the stored int is cast to the service
        /// enum and mapped back to the client enum. An int matching no mapped member throws at that
        /// point.
        /// </summary>
        internal Package[] GetClientPackagesFromPrescription(Prescription prescription)
        {
            Guard.ArgumentNotNull(prescription, "prescription");
            Guard.ArgumentNotNull(prescription.Medicaments, "prescription.Medicaments");

            int resultCount = prescription.Medicaments.Length;
            List<Client.Services.Medication.Package> packageList = new List<Client.Services.Medication.Package>(resultCount);

            for (int i = 0; i < resultCount; i++)
            {
                PrescriptionMedication prescriptionMedication = prescription.Medicaments[i] as PrescriptionMedication;
                if (prescriptionMedication != null)
                {
                    Client.Services.Medication.Package package = ConvertPrescriptionMedicationToClientPackage(prescriptionMedication);
                    if (package != null)
                    {
                        if (prescription.PrescriptionFormularData != null)
                        {
                            package.RequestedFormularType = ConvertPrescriptionFormularType((PrescriptionFormularType)prescription.PrescriptionFormularData.Type);
                        }
                        packageList.Add(package);
                    }
                }
            }
            return packageList.ToArray();
        }

        /// <summary>
        /// Get packages from prescription collection
        /// </summary>
        /// <param name="prescriptions"></param>
        /// <returns></returns>
        internal Package[] GetClientPackagesFromPrescriptions(Prescription[] prescriptions)
        {
            // Flattens the packages of all non-null prescriptions in array order. The list starts
            // with a capacity of the prescription count and grows when prescriptions hold several
            // packages.
            Guard.ArgumentNotNull(prescriptions, "prescriptions");

            int prescriptionCount = prescriptions.Length;
            List<Client.Services.Medication.Package> clientPackages = new List<Client.Services.Medication.Package>(prescriptionCount);
            for (int i = 0; i < prescriptionCount; i++)
            {
                Prescription prescription = prescriptions[i];
                if (prescription != null)
                {
                    Client.Services.Medication.Package[] packages = GetClientPackagesFromPrescription(prescription);
                    if (packages != null)
                    {
                        clientPackages.AddRange(packages);
                    }
                }
            }

            return clientPackages.ToArray();
        }

        /// <summary>
        /// Get the prescriptions of a patient for the given package types
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="packageTypes"></param>
        /// <returns></returns>
        internal Prescription[] GetPrescriptionsOfPatient(long patientID, PrescriptionPackageType[] packageTypes)
        {
            // Requests only non-deleted entries of TypeOfPrescription.Prescription, restricted to
            // the given package types.
            var prescriptionsResponse = _PrescriptionService.GetPrescriptionsByPatientID(new GetPrescriptionsByPatientIDRequest
            {
                PackageTypes = packageTypes,
                PatientId = patientID,
                RequestDeleted = false,
                TypeOfPrescription = TypeOfPrescription.Prescription
            });
            // A missing response or any state other than Succeeded is reported as null, not as an
            // empty array. Callers must handle null.
            if (prescriptionsResponse == null || prescriptionsResponse.State != Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.ResultCode.Succeeded)
            {
                return null;
            }
            return MedicamentPrescriptionConverter.ConvertPrescriptionResponses(prescriptionsResponse);
        }

        /// <summary>
        /// Convert catalog packages to prescriptions and save prescription data in one data package
        /// </summary>
        /// <param name="requestedPackages"></param>
        /// <param name="catalogPackages"></param>
        /// <param name="prescriptionFormular"></param>
        /// <param name="referenceDate"></param>
        /// <param name="serviceContext"></param>
        internal void SavePrescriptionData(Package[] requestedPackages,
                                           PackageData[] catalogPackages,
                                           PrescriptionFormular prescriptionFormular,
                                           DateTime referenceDate,
                                           IMedicationServiceContext serviceContext)
        {
            // Works in this order: build the context, convert the formular, convert the packages,
            // build the description, fill in patient gender and ages, then send one
            // CreateFormularPrescription request. On an unsuccessful response the error message is
            // logged and thrown as an Exception, and that exception is the only way callers learn
            // of the failure.
            Guard.ArgumentNotNull(requestedPackages, "requestedPackages");
            Guard.ArgumentNotNull(catalogPackages, "catalogPackages");
            Guard.ArgumentNotNull(prescriptionFormular, "prescriptionFormular");
            Guard.ArgumentNotNull(serviceContext, "serviceContext");

            // Age at prescription and gender start as 0 and Unknown and are overwritten further
            // down once the patient data is read.
            PrescriptionContext prescriptionContext = new PrescriptionContext
                                                      {
                                                          CareProviderID = serviceContext.CareProviderID,
                                                          ContractCareProvider = serviceContext.ContractCareProviderID,
                                                          CostCenterID = serviceContext.CostCenterID,
                                                          PatientAgeAtPrescription = 0,
                                                          PatientGender = Gender.Unknown,
                                                          PatientID = serviceContext.PatientID,
                                                          UserID = serviceContext.UserID
                                                      };

            // The formular type is stored as its int value, and GetClientPackagesFromPrescription
            // casts it back when prescriptions are read.
            PrescriptionFormularFlag flags = ConvertPrescriptionFlags(prescriptionFormular.PrescriptionFlags);
            PrescriptionFormularType type = ConvertPrescriptionFormularType(prescriptionFormular.FormularType);
            PrescriptionFormularData formularData = new PrescriptionFormularData
                                                    {
                                                        DateOfAccident = prescriptionFormular.DateOfAccident,
                                                        Employer = prescriptionFormular.Employer,
                                                        Flags = flags,
                                                        ID = prescriptionFormular.ID,
                                                        Type = (int)type
                                                    };

            var packages = ConvertCatalogPackagesToPrescriptionPackages(requestedPackages, catalogPackages, serviceContext);

            // The generated line is sent as the Description, while the request's Comment is sent
            // empty.
            string comment = CreatePrescriptionDescription(requestedPackages, catalogPackages, prescriptionFormular);

            Gender contextGender = Gender.Unknown;
            // A gender value without a case leaves the context at Unknown.
            switch (serviceContext.Patient.Gender)
            {
                case GenderDef.Male:
                    contextGender = Gender.Male;
                    break;
                case GenderDef.Female:
                    contextGender = Gender.Female;
                    break;
                case GenderDef.Diverse:
                    contextGender = Gender.Divers;
                    break;
                case GenderDef.Unknown:
                    contextGender = Gender.Unknown;
                    break;
            }

            prescriptionContext.PatientGender = contextGender;
            // PatientAge is set only when the age at today's date is zero or more; otherwise it is
            // left unassigned.
            if (serviceContext.Patient.GetAgeAtSpecificDate(DateTime.Today) > -1)
                prescriptionContext.PatientAge = serviceContext.Patient.GetAgeAtSpecificDate(DateTime.Today);
            // Age at prescription is the first contract's patient age, so ages [40, 52] give 40.
            // With no contract ages it stays 0 from the initializer.
            prescriptionContext.PatientAgeAtPrescription = (serviceContext.ContractPatientAges != null && serviceContext.ContractPatientAges.Length > 0)
                                                             ? serviceContext.ContractPatientAges[0]
                                                             : prescriptionContext.PatientAgeAtPrescription;
            CreateFormularPrescriptionResponse response = _PrescriptionService.CreateFormularPrescription(new CreateFormularPrescriptionRequest
                                                                                                           {
                                                                                                               Comment = string.Empty,
                                                                                                               Context = prescriptionContext,
                                                                                                               Description = comment,
                                                                                                               FormularData = formularData,
                                                                                                               Packages = packages
                                                                                                           });
            if (!response.IsSuccessful)
            {
                Log.Error(string.Format("Unable to update prescription: '{0}'", response.ErrorMessage));
                throw new System.Exception(response.ErrorMessage);
            }
        }

        /// <summary>
        /// Passes the request straight to the prescription service, with no checks or conversion
        /// here.
        /// </summary>
        internal void HidePrescriptionData(HidePrescriptionDataRequest req)
        {
            _PrescriptionService.HidePrescriptionData(req);
        }

        /// <summary>
        /// Uses a separate service fetched from ServiceManager on each call, not the injected
        /// prescription service. The using block releases that service once the answer is read.
        /// </summary>
        internal bool GetPatientPcnAutIdem(string identifyingName, long patientId, string pcn)
        {
            using (var hausarztPlusService = ServiceManager.GetService<Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                return hausarztPlusService.GetPatientPcnAutIdem(identifyingName, patientId, pcn);
            }
        }

        /// <summary>
        /// Get Prescription PackageType.
        /// Only one PackageType can be used per prescription.
        /// </summary>
        /// <param name="packages"></param>
        /// <returns></returns>
        private Client.Services.Medication.PrescriptionPackageType GetPrescriptionPackageType(Package[] packages)
        {
            // Returns the single Type shared by all non-null packages. It returns Unknown when the
            // types differ, when the array is null or empty, or when every entry is null. Example:
            // types T, null, T give T, while T followed by U returns Unknown as soon as U is
            // reached.
            Package package;
            Client.Services.Medication.PrescriptionPackageType? type = default(Client.Services.Medication.PrescriptionPackageType?);

            int count = packages == null ? 0 : packages.Length;
            for (int i = 0; i < count; i++)
            {
                package = packages[i];
                if (package != null)
                {
                    if (!type.HasValue)
                    {
                        type = package.Type;
                    }
                    else if (type.Value != package.Type)
                    {
                        return Client.Services.Medication.PrescriptionPackageType.Unknown;
                    }
                }
            }

            if (!type.HasValue)
            {
                return Client.Services.Medication.PrescriptionPackageType.Unknown;
            }

            return type.Value;
        }

        #endregion Methods

        #region Dispose Pattern

        public void Dispose()
        {
        }

        #endregion Dispose Pattern
    }
}
