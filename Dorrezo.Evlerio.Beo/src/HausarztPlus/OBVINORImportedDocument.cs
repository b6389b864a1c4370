using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORImportedDocument
    {
        public long CareProviderId { get; set; }
        public byte[] CDAXMLData { get; set; }
        public long CostCenterId { get; set; }
        public System.DateTime Created { get; set; }
        public byte[] DataPDF { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORDataType DataType { get; set; }
        public System.DateTime? Deleted { get; set; }
        public string DocumentAccessToken { get; set; }
        public string DocumentIdentificator { get; set; }
        public long ID { get; set; }
        public string MemberShipId { get; set; }
        public string SenderBSNR { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORImportedDocumentState State { get; set; }
        public System.DateTime? Updated { get; set; }
    }
}
