using System;

namespace Dorrezo.Evlerio.Beo.Text
{
    /// <summary>An entry of a text chain: a text block (or additional text) at its place in the chain.</summary>
    [Serializable]
    public class TextChainEntry
    {
        public long TextChainEntryId { get; set; }
        public TextChain TextChain { get; set; }
        public TextChainEntryType TextChainEntryType { get; set; }
        public TextData TextData { get; set; }
        public string AdditionalText { get; set; }
        public int OrderNumber { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Updated { get; set; }
        public bool Deleted { get; set; }
    }

    /// <summary>Which text chain entries of a cost center to read (by id, chain or search text).</summary>
    [Serializable]
    public class TextChainEntryRequest
    {
        public long CostCenterId { get; set; }
        public long? Id { get; set; }
        public long? TextChainId { get; set; }
        public string SearchFor { get; set; }
    }
}
