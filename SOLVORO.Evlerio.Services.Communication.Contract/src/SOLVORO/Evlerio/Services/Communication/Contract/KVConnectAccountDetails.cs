using System;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Angaben des KV-Connect-Servers zu einem Konto
    /// </summary>
    public class KVConnectAccountDetails
    {
        public string EMailAddress { get; set; }
        public bool PasswordChangeNeeded { get; set; }
        public DateTime PasswordLastChange { get; set; }
    }
}
