namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    /// <summary>
    /// Outcome of checking a new own Ziffer; undefined is the zero default.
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
