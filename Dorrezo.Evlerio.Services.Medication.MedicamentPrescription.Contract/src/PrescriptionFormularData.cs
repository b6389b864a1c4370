/*
 * Serializable holder for a prescription form's id, numeric type, employer and optional accident
 * date. Flags may combine several PrescriptionFormularFlag bits.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable]
    public class PrescriptionFormularData
    {
        public PrescriptionFormularData()
        {
        }

        public Nullable<DateTime> DateOfAccident { get; set; }

        public string Employer { get; set; }

        public PrescriptionFormularFlag Flags { get; set; }

        public string ID { get; set; }

        public int Type { get; set; }
    }
}
