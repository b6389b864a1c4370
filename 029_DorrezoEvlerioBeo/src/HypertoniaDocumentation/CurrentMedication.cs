using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class CurrentMedication
    {
        public bool AntiHypertensiveMed { get; set; }
        public int MiscCost { get; set; }
        public object None { get; set; }
        public bool Oad { get; set; }
        public bool Statine { get; set; }
        public bool ThromboyzytenAggHemmer { get; set; }
    }
}
