using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Treatment of the diabetic foot: answered yes/no, or initiated.
    /// </summary>
    public class DmpFootTreatment
    {
        public bool? YesNo { get; set; }

        public bool? Initiated { get; set; }
    }
}
