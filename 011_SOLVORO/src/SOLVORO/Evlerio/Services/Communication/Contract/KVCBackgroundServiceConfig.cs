namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Gespeicherte Konfiguration des KV-Connect-Hintergrunddienstes
    /// </summary>
    public class KVCBackgroundServiceConfig
    {
        public long ConfigurationID { get; set; }
    }
}
