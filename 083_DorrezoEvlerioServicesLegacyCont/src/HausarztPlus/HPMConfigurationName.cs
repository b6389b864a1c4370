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
        HPMBinding
    }
}
