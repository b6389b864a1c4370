using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class HpmInformation
    {
        public object IsTestSystem { get; set; }
        public bool IsTestVersion { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.HpmTransmissionPath TransmissionPath { get; set; }
        public string Version { get; set; }
    }
}
