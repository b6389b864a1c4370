using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Gespeicherte Konfiguration des KV-Connect-Hintergrunddienstes
    /// </summary>
    public class KVCBackgroundServiceConfig
    {
        public long ConfigurationID { get; set; }
        public bool PeriodicPollingEnabled { get; set; }
        public int PollingIntervalInMinutes { get; set; }
        public List<KVCBackgroundServiceCredentialsCache> CredentialsCache { get; set; }
    }

    /// <summary>
    /// Ein Mandant, für den der KV-Connect-Hintergrunddienst abruft, und wie lange seine PIN gilt
    /// </summary>
    public class KVCBackgroundServiceCredentialsCache
    {
        public long RelationID { get; set; }
        public long CareProviderId { get; set; }
        public int PinLeaseTimeInMinutes { get; set; }
        public string KVConnectAddress { get; set; }
        public System.Security.SecureString PIN { get; set; }
        public System.DateTime? TimeOfOriginalPINStoring { get; set; }
    }
}
