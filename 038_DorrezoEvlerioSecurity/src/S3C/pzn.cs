using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class pzn
    {
        public object autidem { get; set; }
        public bool autidemSpecified { get; set; }
        public string color { get; set; }
        public string prioritaet { get; set; }
        public object V { get; set; }
        public string vertragspreis { get; set; }
    }
}
