namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using Beo.EmergencyManagement;
    using Beo.Medication;
    using Client.Services;
    using Client.Services.Medication;

    /// <summary>
    /// Implements a shared facade to access emergency medication functions.
    /// </summary>
    internal class EmergencyMedicationServiceFacade : AbstractFacade, IDisposable
    {
        /// <summary>
        /// Assigs emergency functionality to given pharmaceutical occurrences.
        /// </summary>
        /// <param name="pharmaOccs">The pharmaceutical occurrences.</param>
        protected void AssignEmergencyData(PharmaceuticalOccurence[] pharmaOccs)
        {
            // A null array is ignored; null entries inside the array are skipped below.
            if (pharmaOccs == null)
            {
                return;
            }

            long userID;
            long costCenterID;
            long careProviderID;

            // All three IDs are read once before the loop, so every occurrence in one call gets
            // the same user, cost center and care provider.
            using (var environment = this.GetEnvironment())
            {
                // The user, cost center and care provider must all be known. If any is missing,
                // the call throws and no occurrence is changed.
                if (environment.TryGetCurrentUserID(out userID) == false ||
                    environment.TryGetCostCenterID(out costCenterID) == false ||
                    environment.TryGetCareProviderID(out careProviderID) == false)
                {
                    throw new InvalidOperationException("userid, costcenterid or careproviderid missing!");
                }
            }

            for (var i = 0; i < (pharmaOccs == null ? 0 : pharmaOccs.Length); i++)
            {
                var po = pharmaOccs[i];
                if (po != null)
                {
                    // Each non-null occurrence gets a new context object, so occurrences do not
                    // share one instance.
                    po.EmergencyMedicationData =
                        new PharmaceuticalOccurence.EmergencyMedicationContext
                        {
                            CareProviderID = careProviderID,
                            CostCenterID = costCenterID,
                            UserID = userID
                        };
                }
            }
        }

        /// <summary>
        /// Converts packages to emergency medications.
        /// </summary>
        /// <param name="packages">The packages to convert into emergency medications.</param>
        /// <param name="patientID">The patient ID to add to the emergency medications.</param>
        /// <returns>An array of emergency medications based on the parameters.</returns>
        protected EmergencyMedication[] ConvertToEmergencyMedications(Package[] packages, long patientID)
        {
            // The result keeps the input positions, so a package with no catalog match leaves a
            // null slot at its index.
            PharmaceuticalOccurence[] pzs = this.ConvertToPharmaceuticalOccurences(packages);
            var count = pzs == null ? 0 : pzs.Length;
            var emergencyContext = new EmergencyMedication[count];

            for (var i = 0; i < count; i++)
            {
                var pz = pzs[i];
                if (pz != null)
                {
                    // The date is stored as text in the local clock's day.month.year form. For
                    // example, the 3rd of March 2024 becomes "03.03.2024".
                    emergencyContext[i] = new EmergencyMedication
                    {
                        Date = DateTime.Now.ToString("dd.MM.yyyy"),
                        PatientID = patientID,
                        PharmaceuticalCentralNumber = pz.PharmaceuticalCentralNumber,
                        PharmaceuticalOccurence = pz
                    };
                }
            }

            return emergencyContext;
        }

        /// <summary>
        /// Converts the packages into pharmaceutical occurrences.
        /// </summary>
        /// <param name="packages">The packages to convert.</param>
        /// <returns>An array of pharmaceutical occurrences.</returns>
        protected PharmaceuticalOccurence[] ConvertToPharmaceuticalOccurences(Package[] packages)
        {
            PharmaceuticalOccurence[] pharmaOccs;
            // The catalog facade is disposed before emergency data is assigned, so the assignment
            // reads only the returned array.
            using (var mcService = new LegacyMedicamentCatalogServiceFacade())
            {
                pharmaOccs = mcService.GetPharmaceuticalOccurences(packages);
            }

            // This throws when no user, cost center or care provider is selected, and so stops the
            // whole save.
            this.AssignEmergencyData(pharmaOccs);

            return pharmaOccs;
        }

        /// <summary>
        /// Convenience method to apply a method to all packages which are not null.
        /// </summary>
        /// <param name="packages">The packages to process.</param>
        /// <param name="method">The method to apply.</param>
        /// <returns>The processed packages.</returns>
        protected Package[] DoForEachNotNullPackage(Package[] packages, PackageProcessingDelegate method)
        {
            // A null delegate returns null instead of an array, which later steps treat as no
            // packages.
            if (method == null)
            {
                return null;
            }

            var count = packages == null ? 0 : packages.Length;

            // The work is done on a copy, so the caller's array is never changed. The result
            // always has the input length, and a null input gives an empty array.
            var tmpPackages = new Package[count];
            if (packages != null)
            {
                Array.Copy(packages, tmpPackages, count);
            }

            for (var i = 0; i < count; i++)
            {
                Package package;
                if ((package = tmpPackages[i]) != null)
                {
                    // A delegate returning null removes the package while keeping its position.
                    // This keeps indices aligned through the whole filter chain.
                    tmpPackages[i] = method(package);
                }
            }

            return tmpPackages;
        }

        /// <summary>
        /// Returns the persistence ID of the currently selected patient. Returns null if this is not possible.
        /// </summary>
        /// <returns>The persistence ID of the patient.</returns>
        protected virtual long? GetCurrentPatientID()
        {
            long tmpPatient;
            using (EnvironmentFacade environment = this.GetEnvironment())
            {
                if (environment.TryGetCurrentPatientID(out tmpPatient) == false)
                {
                    return null;
                }
            }

            return tmpPatient;
        }

        /// <summary>
        /// Gets the environment facade.
        /// </summary>
        /// <returns>The environment facade.</returns>
        protected virtual EnvironmentFacade GetEnvironment()
        {
            // This is virtual so a subclass can supply a different environment, for example in
            // tests.
            return new EnvironmentFacade();
        }

        /// <summary>
        /// Inserts emergency medications.
        /// </summary>
        /// <param name="packages">The packages from where the emergency medications are created.</param>
        /// <param name="patientID">The patient ID to insert the medication for.</param>
        protected void InsertEmergencyMedications(Package[] packages, long patientID)
        {
            // Null slots left by filtering or by a failed catalog lookup are skipped below.
            EmergencyMedication[] emergencyContext = this.ConvertToEmergencyMedications(packages, patientID);
            var count = emergencyContext == null ? 0 : emergencyContext.Length;

            // The service is resolved before the loop, so a missing registration throws even when
            // nothing would be inserted.
            var emTask = this.GetTask<IEmergencyManagementService>();

            for (var i = 0; i < count; i++)
            {
                var med = emergencyContext[i];
                if (med != null)
                {
                    // Each medication is inserted on its own, so an exception partway through
                    // leaves the earlier inserts in place.
                    emTask.InsertEmergencyMedication(med, null);
                }
            }
        }

        /// <summary>
        /// Removes packages that have already been saved as emergency medication.
        /// </summary>
        /// <param name="packages">The packages to check.</param>
        /// <param name="patientID">The patient ID to check for.</param>
        /// <returns>Packages that have been not already saved as emergency medication. The order of packages is preserved.</returns>
        protected Package[] RemoveExistingEmergencyMedications(Package[] packages, long patientID)
        {
            // This is one service call per remaining package; a non-null result means the PCN is
            // already stored for this patient.
            var emTask = this.GetTask<IEmergencyManagementService>();

            return this.DoForEachNotNullPackage(
                                packages,
                                package =>
                                    {
                                        if (emTask.CheckEmergencyMedicationExistsForPatientID(package.Pcn, patientID, null) != null)
                                        {
                                            return null;
                                        }

                                        return package;
                                    });
        }

        /// <summary>
        /// Removes packages out of the given array that do not contain a PCN.
        /// </summary>
        /// <param name="packages">The packages to check.</param>
        /// <returns>Packages that contain a valid PCN. The order of packages is preserved.</returns>
        protected Package[] RemovePackagesWithInvalidPcn(Package[] packages)
        {
            return this.DoForEachNotNullPackage(
                packages,
                package =>
                {
                    // Packages with no PCN are dropped, because the catalog lookup and the
                    // duplicate check are both keyed on the PCN.
                    if (string.IsNullOrEmpty(package.Pcn))
                    {
                        return null;
                    }

                    return package;
                });
        }

        /// <summary>
        /// Removes packages out of the given array that contain an invalid type.
        /// </summary>
        /// <param name="packages">The packages to check.</param>
        /// <returns>Packages that contain a valid type. The order of the packages is preserved.</returns>
        protected Package[] RemovePackagesWithInvalidType(Package[] packages)
        {
            return this.DoForEachNotNullPackage(
                packages,
                package =>
                    {
                        // Only these three types are kept as emergency medication.
                        // Types not listed below fall into the default branch and throw.
                        switch (package.Type)
                        {
                            case PrescriptionPackageType.MedicamentPackage:
                            case PrescriptionPackageType.ActiveIngredient:
                            case PrescriptionPackageType.DiGA:
                                return package;

                            case PrescriptionPackageType.MedicamentPartialPackage:
                            case PrescriptionPackageType.FreeText:
                            case PrescriptionPackageType.AuxiliaryParagraph33Point0:
                            case PrescriptionPackageType.AuxiliaryParagraph36Point5:
                            case PrescriptionPackageType.Recipe:
                                return null;

                            default:
                                throw new NotImplementedException("new type?");
                        }
                    });
        }

        /// <summary>
        /// Convenience method to save items into emergency medication for the currently selected patient.
        /// </summary>
        /// <param name="packages">The packages to save. null entries are allowed.</param>
        /// <returns>True if successful, false otherwise.</returns>
        internal bool SaveEmergencyMedicationsForCurrentPatient(Package[] packages)
        {
            // With no current patient the save returns false and touches no service.
            var tmpPatient = this.GetCurrentPatientID();

            if (tmpPatient == null)
            {
                return false;
            }

            return this.SaveEmergencyMedicationsForPatient(packages, tmpPatient.Value);
        }

        /// <summary>
        /// Convenience method to save items into emergency medication for a specific patient.
        /// </summary>
        /// <param name="packages">The packages to save. null entries are allowed.</param>
        /// <param name="patientID">The patient id to save an emergency medication for.</param>
        /// <returns>True if successful, false otherwise.</returns>
        internal bool SaveEmergencyMedicationsForPatient(Package[] packages, long patientID)
        {
            // The cheap local filters run first, so the per-package existence check below only
            // queries packages with a valid type and a PCN.
            var tmp = this.RemovePackagesWithInvalidType(packages);
            tmp = this.RemovePackagesWithInvalidPcn(tmp);
            tmp = this.RemoveExistingEmergencyMedications(tmp, patientID);

            this.InsertEmergencyMedications(tmp, patientID);

            // The result is true whenever nothing threw, even when every package was filtered out.
            return true;
        }

        /// <summary>
        /// Provides a way to DisposeClose resources.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Represents the delegate used to process packages.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <returns>The processed package (or null to remove the package from the list of packages).</returns>
        protected delegate Package PackageProcessingDelegate(Package package);
    }
}
