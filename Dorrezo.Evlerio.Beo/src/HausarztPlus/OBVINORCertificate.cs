using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORCertificate : Dorrezo.Evlerio.Beo.Common.OBVINORError
    {
        /// <summary>103's reader fills Info of a new certificate.</summary>
        public OBVINORCertificate()
        {
            Info = new OBVINORCertificateInfo();
        }

        public byte[] Certificate { get; set; }
        public System.DateTime Created { get; set; }
        public System.DateTime? Deleted { get; set; }
        public long ID { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo Info { get; set; }
        public bool Ok { get; set; }
        public long PartyId { get; set; }
        public System.DateTime? Updated { get; set; }
    }
}
