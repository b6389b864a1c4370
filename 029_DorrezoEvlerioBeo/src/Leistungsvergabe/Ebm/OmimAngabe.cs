using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm
{
    [Serializable]
    public partial class OmimAngabe
    {
        public string Erkrankungsart { get; set; }
        public string GenName { get; set; }
        public bool IsEmpty { get; set; }
        public bool IsGCodeErsatzwert { get; set; }
        public bool IsPCodeErsatzwert { get; set; }
        public string OmimGCode { get; set; }
        public string OmimPCode { get; set; }
    }
}
