/*
 * Taking-plan request and response plus the hide request. The request selects by a Filter; the
 * response holds GetFormularPrescriptionResponse entries, which MedicamentPrescriptionConverter
 * builds from Prescription objects and turns back into them.
 */
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class GetTakingPlanPrescriptionsRequest
    {
        public GetTakingPlanPrescriptionsRequest()
        {
        }

        public Filter Filter { get; set; }
    }
}
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using System;

    public class GetTakingPlanPrescriptionsResponse : MedicamentPrescriptionResponse
    {
        public GetTakingPlanPrescriptionsResponse()
        {
        }

        public GetFormularPrescriptionResponse[] Prescriptions { get; set; }
    }
}
namespace Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract
{
    using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
    using System;
    using System.Collections.Generic;

    public class HidePrescriptionDataRequest
    {
        /// <summary>
        /// Both lists start empty so callers can add PCNs and GUIDs at once; the public setters can
        /// still replace them, including with null.
        /// </summary>
        public HidePrescriptionDataRequest()
        {
            this.PCNs = new List<String>();
            this.PrescriptionGUIDs = new List<String>();
        }

        public Int64 PatientID { get; set; }
        public List<String> PCNs { get; set; }
        public List<String> PrescriptionGUIDs { get; set; }
    }
}
