namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Util class to build a profile in FHIR
    /// </summary>
    internal class FHIRProfileVersionUtil
    {
    }
}
