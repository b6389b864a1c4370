using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public partial class ClinicalPictureAnalysesContext
    {
        /// <summary>Adds a clinical picture of the context; a code the contract does not know (null) is skipped.</summary>
        public void Add(ClinicalPicture picture)
        {
            if (picture != null)
                ClinicalPictures.Add(picture);
        }
        public List<ClinicalPicture> ClinicalPictures { get; } = new List<ClinicalPicture>();
        public string ContextCode { get; set; }
        public string Description { get; set; }
        public System.DateTime ValidFrom { get; set; }
    }
}
