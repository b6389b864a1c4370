using System;

namespace Dorrezo.Evlerio.Beo.Diagnoses.KRW
{
    /// <summary>
    /// One step the KBV coding rules ask for on a diagnosis: ADD (or empty), REPLACE or DELETE the
    /// ICD code FK6001 with the sureness DS, as a permanent diagnosis where AsDD is set; Id names
    /// the diagnosis the step applies to ("NORULEFOUND" marks a diagnosis no rule touched).
    /// </summary>
    [Serializable]
    public class KRWDoAction
    {
        public KRWDoAction()
        {
        }

        public KRWDoAction(string fk6001, DiagnosticSureness ds, string action, long id, bool asDD)
        {
            FK6001 = fk6001;
            DS = ds;
            Action = action;
            Id = id;
            AsDD = asDD;
        }

        public string FK6001 { get; set; }

        public DiagnosticSureness DS { get; set; }

        public string Action { get; set; }

        public long Id { get; set; }

        public bool AsDD { get; set; }
    }
}
