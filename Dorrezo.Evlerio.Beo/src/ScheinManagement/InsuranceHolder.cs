using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    [Serializable]
    public partial class InsuranceHolder
    {
        public virtual string Address { get; set; }
        public virtual string BirthDate { get; set; }
        public virtual string City { get; set; }
        public virtual string FirstName { get; set; }
        public virtual long InsuranceHolderId { get; set; }
        public virtual string Name { get; set; }
        public virtual string NameAffix { get; set; }
        public virtual long ScheinId { get; set; }
        public virtual string Title { get; set; }
        public virtual string ZipCode { get; set; }
    }
}
