using System;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    /// <summary>
    /// Assigns a KIM mail account to a card (by ICCSN), as the practice's account or a person's.
    /// </summary>
    [Serializable]
    public class KIMAccountCardRelation
    {
        public long RelationId { get; set; }

        public long KIMAccountId { get; set; }

        public string Card_ICCSN { get; set; }

        public string DisplayName { get; set; }

        public bool IsPraxisAccount { get; set; }
    }
}
