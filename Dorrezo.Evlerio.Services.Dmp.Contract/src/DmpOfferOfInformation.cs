using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The information offered to the patient.
    /// </summary>
    public class DmpOfferOfInformation
    {
        public bool? NonSmoking { get; set; }

        public bool? NutritionalAdvice { get; set; }

        public bool? Workout { get; set; }
    }
}
