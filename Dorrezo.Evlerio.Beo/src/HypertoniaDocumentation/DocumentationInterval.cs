/*
 * Two documentation intervals: Quartal is 0 and the default, and HalfYear is 1.
 */
namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    public enum DocumentationInterval
    {
        Quartal,
        HalfYear
    }
}
