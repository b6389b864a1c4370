using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor
{
    /// <summary>A fee number of an HzV contract with its texts.</summary>
    [Serializable]
    public class WeldelorCypherBase
    {
        public long CypherId { get; set; }
        public string Cypher { get; set; }
        public string ShortText { get; set; }
        public string LongText { get; set; }
        public GebuehrenOrdnung Type { get; set; }
        public bool Deactivated { get; set; }

        /// <summary>The number and short text as a plain fee number.</summary>
        public static implicit operator SimpleZiffer(WeldelorCypherBase cypher)
        {
            return new SimpleZiffer { Gebuehrenziffer = cypher.Cypher, Kurztext = cypher.ShortText, Source = cypher };
        }
    }

    /// <summary>
    /// A fee number of an HzV contract (contract and fee annex by their identifying names) as the
    /// service assignment uses it: its amount and how it is billed.
    /// </summary>
    [Serializable]
    public class WeldelorCypher : WeldelorCypherBase
    {
        public string IdentifyingName { get; set; }
        public string FeeAnnexIdentifyingName { get; set; }
        /// <summary>The amount in euros.</summary>
        public double Value { get; set; }
        public bool Billable { get; set; }
        public bool BilledAutomaticallyWithNewContract { get; set; }
        public bool BilledContinuously { get; set; }
        public bool IsBlankoZiffer { get; set; }
        /// <summary>The participation context the number is valid in (CypherParticipationContext as int).</summary>
        public int ParticipationContext { get; set; }

        /// <summary>A plain fee number as an HzV number of that number and short text.</summary>
        public static explicit operator WeldelorCypher(SimpleZiffer ziffer)
        {
            return ziffer.Source as WeldelorCypher ?? new WeldelorCypher { Cypher = ziffer.Gebuehrenziffer, ShortText = ziffer.Kurztext };
        }
    }

    /// <summary>The fee numbers of an HzV contract valid for a bill.</summary>
    [Serializable]
    public class WeldelorCatalogueResult
    {
        public List<WeldelorCypher> CypherList { get; set; } = new List<WeldelorCypher>();
    }
}
