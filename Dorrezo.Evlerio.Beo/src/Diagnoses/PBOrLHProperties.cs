using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class PBOrLHProperties
    {
        public System.Collections.Generic.List<string> IndikationsschluesselHE { get; set; }
        public System.Collections.Generic.List<string> IndikationsschluesselHP { get; set; }
        public System.Collections.Generic.List<string> IndikationsschluesselHS { get; set; }
        public bool IsLHM { get; set; }
        public bool IsPB { get; set; }
        public string Notes { get; set; }
    }
}
