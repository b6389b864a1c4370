using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The estimated glomerular filtration rate (per body surface, KOF) or "not determined".
    /// </summary>
    public class DmpEGFR
    {
        public decimal? KOF { get; set; }

        public bool? NichtBestimmt { get; set; }
    }
}
