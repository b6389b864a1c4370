using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    [Serializable]
    public partial class Ops
    {
        public Ops() { }

        /// <summary>An OPS code of the catalogue with its texts and its sub-codes.</summary>
        public Ops(long opsId, string key, string name, OpsLevel level, bool official, string advice, string inclusive, string exclusive,
            string tableEntry, bool sideLocalization, bool subdivisionCharacteristic, List<Ops> opes)
        {
            OpsID = opsId;
            Key = key;
            Name = name;
            Level = (int)level;
            Official = official;
            Advice = advice;
            Inclusive = inclusive;
            Exclusive = exclusive;
            TableEntry = tableEntry;
            SideLocalization = sideLocalization;
            SubdivisionCharacteristic = subdivisionCharacteristic;
            Opes = opes;
        }

        public string Advice { get; set; }
        public int Count { get; set; }
        public string Exclusive { get; set; }
        public string Inclusive { get; set; }
        public string Key { get; set; }
        public int Level { get; set; }
        public string Name { get; set; }
        public bool Official { get; set; }
        public System.Collections.Generic.List<Ops> Opes { get; set; }
        public long OpsID { get; set; }
        public bool SideLocalization { get; set; }
        public bool SubdivisionCharacteristic { get; set; }
        public string TableEntry { get; set; }
    }
}
