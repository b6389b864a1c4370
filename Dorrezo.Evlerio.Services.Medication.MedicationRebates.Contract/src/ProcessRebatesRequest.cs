using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using System;
namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    /// <summary>
    /// Anfrage für die Gutschrift-Absetzbarkeit
    /// </summary>
    public class ProcessRebatesRequest
    {
        #region Properties

        /// <summary>
        /// Das Stichdatum für die Absetzbarkeit
        /// </summary>
        public DateTime ReferenceDate { get; set; }

        /// <summary>
        /// Packungen für welche die Absetzbarkeit geprüft werden soll
        /// </summary>
        public PackageDataResult Packages { get; set; }

        /// <summary>
        /// Identifikator des Patienten
        /// </summary>
        public long PatientID { get; set; }
        #endregion


        #region Methods

        /// <summary>
        /// Anzahl Verordnungen für welche die Absetzbarkeit von Gutschriften abgefragt werden kann.
        /// </summary>
        /// <returns>Result.Count - not null Packages</returns>
        public int GetPackagesCount()
        {
            // A null Packages counts as zero, so the loop below never touches Packages.Data in
            // that case.
            int returnCount = Packages == null ? 0 : Packages.Count;
            // Walks backwards from Count minus one and subtracts one per null entry; with Count 5
            // and two null entries the result is 3.
            for (int i = returnCount - 1; i >= 0; i--)
            {
                // Assumes Data holds at least Count entries; indexing past its end would throw.
                if (Packages.Data[i] == null)
                {
                    returnCount--;
                }
            }

            // Never negative, since at most one is subtracted per index counted.
            return returnCount;
        }
        #endregion
    }
}
