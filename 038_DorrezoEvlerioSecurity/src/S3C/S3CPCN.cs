using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CPCN
    {
        public bool AutIdem { get; set; }
        public object Color { get; set; }
        public double ConvertedPrice { get; set; }
        public System.DateTime Date { get; set; }
        public bool MeToo { get; set; }
        public string PCN { get; set; }
        public string Price { get; set; }
        public int Priority { get; set; }
        public bool Rebated { get; set; }
        public string RebatesCategory { get; set; }
    }
}
