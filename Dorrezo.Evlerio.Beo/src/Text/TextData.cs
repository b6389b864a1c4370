using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class TextData
    {
        /// <summary>Adds a reference; references are unique by ReferenceId and ReferenceTyp (as PatientWriting.AddReference).</summary>
        public void AddReference(DataReference reference)
        {
            if (reference == null)
                return;
            if (References == null)
                References = new List<DataReference>();
            if (!References.Exists(p => p.ReferenceId.Equals(reference.ReferenceId) && p.ReferenceTyp.Equals(reference.ReferenceTyp)))
                References.Add(reference);
            HasReferences = true;
        }
        /// <summary>
        /// The text as a new patient writing (id 0): its cost center, content, a copy of its binary
        /// content, description, category, type and references (the inverse of
        /// PatientWriting.CopyToTextData).
        /// </summary>
        public PatientWriting CopyToPatientWriting()
        {
            PatientWriting result = new PatientWriting();
            result.CostCenterId = CostCenterId;
            result.CostCenterName = CostCenterName;
            result.Data = Data;
            if (DataBin != null)
                result.DataBin = (byte[])DataBin.Clone();
            result.Description = Description;
            result.TextCategory = TextCategory == null ? null : TextCategory.Clone();
            result.TextType = TextType;
            if (HasReferences && References != null)
                foreach (DataReference reference in References)
                    result.AddReference(new DataReference(reference.ReferenceId, reference.ReferenceTyp));
            return result;
        }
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
