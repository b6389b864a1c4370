namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// KV-Connect-Konto eines Eintragungslogins, wie es in der Datenbank steht
    /// </summary>
    public class KVConnectAccountInfo : CommonAccountInfo
    {
        public bool AccountWasActivated { get; set; }
    }
}
