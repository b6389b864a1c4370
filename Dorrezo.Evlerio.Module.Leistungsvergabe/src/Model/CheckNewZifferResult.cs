namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Outcome of checking a new own Ziffer; undefined is the zero default. The two
    /// ExistsForOtherFachgruppe values tell whether the user agreed to take over a ziffer that
    /// already exists for another Fachgruppe (OK) or declined (Break).
    /// </summary>
    internal enum CheckNewZifferResult
    {
        undefined = 0,
        OK = 1,
        ExistsForOtherFachgruppeOK = 2,
        ExistsForOtherFachgruppeBreak = 3,
        FormatError = 4,
        AlreadyExists = 5
    }
}
