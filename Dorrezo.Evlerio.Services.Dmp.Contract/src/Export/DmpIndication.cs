namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// The numbers differ from DmpKbvIdentifier: KHK is 2 here and 3 there. Do not cast between the
    /// two.
    /// </summary>
    public enum DmpIndication
    {
        /// <summary>
        /// DMP not found in catalog
        /// </summary>
        Unknown,

        DM2,

        KHK,

        ASTHMA,

        COPD,

        eHKS,

        BRK,

        DM1,

        OST
    }
}
