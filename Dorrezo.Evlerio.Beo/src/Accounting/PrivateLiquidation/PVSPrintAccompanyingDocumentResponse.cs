using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation
{
    [Serializable]
    public partial class PVSPrintAccompanyingDocumentResponse
    {
        public System.Collections.Generic.List<PVSPrintAccDocRow> Data { get; set; } = new System.Collections.Generic.List<PVSPrintAccDocRow>();
        public string FileName { get; set; }
        public System.DateTime MaxLeistungDate { get; set; }
        public string MemberShipNo { get; set; }
        public string VolumneName { get; set; }
    }
}
