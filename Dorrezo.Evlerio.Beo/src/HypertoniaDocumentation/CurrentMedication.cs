using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    [Serializable]
    public partial class CurrentMedication
    {
        public CurrentMedication()
        {
        }

        public CurrentMedication(bool oad, bool antiHypertensiveMed, bool statine, bool thromboyzytenAggHemmer, bool none, int? miscCost)
        {
            Oad = oad;
            AntiHypertensiveMed = antiHypertensiveMed;
            Statine = statine;
            ThromboyzytenAggHemmer = thromboyzytenAggHemmer;
            None = none;
            MiscCost = miscCost;
        }

        public bool AntiHypertensiveMed { get; set; }
        public int? MiscCost { get; set; }
        public bool None { get; set; }
        public bool Oad { get; set; }
        public bool Statine { get; set; }
        public bool ThromboyzytenAggHemmer { get; set; }
    }
}
