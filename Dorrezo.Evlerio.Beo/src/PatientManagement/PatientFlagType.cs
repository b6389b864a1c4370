using System;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Kind of a patient marker (Merker), stored as its number.
    /// </summary>
    [Serializable]
    public enum PatientFlagType
    {
        [DisplayText("Merker")]
        Merker = 0,
        [DisplayText("Wiedervorlage")]
        Wiedervorlage = 1,
        // No kind chosen yet (the marker dialog's start value).
        [DisplayText("")]
        undefined = -1
    }
}
