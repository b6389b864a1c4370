using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    [Serializable]
    public partial class TIAssignment
    {
        /// <summary>
        /// Throws an InvalidOperationException naming what the assignment lacks: the workstation of
        /// a workstation assignment, the cost center of a cost center assignment and, where
        /// checkContext, a context with its four values (ConnectorContext.AssertMinimalSettings).
        /// Other fields may stay empty: an empty one fits any (TIAssignmentUtil).
        /// </summary>
        public void AssertMinimumInitialisation(bool checkContext)
        {
            List<string> missing = new List<string>();
            if (Subject == TIAssignmentSubject.Workstation && string.IsNullOrWhiteSpace(WorkstationName))
                missing.Add("Arbeitsplatz");
            if (Subject == TIAssignmentSubject.CostCenter && CostCenterID <= 0)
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

        /// <summary>
        /// The assignment as the assignments page lists it, e.g.
        /// "Behandler; HBA:80276...; Arbeitsplatz:PC1; Kontext:Praxis".
        /// </summary>
        public override string ToString()
        {
            string[] subjects = { "Allgemein/Benutzer", "Arbeitsplatz", "Behandler", "Mandant (BS/NBS)" };
            int s = (int)Subject;
            List<string> parts = new List<string> { s >= 0 && s < subjects.Length ? subjects[s] : Subject.ToString() };
            if (!string.IsNullOrWhiteSpace(CardICCSN_HBA)) parts.Add("HBA:" + CardICCSN_HBA);
            if (!string.IsNullOrWhiteSpace(CardICCSN_SMCB)) parts.Add("SMC-B:" + CardICCSN_SMCB);
            if (!string.IsNullOrWhiteSpace(WorkstationName)) parts.Add("Arbeitsplatz:" + WorkstationName);
            if (Context != null) parts.Add("Kontext:" + Context.ContextName);
            return string.Join("; ", parts);
        }
    }

    /// <summary>
    /// What a TI assignment is made for, in the order the assignments page lists them: in
    /// general (the user), a workstation, a care provider, a cost center.
    /// </summary>
    public enum TIAssignmentSubject
    {
        General = 0,
        Workstation = 1,
        CareProvider = 2,
        CostCenter = 3
    }
}
