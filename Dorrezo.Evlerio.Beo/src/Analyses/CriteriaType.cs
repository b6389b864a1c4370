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
        // The runtime names 0 by any of its three names, so each carries the text.
        [DisplayText("(keine)")]
        None = Undefined,
        [DisplayText("(keine)")]
        Empty = Undefined,
        [DisplayText("Kassen-IK")]
        InsuranceIK,
        [DisplayText("PLZ")]
        Zip
    }
}
