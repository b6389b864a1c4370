using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using System;

namespace Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract
{
    /// <summary>
    /// Konktrollview für die Anpassung von Gutschriften.
    /// </summary>
    public interface IRebatesView : IPackageSelectable, IDisposable
    {
        /// <summary>
        /// Controls für die initialen Packages.
        /// </summary>
        IInitialPackageControl[] InitialPackageControls { get; }


        /// <summary>
        /// View für die äquivalenten Packages.
        /// </summary>
        IEquivalentPackagesControl EquivalentPackagesControl { get; }

        /// <summary>
        /// View für die Substitutionen.
        /// </summary>
        ISubstitutionControl SubstitutionControl { get; }

        /// <summary>
        /// Status view für weitere Informationen des aktuellen Packages.
        /// z.b. "IsNegative" oder lifestyle etc.
        /// </summary>
        IPackageDataLookup SelectedPackageInformation { get; }


        /// <summary>
        /// Titel des Userinterface.
        /// </summary>
        string Title { set; }

        #region Methoden

        /// <summary>
        /// Initiales Laden des Content.
        /// </summary>
        bool InitContent();

        /// <summary>
        /// Overload that receives the catalog service to load from; the parameterless InitContent
        /// has to get its data without one.
        /// </summary>
        bool InitContent(ICatalogsService catalogsService);

        /// <summary>
        /// Aktualisieren der Anzeige unterbrechen.
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// Aktualisieren der Anzeige fortsetzen.
        /// </summary>
        void EndUpdate();

        /// <summary>
        /// Schliessen des Views mit dem Resultat
        /// </summary>
        /// <param name="ok"></param>
        void Close(bool ok);

        #endregion

        /// <summary>
        /// Anzeige des Views.
        /// </summary>
        /// <returns></returns>
        bool Show();
    }
}
