using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextChain
    {
        public void AddChainEntry(object p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Text.TextChain Clone() { throw new NotImplementedException(); }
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
