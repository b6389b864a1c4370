namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    /// <summary>
    ///  Reads/writes prescriptions that that are selected
    /// </summary>
    public interface IPrescriptionsLookup
    {
        /// <summary>
        /// Loads an list of Prescriptions from persistance
        /// </summary>
        /// <param name="items"></param>
        void Load(Prescription[] items);

        /// <summary>
        /// GetList of selected Items, returns empty if nothing selected
        /// </summary>
        Prescription[] GetSelected();

    }
}
