/*
 * Lists the possible outcomes of a transfer, each with a German label for display. The values run
 * implicitly from 0 to 6.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
    public enum TransferState
    {
        /// <summary>
        /// NoInfo is 0, the default, so an unset state reads as Keine Angaben rather than OK (1).
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Keine Angaben", false)]
        NoInfo,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("OK", false)]
        OK,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Fachliche Verletzung", false)]
        TechnicalViolation,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Keine Berechtigung WebService", false)]
        NoAccessToWebService,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Wartung", false)]
        Service,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Interner Fehler", false)]
        InternalError,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Ungültige Stammdaten", false)]
        InvalidData
    }
}
