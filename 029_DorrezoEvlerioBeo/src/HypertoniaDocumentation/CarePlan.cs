using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class CarePlan
    {
        public bool GiveUpSmoking { get; set; }
        public bool ImproveAlimentation { get; set; }
        public bool ImproveBloodPressure { get; set; }
        public bool ImproveMovementActivity { get; set; }
        public bool MaintainAlimentation { get; set; }
        public bool MaintainBloodPressure { get; set; }
        public bool MaintainMovementactivity { get; set; }
    }
}
