namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Comparator of a FHIR quantity (&lt;, &lt;=, &gt;=, &gt;).
    /// </summary>
    public enum QuantityComparator
    {
        Undefined,
        LessThan,
        LessOrEqualTo,
        GreaterOrEqualTo,
        GreaterThan
    }
}
