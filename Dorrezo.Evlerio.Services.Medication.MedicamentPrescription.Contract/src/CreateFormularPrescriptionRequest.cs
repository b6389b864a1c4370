/*
 * Creation request for a formular prescription: it adds the formular data and its packages to the
 * comment, context, dates and description inherited from CreatePrescriptionRequest.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class CreateFormularPrescriptionRequest : CreatePrescriptionRequest
    {
        public CreateFormularPrescriptionRequest()
        {
        }

        public PrescriptionFormularData FormularData { get; set; }

        public PrescriptionPackage[] Packages { get; set; }
    }
}
