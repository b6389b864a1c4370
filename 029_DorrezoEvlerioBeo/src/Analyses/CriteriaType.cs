using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>
    /// Kind of a combined-search criterion that is no entry type. Undefined, None and Empty all
    /// mean "no criterion"; the name is written as the XML element name of the criterion.
    /// </summary>
    [Serializable]
    public enum CriteriaType
    {
        [DisplayText("(keine)")]
        Undefined = 0,
        None = Undefined,
        Empty = Undefined,
        [DisplayText("Kassen-IK")]
        InsuranceIK,
        [DisplayText("PLZ")]
        Zip
    }
}
