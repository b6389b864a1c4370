namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Dosage form of an agent. Inclusion is a nullable flag, so an unset value stays null rather
    /// than false.
    /// </summary>
    public class IWWPharmForm
    {
        /// <summary>
        /// Gets or sets the Inclusion
        /// </summary>
        public bool? Inclusion { get; set; }

        /// <summary>
        /// Gets or sets the PharmaceuticalForm
        /// </summary>
        public string PharmaceuticalForm { get; set; }

    }
}
