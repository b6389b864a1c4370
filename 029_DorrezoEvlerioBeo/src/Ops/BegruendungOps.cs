using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Ops
{
    [Serializable]
    public partial class BegruendungOps
    {
        public void AddExpectedLocalization(char p0) { throw new NotImplementedException(); }
        public System.Collections.Generic.IEnumerable<Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization> ExpectedLocalizations { get; set; }
        public object GetSideLocationAsChar(int p0) { throw new NotImplementedException(); }
        public string Key { get; set; }
    }
}
