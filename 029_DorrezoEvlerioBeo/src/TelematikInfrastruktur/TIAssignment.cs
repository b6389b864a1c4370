using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    [Serializable]
    public partial class TIAssignment
    {
        public void AssertMinimumInitialisation(bool p0) { throw new NotImplementedException(); }
        public string CardICCSN_HBA { get; set; }
        public string CardICCSN_SMCB { get; set; }
        public long CareProviderID { get; set; }
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext Context { get; set; }
        public long CostCenterID { get; set; }
        public object Subject { get; set; }
        public object TIAssignmentID { get; set; }
        public long UserID { get; set; }
        public string WorkstationName { get; set; }
    }
}
