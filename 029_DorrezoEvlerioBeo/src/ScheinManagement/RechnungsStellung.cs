using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    [Serializable]
    public partial class RechnungsStellung
    {
        public static Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung Abdruck_und_DTA { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung Arzt { get; set; }
        public static object Credit { get; set; }
        public static object Invoice { get; set; }
        public static Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung Patient { get; set; }
        public static object PVS { get; set; }
        public Dorrezo.Evlerio.Beo.ScheinManagement.RechnungsStellung Rechnung { get; set; }
    }
}
