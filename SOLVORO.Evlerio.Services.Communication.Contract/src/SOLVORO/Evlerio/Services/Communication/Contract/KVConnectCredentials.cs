using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml.Serialization;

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
        [XmlIgnore]
        public SecureString Password { get; set; }
        public bool AccountWasActivated { get; set; }

        /// <summary>
        /// Whether both the user name and the password are given.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool AreCredentialsFilled
        {
            get { return !string.IsNullOrEmpty(UserName) && Password != null && Password.Length > 0; }
        }
        public ConnectivityStatus ConnectivityOnSend { get; set; }
        public ConnectivityStatus ConnectivityOnReceive { get; set; }
        public string ResultDetails { get; set; }

        /// <summary>
        /// The password while the credentials cross the web service: a SecureString is not
        /// serialized, so the sender copies it here and the receiver takes it back.
        /// </summary>
        public string TransportPassword { get; set; }

        /// <summary>
        /// Copies the password into TransportPassword before the credentials are sent.
        /// </summary>
        public void PrepareForTransport()
        {
            if (Password == null)
            {
                TransportPassword = null;
                return;
            }
            IntPtr bstr = Marshal.SecureStringToBSTR(Password);
            try
            {
                TransportPassword = Marshal.PtrToStringBSTR(bstr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(bstr);
            }
        }

        /// <summary>
        /// Restores the password from TransportPassword after the credentials arrived and clears it.
        /// </summary>
        public void FinishTransport()
        {
            if (TransportPassword == null)
            {
                return;
            }
            SecureString password = new SecureString();
            foreach (char c in TransportPassword)
            {
                password.AppendChar(c);
            }
            password.MakeReadOnly();
            Password = password;
            TransportPassword = null;
        }
    }
}
