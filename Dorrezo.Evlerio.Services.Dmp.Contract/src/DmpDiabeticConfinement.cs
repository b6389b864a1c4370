using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// In-patient treatment for diabetes: answered yes/no, or initiated.
    /// </summary>
    public class DmpDiabeticConfinement
    {
        public bool? YesNo { get; set; }

        public bool? Initiated { get; set; }
    }
}
