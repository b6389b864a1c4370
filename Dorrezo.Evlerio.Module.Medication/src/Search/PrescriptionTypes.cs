namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using PackageType = Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract.PrescriptionPackageType;

    /// <summary>
    /// The recipe type the patient history asks the prescription service for: the patient's
    /// medicaments, or only the DiGA prescriptions, by the package type they were prescribed as.
    /// </summary>
    internal static class PrescriptionTypes
    {
        public const int Medication = (int)PackageType.Medicament;
        public const int DiGAOnly = (int)PackageType.DiGA;
    }
}
