namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Type of the digital document handled by a DiMus operation manager.
    /// </summary>
    public enum DiMusType
    {
        /// <summary>Electronic prescription.</summary>
        eRP,

        /// <summary>Electronic certificate of incapacity for work.</summary>
        eAU
    }
}
