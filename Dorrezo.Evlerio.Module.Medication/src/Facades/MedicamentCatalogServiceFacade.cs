namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using Client.Services.Medication;
    using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

    /// <summary>
    /// Implements a facade for the shared servie for the medicament catalog.
    /// </summary>
    internal class MedicamentCatalogServiceFacade : IDisposable
    {
        /// <summary>
        /// The shared service used for the actual calls.
        /// </summary>
        private MedicationService _MedService;

        /// <summary>
        /// Initializes a new instance of the <see cref="MedicamentCatalogServiceFacade" /> class.
        /// </summary>
        public MedicamentCatalogServiceFacade()
        {
            // One catalog service is kept for the facade's lifetime and is released in Dispose.
            this._MedService = new MedicationService();
        }

        /// <summary>
        /// Queries a package request.
        /// </summary>
        /// <param name="r">The request to query.</param>
        /// <returns>The result of the request.</returns>
        internal PackageDataResult GetPackageResults(PackageDataRequest r)
        {
            PackageDataResult result = null;

            if (r == null)
            {
                return null;
            }

            try
            {
                result = this._MedService.GetPackageDataFromRequest(r);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Tries to check if different cheaper packages are available.
        /// </summary>
        /// <param name="package">The package to check for.</param>
        /// <param name="isCheaperPackagesAvailable">Indicates if cheaper packages are available.</param>
        /// <returns>True if the information could be retrieved.</returns>
        internal bool TryCheckIsCheaperPackagesAvailable(Package package, out bool isCheaperPackagesAvailable)
        {
            PackageDataResult result;

            var medRequest =
                this._MedService.GetPackageDataRequestForActualPatient(DateTime.Now);

            // With no PCN, the request keeps whatever PCN it was created with.
            if (package != null && (!string.IsNullOrEmpty(package.Pcn)))
            {
                medRequest.Pcn = package.Pcn;
            }

            // Only full medicament packages are checked. Every other type, or a null package,
            // gives false for both the return value and the flag.
            if (package != null && package.Type == PrescriptionPackageType.MedicamentPackage)
            {
                var tmp = this._MedService.GetPackageDataFromRequest(medRequest);
                if (tmp != null && tmp.Successful)
                {
                    result = tmp;
                }
                else
                {
                    isCheaperPackagesAvailable = false;
                    return false;
                }
            }
            else
            {
                isCheaperPackagesAvailable = false;
                return false;
            }

            // The comparison uses the package's own price against the catalog result for the same
            // PCN.
            isCheaperPackagesAvailable = result.getAutIdemState(
                new PackageData { PCN = package.Pcn, Price = package.Price }).IsCheaperPackagesAvailable;

            return true;
        }

        /// <summary>
        /// Provides a way to DisposeClose resources.
        /// </summary>
        public void Dispose()
        {
            if (this._MedService != null)
            {
                this._MedService.Dispose();
            }

            this._MedService = null;
        }
    }
}
