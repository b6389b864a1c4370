namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Schlüsselcontainer (Zertifikat) eines KV-Connect-Kontos
    /// </summary>
    public class KVConnectCertificateContainer
    {
        public long? CertificateId { get; set; }
    }
}
