using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextCategoryRequest
    {
        public TextCategoryRequest()
        {
        }

        public TextCategoryRequest(long costCenterId)
        {
            CostCenterId = costCenterId;
        }

        public long CostCenterId { get; set; }
        public string SearchFor { get; set; }
        public int TextCategoryId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public bool WithData { get; set; }
    }
}
