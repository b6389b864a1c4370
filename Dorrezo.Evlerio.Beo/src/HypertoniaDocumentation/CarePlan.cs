using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class CarePlan
    {
        public CarePlan()
        {
        }

        public CarePlan(bool maintainAlimentation, bool improveAlimentation, bool maintainMovementactivity, bool improveMovementActivity, bool maintainBloodPressure, bool improveBloodPressure, bool? giveUpSmoking)
        {
            MaintainAlimentation = maintainAlimentation;
            ImproveAlimentation = improveAlimentation;
            MaintainMovementactivity = maintainMovementactivity;
            ImproveMovementActivity = improveMovementActivity;
            MaintainBloodPressure = maintainBloodPressure;
            ImproveBloodPressure = improveBloodPressure;
            GiveUpSmoking = giveUpSmoking;
        }

        /// <summary>Null while the question is not answered.</summary>
        public bool? GiveUpSmoking { get; set; }
        public bool ImproveAlimentation { get; set; }
        public bool ImproveBloodPressure { get; set; }
        public bool ImproveMovementActivity { get; set; }
        public bool MaintainAlimentation { get; set; }
        public bool MaintainBloodPressure { get; set; }
        public bool MaintainMovementactivity { get; set; }
    }
}
