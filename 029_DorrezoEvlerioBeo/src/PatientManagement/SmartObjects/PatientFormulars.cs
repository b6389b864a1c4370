using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects
{
    /// <summary>
    /// The forms of a patient's record, as the form search lists them.
    /// </summary>
    [Serializable]
    public class PatientFormulars
    {
        public System.Data.DataTable Data { get; set; }
    }
}
