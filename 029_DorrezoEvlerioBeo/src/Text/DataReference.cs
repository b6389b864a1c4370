using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Text
{
    [Serializable]
    public partial class DataReference
    {
        public long Id { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsNew { get; set; }
        public long ReferenceId { get; set; }
        public Dorrezo.Evlerio.Beo.Text.DataReferenceType ReferenceTyp { get; set; }
    }
}
