using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// The coding-rule findings of one patient: per Schein the messages of the rules it breaks.
    /// </summary>
    [Serializable]
    public partial class CodingRuleData
    {
        public string FirstName { get; set; }
        public string Name { get; set; }
        public object PatientNumber { get; set; }
        public List<ScheinCodingRules> ScheinCodingRules { get; set; } = new List<ScheinCodingRules>();
    }

    /// <summary>
    /// The coding-rule messages of one Schein (each message: index 0 of its additional infos is
    /// the rule text, index 1 the suggested correction).
    /// </summary>
    [Serializable]
    public class ScheinCodingRules
    {
        public long ScheinId { get; set; }
        public Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType ScheinType { get; set; }
        public List<Dorrezo.Common.DataContainer.ErrorMessage> Messages { get; set; } = new List<Dorrezo.Common.DataContainer.ErrorMessage>();
    }
}
