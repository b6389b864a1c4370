using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Kind of a patient easy form.
    /// </summary>
    [Serializable]
    public enum PatientEasyFormType
    {
        None = 0,
        Abrufschein = 1,
        EHC = 2,
        EHP = 3,
        GBA = 4,
        GeriBasisAssesment = 5,
        KollegialeZwischenuntersuchung = 6,
        Verordnung = 7,
        PatientCluster = 8,
    }
}
