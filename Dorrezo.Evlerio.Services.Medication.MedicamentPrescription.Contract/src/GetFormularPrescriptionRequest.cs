/*
 * Read request for a formular prescription, selected by the inherited ReferenceKey.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class GetFormularPrescriptionRequest : GetPrescriptionRequest
    {

        /// <summary>
        /// Fixed to PrescriptionType.Prescription; the base declares the property get-only, so
        /// callers cannot change it.
        /// </summary>
        public override PrescriptionType PrescriptionType
        {
            get { return PrescriptionType.Prescription; }
        }

        public GetFormularPrescriptionRequest()
        {
        }
    }
}
