namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    /// <summary>
    /// The status a prescription is set to (SetPrescriptionStatusRequest.Type).
    /// </summary>
    public enum PrescriptionStatusType
    {
        PRINTED = 1
    }
}
