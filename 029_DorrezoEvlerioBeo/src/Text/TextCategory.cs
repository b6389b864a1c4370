using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextCategory
    {
        public void AddTextChain(Dorrezo.Evlerio.Beo.Text.TextChain p0) { throw new NotImplementedException(); }
        public void AddTextData(Dorrezo.Evlerio.Beo.Text.TextData p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Text.TextCategory Clone() { throw new NotImplementedException(); }
        public long CostCenterId { get; set; }
        public string CostCenterName { get; set; }
        public System.DateTime Created { get; set; }
        public bool Deleted { get; set; }
        public string Description { get; set; }
        public object SortedTextChainEntries { get; set; }
        public object SortedTextDataEntries { get; set; }
        public long TextCategoryId { get; set; }
        public System.Collections.Generic.List<TextChain> TextChainEntries { get; set; }
        public object TextDataEntries { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public System.DateTime? Updated { get; set; }
        public bool Used { get; set; }
    }
}
