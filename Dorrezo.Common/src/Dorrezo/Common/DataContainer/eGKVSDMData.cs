/*
 * Holds the metadata of an eGK VSD update attempt and turns its numeric status and error code into
 * German display texts. DetailText builds a long message for statuses 1 to 6, and ToString builds
 * a short success-or-failure summary; both use TimeStampVSDUpdate. For the error statuses,
 * GetReasonFromErrorCode translates ErrorCodeVSDUpdate into a reason. IDMetadata and
 * CheckSumVSDUpdate are only carried and are not read by any code here.
 */
using System;
using System.Text;

namespace Dorrezo.Common.DataContainer
{
    public class eGKVSDMData
    {
        public long IDMetadata { get; set; }
        public DateTime TimeStampVSDUpdate { get; set; }
        public int StatusVSDUpdate { get; set; }
        public int ErrorCodeVSDUpdate { get; set; }
        public string CheckSumVSDUpdate { get; set; }
        /// <summary>
        /// Returns an empty string for any status outside 1 to 6, because no case matches and
        /// nothing is appended. The timestamp is appended through its ToString, so its format
        /// follows the current culture.
        /// </summary>
        public string DetailText {
            get {
                StringBuilder sb = new StringBuilder();
                switch (StatusVSDUpdate) {
                    case 1:
                        sb.Append("Aktualisierung der VSD auf der eGK am ");
                        sb.Append(TimeStampVSDUpdate);
                        sb.Append(" durchgeführt");
                        break;
                    case 2:
                        sb.Append("Keine Aktualisierung der VSD notwendig (Stand ");
                        sb.Append(TimeStampVSDUpdate);
                        sb.Append(")");
                        break;
                    case 3:
                        sb.Append("Aktualisierung der VSD technisch nicht möglich: ");
                        // A status-3 record with error code 0 or a negative code reports a missing
                        // online connection instead of looking up a reason; status 3 with code
                        // 1011 instead gives the temporarily-unavailable-component text.
                        if (ErrorCodeVSDUpdate > 0) {
                            sb.Append(GetReasonFromErrorCode());
                        } else {
                            sb.Append("Keine Online-Verbindung vorhanden");
                        }
                        break;
                    case 4:
                        sb.Append("Authentifizierungszertifikat der eGK ungültig.");
                        // A " Details: " suffix with the reason follows the message whenever a
                        // reason is found; since every code maps to some text, a code of 0 appends
                        // the unknown-error wording.
                        string reason = GetReasonFromErrorCode();
                        if (!string.IsNullOrEmpty(reason)) {
                            sb.Append(" Details: ");
                            sb.Append(reason);
                        }
                        break;
                    case 5:
                        // Unlike status 3, this case looks up the reason whatever the code's
                        // value, so a code of 0 yields the unknown-error text.
                        sb.Append("Onlineprüfung des Authentifizierungszertifikats technisch nicht möglich: ");
                        sb.Append(GetReasonFromErrorCode());
                        break;
                    case 6:
                        // Follows the same pattern as status 4: the base message is followed by a
                        // " Details: " suffix carrying the reason text.
                        sb.Append("Aktualisierung der VSD technisch nicht möglich und maximaler Offline-Zeitraum überschritten. ");
                        string reason2 = GetReasonFromErrorCode();
                        if (!string.IsNullOrEmpty(reason2)) {
                            sb.Append(" Details: ");
                            sb.Append(reason2);
                        }
                        break;
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gives a shorter summary than DetailText. Statuses 1 and 2 count as success and 3 to 6 as
        /// failure; any other value, including an unset 0, is shown as a check record with its
        /// timestamp.
        /// </summary>
        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            switch (StatusVSDUpdate) {
                case 1:
                case 2:
                    sb.Append("Aktualisierungsstatus OK (");
                    sb.Append(TimeStampVSDUpdate);
                    sb.Append(")");
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                    sb.Append("Fehler bei der VSD-Aktualisierung (");
                    sb.Append(TimeStampVSDUpdate);
                    sb.Append(")");
                    break;
                // Reached for every status outside 1 to 6, so it also covers records where no
                // update status was ever set.
                default:
                    sb.Append("Prüfungsnachweis vom ");
                    sb.Append(TimeStampVSDUpdate);
                    break;
            }
            return sb.ToString();
        }


        /// <summary>
        /// Maps ErrorCodeVSDUpdate to a fixed German description. Codes 5 and 1014 share one text,
        /// and any code without a case, such as 0 or 1234, falls to the unknown-error text, so the
        /// result is never null or empty.
        /// </summary>
        private string GetReasonFromErrorCode() {
            string reason;
            switch (ErrorCodeVSDUpdate) {
                case 500:
                    reason = "Interner Serverfehler auf dem Updateserver";
                    break;
                case 5:
                case 1014:
                    reason = "Die Updatesession ist abgelaufen";
                    break;
                case 1006:
                    reason = "Die Nachricht wurd an den falschen Fachdienst geleitet";
                    break;
                case 1011:
                    reason = "Eine benötigte Komponente ist temporär nicht verfügbar";
                    break;
                case 3001:
                    reason = "Die VSD sind nicht konsistent (Statusflag ungültig)";
                    break;
                case 3011:
                    reason = "Das Verarbeiten der VSD beim Lesen von der Karte ist fehlgeschlagen";
                    break;
                case 3020:
                    reason = "Das Lesen der KVK ist fehlgeschlagen";
                    break;
                case 3021:
                    reason = "Die Prüfsumme der KVK ist falsch (die Daten sind korrupt)";
                    break;
                case 3039:
                    reason = "Der Prüfungsnachweis auf der eGK konnte nicht entschlüsselt werden (Integritätsprüfung fehlgeschlagen)";
                    break;
                case 3040:
                    reason = "Es ist kein Prüfungsnachweis auf der eGK vorhanden";
                    break;
                case 3041:
                    reason = "Das SM-B (Security Module Typ B; Karte oder Chip im Kartenleser) ist nicht freigeschaltet";
                    break;
                case 3042:
                    reason = "Der HBA (Heilberufsausweis) ist nicht freigeschaltet";
                    break;
                case 11101:
                    reason = "Der aufgerufene Updatedienst ist für die eGK nicht zuständig";
                    break;
                case 11148:
                    reason = "Ungültige Anfrage (Payload ist nicht XML-schemakonform)";
                    break;
                case 11999:
                    reason = "Unspezifischer Fehler im Updateservice; weitere Details sind im Log des Konnektors verfügbar";
                    break;
                case 12101:
                    reason = "Für die ICCSN der eGK liegt in Kombination mit dem Update-Identifier kein Update vor";
                    break;
                case 12102:
                    reason = "Für das Update ist ein anderes (noch nicht durchgeführtes) Update Vorbedingung";
                    break;
                case 12103:
                    reason = "Die Authentifizierung zwischen eGK und Kartenservice ist fehlgeschlagen";
                    break;
                case 12105:
                    reason = "Die eGK is defekt";
                    break;
                case 12999:
                    reason = "Unspezifischer Fehler im Kartenservice; weitere Details sind im Log des Konnektors verfügbar";
                    break;
                // This default is what lets DetailText call the lookup for any code without a
                // separate check for unmapped values.
                default:
                    reason = "(unbekannter Fehler)";
                    break;
            }
            return reason;
        }
    }
}
