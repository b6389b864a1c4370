using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class DataReference
    {
        public DataReference() { }

        /// <summary>A new, not yet stored reference to the given data (used when a writing is copied).</summary>
        public DataReference(long referenceId, Dorrezo.Evlerio.Beo.Text.DataReferenceType referenceTyp) {
            this.ReferenceId = referenceId;
            this.ReferenceTyp = referenceTyp;
            this.IsNew = true;
        }

        public long Id { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsNew { get; set; }
        public long ReferenceId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.DataReferenceType ReferenceTyp { get; set; }
    }
}
