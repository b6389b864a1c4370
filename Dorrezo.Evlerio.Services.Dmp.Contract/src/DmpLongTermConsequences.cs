using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The diabetic late complications documented.
    /// </summary>
    public class DmpLongTermConsequences
    {
        public bool? DiabeticNephropathy { get; set; }

        public bool? DiabeticNeuropathy { get; set; }

        public bool? DiabeticRetinopathy { get; set; }
    }
}
