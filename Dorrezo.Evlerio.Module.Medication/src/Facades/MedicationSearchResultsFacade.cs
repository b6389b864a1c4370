/*
 * Finds the packages to show in the medication search results. If the prescriptions view has a
 * selection, the selected prescriptions are merged into one synthetic prescription. Its packages
 * are then resolved in two ways: catalogue drugs by a PCN lookup through the catalogue facade, and
 * the rest built locally from their names. With no selection, the request goes straight to the
 * catalogue. The two facades passed to the constructor are held for the object's lifetime, and
 * only the catalogue one is called here.
 */
using System;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Module.Medication.Model;
using System.Collections.Generic;
using Dorrezo.Common;
using Package = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.Package;

namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    /// <summary>
    /// Facade that provides methods for taking action
    /// on the prescription.
    /// </summary>
    internal class MedicationSearchResultsFacade : IDisposable
    {
        #region Private fields

        /// <summary>
        /// Serves both the catalogue fallback search and the PCN lookup for catalogue drugs.
        /// </summary>
        private readonly MedicamentCatalogServiceFacade _McTask;
        private readonly PrescriptionServiceFacade _MpTask;

        #endregion Private fields

        #region Constructors

        internal MedicationSearchResultsFacade(PrescriptionServiceFacade mpTask, MedicamentCatalogServiceFacade mcTask)
        {
            Guard.ArgumentNotNull(mpTask, "mpTask");
            Guard.ArgumentNotNull(mcTask, "mcTask");
            _MpTask = mpTask;
            _McTask = mcTask;
        }

        #endregion //Constructors

        #region Internal methods

        /// <summary>
        /// The packages of the prescriptions selected in the view (the patient history's
        /// prescriptions), each package once (see MergePackages), as a successful result (a failed
        /// one shows nothing); else the catalogue's packages
        /// for the request (every other input, and the history's nodes that carry PCNs, such as
        /// the continuous medication).
        /// </summary>
        internal PackageDataResult GetPackageResults(PackageDataRequest request, IPrescriptionsLookup prescriptionsView)
        {
            Guard.ArgumentNotNull(request, "request");
            // A missing view is handled the same way as an empty selection.
            Prescription[] selected = prescriptionsView == null ? null : prescriptionsView.GetSelected();
            if (selected == null || selected.Length == 0)
            {
                return _McTask.GetPackageResults(request);
            }
            // All selected prescriptions become one merged prescription, so the result holds a
            // single nested result for it.
            return GetPackagesFromPrescriptions(new[] { MergePackages(selected) });
        }

        #endregion Internal methods

        #region Protected methods

        protected SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult GetPackagesFromPrescription(Prescription prescription)
        {
            if (prescription == null)
            {
                return null;
            }

            // Catalogue drugs are resolved later by PCN. Temporarily missing and context-free
            // packages are built from their stored names. No other package type is requested by
            // either call.
            var catalogMedicaments = prescription.GetMedicationsByPackageTypes(PrescriptionPackageType.DrugWithCatalog);
            var NOTCatalogMedicaments = prescription.GetMedicationsByPackageTypes(PrescriptionPackageType.TemporarilyMissingMedicament, PrescriptionPackageType.ContextFreePackage);
            var contResult = new SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult();
            if (catalogMedicaments != null)
            {
                contResult.Add(GetPackagesFromPrescriptionMedicamentsByCatalog(catalogMedicaments));
            }
            if (NOTCatalogMedicaments != null)
            {
                contResult.Add(GetPackagesFromPrescriptionMedicamentsWithoutCatalog(NOTCatalogMedicaments));
            }
            return contResult;
        }

        protected SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult GetPackagesFromPrescriptionMedicamentsByCatalog(AbstractMedication[] medicaments)
        {
           
            var pcnCount = medicaments == null ? 0 : medicaments.Length;
            var service = new Dorrezo.Evlerio.Client.Services.Medication.MedicationService();
            // The request is built for the current patient at the current time. The service is
            // disposed straight after, and only the request it returned is used afterwards.
            var req = service.GetPackageDataRequestForActualPatient(DateTime.Now);
            if (service != null)
            {
                service.Dispose();
                service = null;
            }
            // Set before the PCNs are added, so recalled packages can be part of the catalogue
            // answer.
            req.InclusiveHitByRecall = true;
            for (var i = 0; i < pcnCount; i++)
            {
                AbstractMedication curMedication = medicaments[i];
                AbstractMedication curMedicament = curMedication;
                // Medications without a package or with an empty PCN add nothing to the lookup.
                if (curMedicament != null && curMedicament.Package != null && !string.IsNullOrEmpty(curMedicament.Package.PCN))
                {
                    req.AddPcn(curMedicament.Package.PCN);
                }
            }           
            PackageDataResult drwcRes = _McTask.GetPackageResults(req);
            // A failed or missing catalogue answer becomes null rather than a failed result. That
            // null is what GetPackagesFromPrescription then passes to Add.
            if (drwcRes == null || !drwcRes.Successful)
            {
                return null;
            }
            return drwcRes;
        }

        protected SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult GetPackagesFromPrescriptionMedicamentsWithoutCatalog(AbstractMedication[] medicaments)
        {            
            var result = new SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult();
            var pcnCount = medicaments == null ? 0 : medicaments.Length;
            for (var i = 0; i < pcnCount; i++)
            {
                AbstractMedication curMedication = medicaments[i];
                AbstractMedication curMedicament = curMedication;                
                if (curMedicament != null && curMedicament.Package != null)
                {
                    // Only the name and the prescription package type are filled in; no catalogue
                    // data is available for these packages.
                    var data = new PackageData { Name = curMedicament.Package.PackageName };
                    data.SetPrescriptionPackageType(curMedicament.Package.Type);
                    result.Add(data);
                }
            }
            // This result is always marked successful, even when every entry was skipped and it is
            // empty.
            result.Successful = true;
            return result;
        }

        protected SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult GetPackagesFromPrescriptions(Prescription[] prescriptions)
        {
            PackageDataResult result = new PackageDataResult();
            var pcnCount = prescriptions == null ? 0 : prescriptions.Length;
            // Success is set once, up front, and is not derived from the nested per-prescription
            // results.
            result.Successful = true;

            for (var i = 0; i < pcnCount; i++)
            {
                Prescription curPrescription = prescriptions[i];
                Prescription curMedicament = curPrescription;

                if (curMedicament != null)
                {
                    // Each non-null prescription adds one nested result, in input order.
                    result.Add(GetPackagesFromPrescription(curPrescription));
                }

            }
            return result;
        }

        /// <summary>
        /// Returns key for merging packages. For drug with catalog returns a unique key.
        /// </summary>
        protected string GetPrescriptionPackageKey(Package package)
        {
            if (package == null)
            {
                return null;
            }
            // Non-catalogue types use name plus enum name as the key. For example, a context-free
            // package named "Gel" gives "GelContextFreePackage", so a second "Gel" of the same
            // type is merged away. DrugWithCatalog gets a fresh GUID on every call, so no two ever
            // match and every such drug is kept. Any other type gets null, which MergePackages
            // drops.
            switch (package.Type)
            {
                case PrescriptionPackageType.ContextFreePackage:
                case PrescriptionPackageType.MedicamentFromHospitalCatalog:
                case PrescriptionPackageType.TemporarilyMissingMedicament:
                case PrescriptionPackageType.DrugWithPrescriptionPackageCode:
                    return package.PackageName + package.Type;
                case PrescriptionPackageType.DrugWithCatalog:
                    return Guid.NewGuid().ToString();
            }
            return null;
        }

        #endregion Protected methods

        #region Private methods

        /// <summary>
        /// Flattens the medicaments of all given prescriptions into one list, keeping input order.
        /// The first medication for each key wins. Only entries that are PrescriptionMedication
        /// instances are considered.
        /// </summary>
        private Prescription MergePackages(Prescription[] sourcePrescriptions)
        {
            var result = new List<AbstractMedication>();
            var usedMedications = new List<string>();
            var pcnCount = sourcePrescriptions == null ? 0 : sourcePrescriptions.Length;
            for (var i = 0; i < pcnCount; i++)
            {
               
                Prescription curPrescription = sourcePrescriptions[i];
                if (curPrescription != null && curPrescription.Medicaments != null)
                {
                    var medicamentCount = curPrescription.Medicaments.Length;
                    for (var j = 0; j < medicamentCount; j++)
                    {
                        PrescriptionMedication medication = curPrescription.Medicaments[j] as PrescriptionMedication;

                        if (medication != null && medication.Package != null)
                        {
                            string article = GetPrescriptionPackageKey(medication.Package);

                            // A null key drops the medication; a repeated key drops every
                            // occurrence after the first.
                            if (string.IsNullOrEmpty(article) || usedMedications.Contains(article))
                            {
                                continue;
                            }

							// These changes are made in place on the selected prescriptions' own
							// medication objects, not on copies. MedicamentFromHospitalCatalog is
							// keyed but not listed here, so it keeps its amount and taking plan.
							switch (medication.Package.Type)
                            {
                                case PrescriptionPackageType.TemporarilyMissingMedicament:
                                case PrescriptionPackageType.DrugWithPrescriptionPackageCode:
                                case PrescriptionPackageType.ContextFreePackage:
                                    //One or more medicaments with same package (currently) can use only one time.
                                    medication.Amount = 1;
                                    //Set empty taking plan
                                    medication.TakingPlan = null;
                                    break;

                            }
                            result.Add(medication);
                            usedMedications.Add(article);
                        }
                    }
                }
            }
            // The merged prescription carries only the medicament list; no other prescription data
            // is set.
            return new Prescription { Medicaments = result.ToArray() };
        }



        #endregion Private methods

		/// <summary>
		/// Does nothing; the held facades are not disposed here.
		/// </summary>
		void IDisposable.Dispose()
		{
		}
    }
}
