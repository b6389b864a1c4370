using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ClinicalPicture
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public System.DateTime ValidFrom { get; set; }
    }
}
