using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe
{
    /// <summary>A chain of services (fee numbers with quantities) billed together by one command.</summary>
    [Serializable]
    public class Leistungskette
    {
        public long LeistungsketteId { get; set; }
        public long OrganisationId { get; set; }
        public string Description { get; set; }
        public string Command { get; set; }
        public GebuehrenOrdnung FK4121 { get; set; }
        public long KategorieId { get; set; }
        public List<LeistungsketteEintrag> Items { get; set; } = new List<LeistungsketteEintrag>();
    }

    /// <summary>A fee number of a service chain with its quantity and additional detail.</summary>
    [Serializable]
    public class LeistungsketteEintrag
    {
        public long LeistungsketteId { get; set; }
        public string FK5001 { get; set; }
        public int Quantity { get; set; }
        public string Zusatzangabe { get; set; }
    }
}
