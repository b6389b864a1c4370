using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    [Serializable]
    public partial class PharmaceuticalAgent
    {
        public string Amount { get; set; }
        public string Base { get; set; }
        public bool IsEqualAgent { get; set; }
        public bool IsExcipient { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public string Unit { get; set; }
    }
}
