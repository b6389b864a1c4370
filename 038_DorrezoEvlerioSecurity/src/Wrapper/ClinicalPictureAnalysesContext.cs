using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ClinicalPictureAnalysesContext
    {
        public void Add(Dorrezo.Evlerio.Security.Wrapper.ClinicalPicture p0) { throw new NotImplementedException(); }
        public string ContextCode { get; set; }
        public string Description { get; set; }
        public System.DateTime ValidFrom { get; set; }
    }
}
