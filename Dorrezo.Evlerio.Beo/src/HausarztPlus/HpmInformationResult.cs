using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// Answer of the HPM REST call "hpminformation": version and whether it is a test system or
    /// a test version.
    /// </summary>
    public class HpmInformationResult : Classes.Rest.AbstractResult
    {
        public bool IstTestsystem { get; set; }
        public bool IstTestversion { get; set; }
        public string Version { get; set; }
    }
}
