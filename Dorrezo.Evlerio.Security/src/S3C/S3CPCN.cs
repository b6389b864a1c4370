using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable]
    public partial class S3CPCN : S3CBaseInformation
    {
        public S3CPCN()
        {
        }

        /// <summary>
        /// Only ID, Date and PCN are set here, as for an S3CATC.
        /// </summary>
        public S3CPCN(string id, System.DateTime date, string pcn)
        {
            this.ID = id;
            this.Date = date;
            this.PCN = pcn;
        }

        public bool AutIdem { get; set; }
        public object Color { get; set; }
        public double ConvertedPrice { get; set; }
        public bool MeToo { get; set; }
        public string PCN { get; set; }
        public string Price { get; set; }
        public int Priority { get; set; }
        public bool Rebated { get; set; }
        public string RebatesCategory { get; set; }
    }
}
