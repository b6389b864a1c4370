using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    [Serializable]
    public partial class TIAssignment
    {
        /// <summary>
        /// Throws an InvalidOperationException naming what the assignment lacks: the workstation,
        /// the cost center and, where checkContext, a context with its four values
        /// (ConnectorContext.AssertMinimalSettings).
        /// </summary>
        public void AssertMinimumInitialisation(bool checkContext)
        {
            List<string> missing = new List<string>();
            if (string.IsNullOrWhiteSpace(WorkstationName))
                missing.Add("Arbeitsplatz");
            if (CostCenterID <= 0)
                missing.Add("Betriebsstätte");
            if (checkContext && (Context == null || !Context.AssertMinimalSettings()))
                missing.Add("Kontext (Name, Mandant, Clientsystem, Arbeitsplatz)");
            if (missing.Count > 0)
                throw new InvalidOperationException(string.Join(", ", missing));
        }
        public string CardICCSN_HBA { get; set; }
        public string CardICCSN_SMCB { get; set; }
        public long CareProviderID { get; set; }
        public Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorContext Context { get; set; }
        public long CostCenterID { get; set; }
        public TIAssignmentSubject Subject { get; set; }
        public long TIAssignmentID { get; set; }
        public long UserID { get; set; }
        public string WorkstationName { get; set; }
    }
}
