namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// KV-Connect-Konto eines Eintragungslogins, wie es in der Datenbank steht
    /// </summary>
    public class KVConnectAccountInfo
    {
        public long AccountId { get; set; }
        public long CareProviderId { get; set; }
        public string AccountFriendlyName { get; set; }
        public bool AccountWasActivated { get; set; }
    }
}
