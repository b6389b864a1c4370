using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextChain
    {
        /// <summary>Adds an entry to the chain and makes the chain its own.</summary>
        public void AddChainEntry(TextChainEntry entry)
        {
            if (entry == null)
                return;
            if (TextChainEntries == null)
                TextChainEntries = new List<TextChainEntry>();
            TextChainEntries.Add(entry);
            entry.TextChain = this;
        }
        /// <summary>A deep copy of the chain with its entries.</summary>
        public TextChain Clone() { return Dorrezo.Evlerio.Beo.Common.ContainerTools.CloneObjectBin<TextChain>(this); }
        public long CostCenterId { get; set; }
        public string CostCenterName { get; set; }
        public System.DateTime Created { get; set; }
        public bool Deleted { get; set; }
        public string Description { get; set; }
        public string Short { get; set; }
        public object SortedTextChainEntries { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextCategory TextCategory { get; set; }
        public System.Collections.Generic.List<TextChainEntry> TextChainEntries { get; set; }
        public long TextChainId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextRegion TextRegion { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public System.DateTime? Updated { get; set; }
    }
}
