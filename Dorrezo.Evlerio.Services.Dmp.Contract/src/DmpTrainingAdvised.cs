using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The trainings advised (diabetes, hypertension) or none.
    /// </summary>
    public class DmpTrainingAdvised
    {
        public bool? DiabeticTraining { get; set; }

        public bool? HypertensionTraining { get; set; }

        public bool? None { get; set; }
    }
}
