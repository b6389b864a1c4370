using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects
{
    /// <summary>
    /// The forms of a patient's record, as the form search lists them.
    /// </summary>
    [Serializable]
    public class PatientFormulars
    {
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry> Data { get; set; } = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry>();
    }
}
