using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORCertificateInfo : Dorrezo.Evlerio.Beo.Common.OBVINORError
    {
        public string BSNR { get; set; }
        public string Creator { get; set; }
        public System.DateTime? From { get; set; }
        public bool IsCareproviderCertificate { get; set; }
        public string LANR { get; set; }
        public string Owner { get; set; }
        public string SerialNo { get; set; }
        public string Signator { get; set; }
        public System.DateTime? SignaturDate { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateState State { get; set; }
        public System.DateTime? Until { get; set; }
        public string CertInfo { get; set; }
    }
}
