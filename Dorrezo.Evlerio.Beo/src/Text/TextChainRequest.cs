using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextChainRequest
    {
        public TextChainRequest() { }
        /// <summary>A request for the text chains of the given cost center.</summary>
        public TextChainRequest(long costCenterId) { CostCenterId = costCenterId; }
        public object CostCenterId { get; set; }
        public string SearchFor { get; set; }
        public int TextChainId { get; set; }
        public object TextRegion { get; set; }
        public TextType TextType { get; set; }
        public bool WithEntries { get; set; }
    }
}
