namespace Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus
{
    /// <summary>
    ///     Configurations
    /// </summary>
    public enum HPMConfigurationName
    {
        /// <summary>
        ///     HPMClientTX
        /// </summary>
        HPMClientTX,

        /// <summary>
        ///     HPMClientTXSoap11
        /// </summary>
        HPMClientTXSoap11,

        /// <summary>
        ///     HPMClientAX
        /// </summary>
        HPMClientAX,

        /// <summary>
        ///     HPMBinding
        /// </summary>
        HPMBinding,

        // Endpoint configurations of the HPM module that the HausarztPlus services read their
        // SOAP client and REST addresses from.
        HAEV,
        HPM,
        HPMTest,
        HPMRestUri,
        HPMHAEVG3HttpAddress,
        ServiceBinding,
        Contracts,
        ClientCertificateRestUri,
        PTV,
        Verordnungen,
        VZDDialog4M,
        WELDELOR_Zulassung,
        medication
    }
}
