using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    /// <summary>
    /// Interface für die Umsetzung von package Ansichten.
    /// </summary>
    public interface IPackageSelectable
    {
        /// <summary>
        /// Package welches gerade selektiert ist
        /// </summary>
        PackageData SelectedPackage { get; }

        /// <summary>
        /// Package welche in diesem View kontrolliert wird auswählen
        /// </summary>
        /// <param name="pcn"></param>
        void SelectPackage(string pcn, bool setInitialPackageAsSelectedPackage);

        /// <summary>
        /// Wird ausgelöst, wenn ein Package akzeptiert wird.
        /// </summary>
        event EventHandler PackageAccepted;
        /// <summary>
        /// Overload without arguments; the shown code does not say which package it selects, so
        /// implementers must define that themselves.
        /// </summary>
        void SelectPackage();
    }
}
