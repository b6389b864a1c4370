namespace Dorrezo.Common.FHIR.eAU
{
    /// <summary>
    /// Cause of an incapacity for work.
    /// </summary>
    public enum eAUUrsacheType
    {
        NichtSetzen,
        Unfall,
        Arbeitsunfall,
        Versorgungsleiden,
        Unfallfolgen
    }
}
