/*
 * Declares a control that receives a PackageCollection through a single Load call.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract
{
    public interface IPackagesControl
    {
        void Load(PackageCollection items);
    }
}
