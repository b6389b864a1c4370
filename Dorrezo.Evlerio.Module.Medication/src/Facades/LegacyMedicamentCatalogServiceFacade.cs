namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using System.Collections.Generic;
    using Beo.Medication;
    using Client.Services.Medication;

    /// <summary>
    /// Implements a facade for the medication catalog service.
    /// </summary>
    internal class LegacyMedicamentCatalogServiceFacade : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyMedicamentCatalogServiceFacade" /> class.
        /// </summary>
        internal LegacyMedicamentCatalogServiceFacade()
        {
        }

        /// <summary>
        /// Gets the pharmaceutical occurences for a all given pcns.
        /// </summary>
        /// <param name="pcns">The pcns to get the packages for.</param>
        /// <returns>An array of <see cref="PharmaceuticalOccurence" /> instances.</returns>
        internal PharmaceuticalOccurence[] GetPharmaceuticalOccurences(string[] pcns)
        {
            string tmpPcn;
            // A null array counts as zero PCNs. Empty entries are skipped for the request but keep
            // their slot in the result.
            var tmpCnt = pcns == null ? 0 : pcns.Length;
            var tmpService = new MedicationService();
            // The request is bound to the current patient at the current time, so results can
            // differ between patients.
            var pdRequest = tmpService.GetPackageDataRequestForActualPatient(DateTime.Now);
            for (var i = 0; i < tmpCnt; i++)
            {
                if (!string.IsNullOrEmpty(tmpPcn = pcns[i]))
                {
                    pdRequest.AddPcn(tmpPcn);
                }
            }

            // The service is disposed once the request has completed, whatever its outcome.
            SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult result;
            try
            {
                result = tmpService.GetPackageDataFromRequest(pdRequest);
            }
            finally
            {
                tmpService.Dispose();
                tmpService = null;
            }

            if (result == null || !result.Successful)
            {
                // On failure this returns an all-null array of the requested length, so callers
                // indexing by position still line up.
                return new PharmaceuticalOccurence[tmpCnt];
            }

            if (tmpService != null)
            {
                tmpService.Dispose();
                tmpService = null;
            }

            return this.Convert(result, pcns);
        }

        /// <summary>
        /// Converts a package data result.
        /// </summary>
        /// <param name="pdr">The PackageRequest result to convert.</param>
        /// <returns>The PharmaceuticalOccurences in the Result.</returns>
        internal PharmaceuticalOccurence[] GetPharmaceuticalOccurences(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult pdr)
        {
            if (pdr == null || !pdr.HasData)
            {
                // The array has the result's reported size even when it has no data, so every
                // entry stays null.
                return new PharmaceuticalOccurence[pdr != null ? pdr.Count : 0];
            }

            string[] pcns = new string[pdr.Count];
            for (int i = 0; i < pdr.Count; i++)
            {
                pcns[i] = pdr.Data[i].PCN;
            }

            return this.Convert(pdr, pcns);
        }

        /// <summary>
        /// Converts the results to ipss medication instance.s.
        /// </summary>
        /// <param name="result">The packagedata result which holds the data.</param>
        /// <param name="requestedPcns">The names which were requestsed.</param>
        /// <returns>The converted data.</returns>
        private PharmaceuticalOccurence[] Convert(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageDataResult result, string[] requestedPcns)
        {
            var requestedCount = requestedPcns == null ? 0 : requestedPcns.Length;
            var retrievedCount = result == null || !result.HasData ? 0 : result.Count;

            // The result lines up one to one with the requested PCNs. A PCN that is not found, or
            // is empty, leaves null at its index.
            PharmaceuticalOccurence[] resultArray = new PharmaceuticalOccurence[requestedCount];

            for (int i = 0; i < requestedCount; i++)
            {
                if (!string.IsNullOrEmpty(requestedPcns[i]))
                {
                    // The inner loop does not stop at the first match. If several entries share a
                    // PCN, the last one wins, and the same data is converted again for each
                    // duplicate request.
                    for (int j = 0; j < retrievedCount; j++)
                    {
                        // Comparing the PCN is case-sensitive and exact. A retrieved entry with a
                        // null PCN throws here.
                        if (result.Data[j] != null && result.Data[j].PCN.Equals(requestedPcns[i]))
                        {
                            resultArray[i] = this.Convert(result.Data[j]);
                        }
                    }
                }
            }

            return resultArray;
        }

        /// <summary>
        /// Gets the pharmaceutical occurences for an array of packages.
        /// </summary>
        /// <param name="packages">The packages to get occurences for.</param>
        /// <returns>An array of PharmaceuticalOccurence instances.</returns>
        /// <remarks>Note: this method sets autIdem, rebates category and rebates contract to the matching values observed from the given packages.</remarks>
        internal PharmaceuticalOccurence[] GetPharmaceuticalOccurences(Package[] packages)
        {
            var nrPackages = packages == null ? 0 : packages.Length;

            Package package;
            var pcns = new string[nrPackages];
            for (var i = 0; i < nrPackages; i++)
            {
                if ((package = packages[i]) != null)
                {
                    // Null packages leave a null PCN, so their positions give null occurrences and
                    // the indices stay aligned for the copy loop below.
                    pcns[i] = package.Pcn;
                }
            }

            var pharmas = this.GetPharmaceuticalOccurences(pcns);

            PharmaceuticalOccurence pharma;
            for (var i = 0; i < nrPackages; i++)
            {
                if ((pharma = pharmas[i]) != null)
                {
                    if (((package = packages[i]) != null))
                    {
                        // The catalog always sets AutIdem to false, so the prescribing choice and
                        // rebate data are taken from the package instead.
                        pharma.AutIdem = package.AutIdem;
                        pharma.RebatesCategory = package.RebatesCategory;
                        pharma.RebatesContractIdentifier = package.RebatesContractIdentifier;
                    }
                }
            }

            return pharmas;
        }


        /// <summary>
        /// Convert a packageData object to a PharmaceuticalOccurence instance.
        /// </summary>
        /// <param name="pd">The PackageData instance to convert.</param>
        /// <returns>A <see cref="PharmaceuticalOccurence" /> instance or null if one could not be derived from the given package data.</returns>
        protected PharmaceuticalOccurence Convert(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData pd)
        {
            if (pd == null)
            {
                return null;
            }

            // With no producer data, an empty producer object is used, so Producer is never null.
            var producer = new PharmaceuticalProducer();
            if (pd.Producer != null)
            {
                producer = new PharmaceuticalProducer
                           {
                               City = pd.Producer.City,
                               LongName = pd.Producer.Name,
                               ShortName = pd.Producer.Name,
                               Street = pd.Producer.Street,
                               ZipCode = pd.Producer.ZIP
                           };
            }

            var atcCodes = new List<AtcCode>();
            if (pd.ATCs != null)
            {
                foreach (var atc in pd.ATCs)
                {
                    // ShortName and LongName above both take the single producer name, because the
                    // catalog offers only one.
                    atcCodes.Add(new AtcCode { AtcCodeName = atc.Code, Description = atc.Name });
                }
            }

            var pharmaceutical = new Pharmaceutical
                                 {
                                     ATCs = atcCodes.ToArray(),
                                     IsAnesthetic = pd.IsBTM,
                                     IsNegative = pd.Negative,
                                     IsOTC = pd.IsOTCProduct,
                                     Name = pd.Name,
                                     NeedsPharmacy = pd.PharmacyRequired,
                                     NeedsPrescription = pd.RecipeRequired,
                                     Producer = producer
                                 };

            var pharmaceuticalOccurence = new PharmaceuticalOccurence
                                          {
                                              Amount = pd.AgentAmount,
                                              AutIdem = false,
                                              IsAnesthetic = pd.IsBTM,
                                              IsLifestyle = pd.IsLifeStyle,
                                              IsNegative = pd.Negative,
                                              IsInPriscusList = pd.PriscusList,
                                              LongName = pd.Name,
                                              // medication comment is not given
                                              MedicationComment = string.Empty,
                                              NeedsPharmacy = pd.PharmacyRequired,
                                              NeedsPrescription = pd.RecipeRequired,
                                              OutOfSale = pd.IsOutOfSale,
                                              // package amount is not given
                                              PackageAmount = 0,
                                              PackingSize = pd.Size,
                                              Parent = pharmaceutical,
                                              PatientPayment = (long)pd.PatientPayment,
                                              PharmaceuticalCentralNumber = pd.PCN,
                                              PharmaceuticalFormName = pd.DaFo,
                                              SalesPrice = (long)(pd.Price * 100),
                                              ShortName = pd.Name
                                          };

            return pharmaceuticalOccurence;
        }

        /// <summary>
        /// Provides a way to DisposeClose resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
