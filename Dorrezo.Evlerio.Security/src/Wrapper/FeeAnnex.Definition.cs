using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Enthält die Daten, welche in irgendeiner Form mit einer von einem KV-Anhang zur Verfügung gestellten Funktion zu tun haben.
    /// Beinhaltet im Moment KBV-Schlüsselgruppen welche vom KV-Anhang zur Verfügung gestellt werden.
    /// </summary>
    /// <seealso cref="CypherContainer"/>
    [Serializable]
    [DebuggerDisplay("FeeAnnex-> IdentifyingName: {IdentifyingName}, Description: {Description}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class FeeAnnex
    {
        /// <summary>
        /// Database Id of annexe.
        /// </summary>
        public long FeeAnnexId { get; set; }

        /// <summary>
        /// Database Id of contract owning the annexe.
        /// </summary>
        public long ContractId { get; set; }

        /// <summary>
        /// SERVICE_CODE of catalog.
        /// </summary>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Description of annexe.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// res_datum_von from ps_option.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// res_datum_bis from ps_option.
        /// </summary>
        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Both containers are created in the constructor, so they are never null after default
        /// construction.
        /// </summary>
        public CypherContainer Cyphers { get; set; }

        public CypherContainer KbVCypherWreath { get; set; }


        public FeeAnnex()
        {
            this.Cyphers = new CypherContainer();
            this.KbVCypherWreath = new CypherContainer();
        }

        /// <summary>
        /// prüft ob der Anhang bereits existiert
        /// </summary>
        public bool Exists(FeeAnnex fa)
        {
            return this.Exists(fa.IdentifyingName, fa.ValidFrom);
        }

        /// <summary>
        /// prüft ob der Anhang bereits existiert
        /// </summary>
        /// <param name="identifier">not null</param>
        public bool Exists(string identifier)
        {
            // Throws if IdentifyingName is null; identifier itself may be null and then yields
            // false.
            return (IdentifyingName.Equals(identifier));
        }

        /// <summary>
        /// prüft ob der Anhang bereits existiert
        /// </summary>
        public bool Exists(DateTime dt)
        {
            // Only the date part of dt is compared. A ValidUntil of DateTime.MinValue means
            // open-ended: with ValidFrom 2020-01-01 and no end, any later day matches.
            return ValidFrom <= dt.Date && (ValidUntil.Equals(DateTime.MinValue) || ValidUntil >= dt.Date);
        }

        /// <summary>
        /// prüft ob der Anhang bereits existiert
        /// </summary>
        /// <param name="identifier">not null</param>
        public bool Exists(string identifier, DateTime dt)
        {
            // Same date rule as Exists(DateTime), plus an exact, case-sensitive name match.
            return (IdentifyingName.Equals(identifier) && ValidFrom <= dt.Date && (ValidUntil.Equals(DateTime.MinValue) || ValidUntil >= dt.Date));
        }

        /// <summary>
        /// prueft ob der Anhang in value im Range gueltig ist.
        /// </summary>
        public bool IsInRange(DateTime value)
        {
            // With an open end the value is compared with its own date, which always holds. The
            // annex also counts as in range when any of its cyphers is in range, even outside its
            // own period.
            return ((ValidFrom <= value.Date && (ValidUntil.Equals(DateTime.MinValue) ? value : ValidUntil) >= value.Date) || this.Cyphers.HasOneInRange(value));
        }
    }
}
