namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>
    /// Messages of the TI connector service.
    /// </summary>
    internal static class SR
    {
        /// <summary>Message when the connector returns no image of the legacy insurance card.</summary>
        internal static string NoVKFound
        {
            get { return "Es konnten keine Daten der Krankenversichertenkarte (KVK) gelesen werden."; }
        }
    }
}
