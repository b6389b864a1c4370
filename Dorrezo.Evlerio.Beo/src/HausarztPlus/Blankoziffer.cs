using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    [Serializable]
    public partial class Blankoziffer
    {
        public bool Accountable { get; set; }
        public decimal Amount { get; set; }
        public long BlankoZifferId { get; set; }
        public long CareProviderId { get; set; }
        public long CostCenterId { get; set; }
        public string Description { get; set; }
        public string IdentifyingName { get; set; }
        public bool IsBlankoZiffer { get; set; }
        public long LeistungszifferId { get; set; }
        public string Name { get; set; }
        public System.DateTime ValidFrom { get; set; }
        public System.DateTime ValidUntil { get; set; }
        public string Ziffer { get; set; }

        /// <summary>The blank code as a contract service code (as the catalogue lists take it).</summary>
        public static explicit operator Leistungsziffer(Blankoziffer ziffer)
        {
            return new Leistungsziffer { LeistungszifferId = ziffer.LeistungszifferId, Ziffer = ziffer.Ziffer, Name = ziffer.Name, Description = ziffer.Description, Amount = ziffer.Amount, Accountable = ziffer.Accountable, IsBlankoZiffer = true };
        }
    }
}
