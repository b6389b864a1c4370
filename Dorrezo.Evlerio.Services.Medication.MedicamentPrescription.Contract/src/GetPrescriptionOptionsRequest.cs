/*
 * Request for the prescription options of the user given by UserId.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class GetPrescriptionOptionsRequest
    {
        public GetPrescriptionOptionsRequest()
        {
        }

        public Int64 UserId { get; set; }
    }
}
