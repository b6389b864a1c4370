using System;
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Schlüsselcontainer (Zertifikat) eines KV-Connect-Kontos
    /// </summary>
    public class KVConnectCertificateContainer
    {
        public long? CertificateId { get; set; }
        public long CareProviderId { get; set; }
        public byte[] CertificatePKCS12 { get; set; }
        public string LegacyRsaKeys { get; set; }
        public string CsrIdUri { get; set; }
        public CSRStatus CsrState { get; set; }
        public DateTime? ValidUntil { get; set; }
    }
}
