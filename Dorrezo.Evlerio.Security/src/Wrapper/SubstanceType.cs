using System;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Role of a substance in a composition (CompositionEntry.SubstanceType, read from the
    /// catalogue's one-letter code).
    /// </summary>
    [Serializable]
    public enum SubstanceType
    {
        None,
        Agent,
        BE,
        Color,
        Equivalence,
        Excipient,
        Additive,
        Preservative,
        Similar,
        ExtractingAgent
    }
}
