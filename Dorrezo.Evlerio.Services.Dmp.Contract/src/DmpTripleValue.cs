using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// A yes/no answer with a third choice "other".
    /// </summary>
    public class DmpTripleValue
    {
        public bool? YesNo { get; set; }

        public bool? Other { get; set; }
    }
}
