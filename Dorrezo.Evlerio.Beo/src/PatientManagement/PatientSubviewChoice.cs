using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// The part of the patient document to show when a patient is opened; None leaves the document
    /// on the part it shows.
    /// </summary>
    [Serializable]
    public enum PatientSubviewChoice
    {
        None = 0,
        Default,
        Unknown,
        Initial,
        General,
        GeneralData,
        MasterData,
        Patient,
        PatientenUndBasisdaten,
        Insurance,
        Diagnosis,
        DiagnosenUndHinweise,
        ParticipationSubview,
        Recall,
        Anamnesis_OBVINOR,
        Anamnesis_WELDELOR
    }
}
