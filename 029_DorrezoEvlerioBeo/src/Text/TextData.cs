using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextData
    {
        public void AddReference(Dorrezo.Evlerio.Beo.Text.DataReference p0) { throw new NotImplementedException(); }
        public Dorrezo.Evlerio.Beo.Text.PatientWriting CopyToPatientWriting() { throw new NotImplementedException(); }
        public long CostCenterId { get; set; }
        public string CostCenterName { get; set; }
        public System.DateTime Created { get; set; }
        public string Data { get; set; }
        public byte[] DataBin { get; set; }
        public bool Deleted { get; set; }
        public string Description { get; set; }
        public bool HasReferences { get; set; }
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Text.DataReference> References { get; set; }
        public string Short { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextCategory TextCategory { get; set; }
        public long TextDataId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextRegion TextRegion { get; set; }
        public Dorrezo.Evlerio.Beo.Text.TextType TextType { get; set; }
        public System.DateTime? Updated { get; set; }
    }
}
