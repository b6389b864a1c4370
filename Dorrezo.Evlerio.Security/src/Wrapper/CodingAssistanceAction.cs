using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// What a coding assistance offers once it applies: a hint to show and diagnoses to choose
    /// from. Both start empty, the contract reader fills them in place.
    /// </summary>
    [Serializable]
    public partial class CodingAssistanceAction
    {
        public CodingAssistanceAction()
        {
            Hint = new CodingAssistanceHint();
            DiagnosesSelector = new CodingAssistanceDiagnosesSelector();
        }

        public CodingAssistanceDiagnosesSelector DiagnosesSelector { get; set; }
        public CodingAssistanceHint Hint { get; set; }
    }

    /// <summary>
    /// The hint text of a coding assistance action.
    /// </summary>
    [Serializable]
    public class CodingAssistanceHint
    {
        public string Id { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The diagnoses a coding assistance action offers, and how they are chosen.
    /// </summary>
    [Serializable]
    public class CodingAssistanceDiagnosesSelector
    {
        public CodingAssistanceDiagnosesSelector()
        {
            Diagnoses = new List<CodingAssistanceDiagnosis>();
        }

        public string SelectionType { get; set; }
        public List<CodingAssistanceDiagnosis> Diagnoses { get; set; }

        public bool HasDiagnoses
        {
            get { return Diagnoses != null && Diagnoses.Count > 0; }
        }
    }
}
