using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    [Serializable]
    public partial class Ops
    {
        public string Advice { get; set; }
        public int Count { get; set; }
        public object Exclusive { get; set; }
        public object Inclusive { get; set; }
        public string Key { get; set; }
        public int Level { get; set; }
        public string Name { get; set; }
        public object Official { get; set; }
        public System.Collections.Generic.List<Ops> Opes { get; set; }
        public long OpsID { get; set; }
        public bool SideLocalization { get; set; }
        public bool SubdivisionCharacteristic { get; set; }
        public object TableEntry { get; set; }
    }
}
