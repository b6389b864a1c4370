using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.BDT
{
    [Serializable]
    public partial class BDTImportLogEntry
    {
        public bool Erledigt { get; set; }
        public string FehlerMessage { get; set; }
        public Dorrezo.Evlerio.Beo.BDT.ImportFehlerKategorie Kategorie { get; set; }
        public long LogID { get; set; }
        public long P4MQuellID { get; set; }
        public string PatientString { get; set; }
        public object Quartal { get; set; }
        public Dorrezo.Evlerio.Beo.BDT.ImportFehlerQuelle Quelle { get; set; }
    }
}
