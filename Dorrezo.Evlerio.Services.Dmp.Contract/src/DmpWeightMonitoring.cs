using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Weight monitoring advised, or not necessary.
    /// </summary>
    public class DmpWeightMonitoring
    {
        public bool? NotNecessary { get; set; }

        public bool? Advised { get; set; }
    }
}
