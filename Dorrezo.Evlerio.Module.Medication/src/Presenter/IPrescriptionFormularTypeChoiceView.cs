using System;
using Dorrezo.Evlerio.Client.Services.Medication;

namespace Dorrezo.Evlerio.Module.Medication.Presenter
{
    /// <summary>
    /// Modal choice of prescription form for one package; implements disposal, so dispose it after
    /// Show returns.
    /// </summary>
    internal interface IPrescriptionFormularTypeChoiceView : IPrescriptionFormularTypeView, IPackageDataView, SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.IPackageDataLookup, IClearableView, IDisposable
    {
        /// <summary>
        /// Shows the User interface.
        /// </summary>
        /// <returns>true, if the user checks the decision</returns>
        bool Show();

        /// <summary>
        /// Loads the specified package.
        /// </summary>
        void LoadPackage(SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.PackageData package, bool ShowKVReceiptButton);
    }

    /// <summary>
    /// Loads a form type and reads back the one the user selected.
    /// </summary>
    internal interface IPrescriptionFormularTypeView
    {
        void Load(PrescriptionFormularType item);

        PrescriptionFormularType GetSelected();
    }
    
}
