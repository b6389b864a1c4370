using System;
using System.Collections.Generic;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// The hint text of an ARV entry and its links to the recommended agents.
    /// </summary>
    [Serializable]
    public partial class ARVHint
    {
        public ARVHint()
        {
            Links = new List<ARVHintLink>();
        }

        public List<ARVHintLink> Links { get; set; }
        public string Text { get; set; }

        /// <summary>A copy whose link list is new, holding copies of the links.</summary>
        public Dorrezo.Evlerio.Security.Wrapper.ARVHint Clone()
        {
            ARVHint lReturn = (ARVHint)MemberwiseClone();
            lReturn.Links = new List<ARVHintLink>();
            if (Links != null)
            {
                foreach (ARVHintLink link in Links)
                    lReturn.Links.Add(link.Clone());
            }
            return lReturn;
        }
    }
}
