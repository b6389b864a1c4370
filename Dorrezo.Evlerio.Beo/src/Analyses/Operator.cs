using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>
    /// Compares the number of found entries (Existing) with the criterion's count. Contains,
    /// NotEqual, Less and Greater are older names of the same comparisons.
    /// </summary>
    [Serializable]
    public enum Operator
    {
        [DisplayText("")]
        keiner = 0,
        [DisplayText("=")]
        ExactlyAsCount,
        [DisplayText("<")]
        Maximum,
        [DisplayText("<=")]
        MaximumEqual,
        [DisplayText(">")]
        Minimum,
        [DisplayText(">=")]
        MinimumEqual,
        [DisplayText("<>")]
        NotExisting,
        [DisplayText(">=")]
        Contains = MinimumEqual,
        NotEqual = NotExisting,
        Less = Maximum,
        Greater = Minimum
    }
}
