using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    /// <summary>
    /// Reads/writes Prescription Options 
    /// </summary>
    public interface IPrescriptionOptionsLookup
    {
        /// <summary>
        /// Loads an Options Items from persistance
        /// </summary>
        void Load(PrescriptionOptions item);

        /// <summary>
        /// Get Options, returns null if nothing selected or nothing exists
        /// </summary>
        PrescriptionOptions Get();

    }
}
