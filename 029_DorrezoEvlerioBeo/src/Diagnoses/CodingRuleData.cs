using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    [Serializable]
    public partial class CodingRuleData
    {
        public object FirstName { get; set; }
        public object Name { get; set; }
        public object PatientNumber { get; set; }
        public System.Collections.Generic.List<object> ScheinCodingRules { get; set; }
    }
}
