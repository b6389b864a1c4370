using System.Security;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Zugangsdaten eines KV-Connect-Kontos und das Ergebnis der letzten Verbindungsprüfung
    /// </summary>
    public class KVConnectCredentials
    {
        public KVConnectCredentials()
        {
        }

        public KVConnectCredentials(string userName, SecureString password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; set; }
        public SecureString Password { get; set; }
        public bool AccountWasActivated { get; set; }
        public ConnectivityStatus ConnectivityOnSend { get; set; }
        public ConnectivityStatus ConnectivityOnReceive { get; set; }
        public string ResultDetails { get; set; }
    }
}
