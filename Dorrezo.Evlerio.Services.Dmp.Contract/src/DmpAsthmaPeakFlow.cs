using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The peak-flow value of an asthma documentation, and whether it was measured.
    /// </summary>
    public class DmpAsthmaPeakFlow
    {
        public decimal? Value { get; set; }

        public bool? Accomplished { get; set; }
    }
}
