/*
 * Request for a list of formular prescriptions, selected by one Filter.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    [Serializable()]
    public class GetFormularPrescriptionsRequest
    {
        public Filter Filter { get; set; }
    }
}
