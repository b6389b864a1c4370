using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORCertificate
    {
        public void AddMsg(string p0) { throw new NotImplementedException(); }
        public byte[] Certificate { get; set; }
        public System.DateTime Created { get; set; }
        public System.DateTime Deleted { get; set; }
        public string ErrorMessage { get; set; }
        public bool HasErrors { get; set; }
        public long ID { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORCertificateInfo Info { get; set; }
        public bool Ok { get; set; }
        public long PartyId { get; set; }
        public System.DateTime? Updated { get; set; }
    }
}
