using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// The referrals of a diabetes documentation.
    /// </summary>
    public class DmpDiabeticReferal
    {
        public bool? None { get; set; }

        public bool? FootSyndrome { get; set; }

        public bool? Specialist { get; set; }

        public bool? Other { get; set; }
    }
}
