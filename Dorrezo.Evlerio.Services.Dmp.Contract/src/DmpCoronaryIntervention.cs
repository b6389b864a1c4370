using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The coronary interventions since the last documentation.
    /// </summary>
    public class DmpCoronaryIntervention
    {
        public bool? CoronaryAngiography { get; set; }

        public bool? CoronaryTherapeuticIntervention { get; set; }

        public bool? None { get; set; }

        public bool? PCI { get; set; }

        public bool? Bypass { get; set; }
    }
}
