namespace Dorrezo.Common.FHIR.DiMus_Common
{
    /// <summary>
    /// Qualifier of a name prefix.
    /// </summary>
    public enum PrefixQualifier
    {
        Undefined,
        Unknown,
        Professional
    }

    /// <summary>
    /// Kind of the insured person's id.
    /// </summary>
    public enum VersichertenIdType
    {
        Undefined,
        GKV,
        GKV_ZALVINIA,
        PKV,
        kvk,
        KVK,
        Muster6
    }

    /// <summary>
    /// Speciality of a practitioner.
    /// </summary>
    public enum Practitioner_Speciality
    {
        Undefined
    }
}
