namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Which hints a <see cref="DiagnosisHintsDialog"/> shows: the catalogue's coding hints (the
    /// node texts) or the SDVA hints.
    /// </summary>
    public enum HintsDialog
    {
        CodingHints = 0,
        SDVA
    }
}
