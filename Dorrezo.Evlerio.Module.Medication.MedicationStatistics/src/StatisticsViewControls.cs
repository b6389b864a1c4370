namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    /// <summary>The grid of the 50 most expensive packages.</summary>
    public interface IExpensivePackagesControl : IPackagesControl
    {
    }

    /// <summary>The grid of the 50 most expensive patients.</summary>
    public interface IExpensivePatientsControl : IPatientsControl
    {
    }

    /// <summary>The grid of the most often prescribed packages.</summary>
    public interface IPrescriptedPackagesControl : IPackagesControl
    {
    }
}
