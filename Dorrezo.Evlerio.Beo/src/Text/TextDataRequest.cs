using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextDataRequest
    {
        public TextDataRequest()
        {
        }

        public TextDataRequest(long costCenterId)
        {
            CostCenterId = costCenterId;
        }

        public long CostCenterId { get; set; }
        public bool Exact { get; set; }
        public string SearchFor { get; set; }
        public long? TextCategoryId { get; set; }
        public long? TextDataId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextRegion TextRegion { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public bool WithData { get; set; }
    }
}
