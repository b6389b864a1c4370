/*
 * Lists participation states with German display labels, taking implicit values 0 to 9 in
 * declaration order.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
    public enum ParticipationState
    {
        /// <summary>
        /// Undefined is 0, the default, and it is the only member without a DisplayText.
        /// </summary>
        Undefined,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Aktiviert", false)]
        Active,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Beendet", false)]
        Terminated,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Beantragt", false)]
        Requested,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Storniert", false)]
        Cancelled,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Abgelehnt", false)]
        Rejected,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Nicht in VSW", false)]
        NotInVSW,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Nicht in PTV", false)]
        NotInPTV,
        /// <summary>
        /// This member has a label of its own, Beantragt (90 Tage), so it stays apart from plain
        /// Requested (3).
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Beantragt (90 Tage)", false)]
        Requested90Days,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Gekündigt", false)]
        TeilnahmeGekuendigt
    }
}
