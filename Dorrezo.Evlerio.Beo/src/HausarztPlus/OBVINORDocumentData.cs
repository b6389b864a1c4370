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
        // The entry's date, text and XML-escaped text as the views and the CDA builder read them: a
        // section's own text (Text) or, for a row taken over from the record, the record entry's.
        public System.DateTime GetDate { get { return RecordEntry != null ? RecordEntry.TimeInserted : Created; } }
        public string GetText { get { return !string.IsNullOrEmpty(Text) || RecordEntry == null ? Text ?? string.Empty : RecordEntry.DetailText ?? string.Empty; } }
        public string GetTextEncoded { get { return System.Security.SecurityElement.Escape(GetText); } }
        public long ID { get; set; }
        public Dorrezo.Evlerio.Beo.HausarztPlus.OBVINORMedicationPackage Medication { get; set; }
        public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry RecordEntry { get; set; }
        public string Text { get; set; }
        public System.DateTime Updated { get; set; }
    }
}
