using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextChain
    {
        /// <summary>
        /// Adds an entry to the chain. An entry without a chain gets one of this chain's id, not the
        /// chain itself: the chain's entries would refer back to it, which the web services' XML
        /// cannot write (100's editors give their entries a clone for that reason).
        /// </summary>
        public void AddChainEntry(TextChainEntry entry)
        {
            if (entry == null)
                return;
            if (TextChainEntries == null)
                TextChainEntries = new List<TextChainEntry>();
            TextChainEntries.Add(entry);
            if (entry.TextChain == null)
                entry.TextChain = new TextChain { TextChainId = TextChainId };
        }
        /// <summary>A deep copy of the chain with its entries.</summary>
        public TextChain Clone() { return Dorrezo.Evlerio.Beo.Common.ContainerTools.CloneObjectBin<TextChain>(this); }
        public long CostCenterId { get; set; }
        public string CostCenterName { get; set; }
        public System.DateTime Created { get; set; }
        public bool Deleted { get; set; }
        public string Description { get; set; }
        public string Short { get; set; }
        /// <summary>The chain's entries in their order (by order number, then as listed).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public SortedList<string, TextChainEntry> SortedTextChainEntries
        {
            get
            {
                SortedList<string, TextChainEntry> sorted = new SortedList<string, TextChainEntry>(StringComparer.Ordinal);
                if (TextChainEntries != null)
                    for (int i = 0; i < TextChainEntries.Count; i++)
                        sorted.Add(TextChainEntries[i].OrderNumber.ToString("D10") + i.ToString("D6"), TextChainEntries[i]);
                return sorted;
            }
        }
        public Dorrezo.Evlerio.Beo.Text.TextCategory TextCategory { get; set; }
        public System.Collections.Generic.List<TextChainEntry> TextChainEntries { get; set; }
        public long TextChainId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextRegion TextRegion { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public System.DateTime? Updated { get; set; }
    }
}
