using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class OBVINORDocumentData
    {
        public System.DateTime Created { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.ITVEeDataTypes DataType { get; set; }
        public bool Deleted { get; set; }
        public long DetailId { get; set; }
        public long DocumentID { get; set; }
        public long EntryId { get; set; }
        public System.DateTime GetDate { get; set; }
        public string GetText { get; set; }
        public string GetTextEncoded { get; set; }
        public long ID { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORMedicationPackage Medication { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry RecordEntry { get; set; }
        public string Text { get; set; }
        public System.DateTime Updated { get; set; }
    }
}
