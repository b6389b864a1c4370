namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;
    using System.Text;

    /// <summary>
    /// Klasse, die den Konnektorkontext repräsentiert. Eingestellt werden:
    /// - der Mandant bzw. die (Leistungserbringer-) Institution (MandantID),
    /// - das im (TI-) Netz registrierte Primärsystem (ClientSystemID),
    /// - der vom Inhaber einer Institution selbst vergebene Arbeitsplatzname (WorkplaceID).
    /// Die Angaben müssen im Netz eindeutig sein.
    /// </summary>
    [Serializable]
    public class ConnectorContext
    {
        /// <summary>
        /// Gets or sets the context ID.
        /// </summary>
        public long ContextID { get; set; }

        /// <summary>
        /// Gets or sets the name of the context.
        /// </summary>
        public string ContextName { get; set; }

        /// <summary>
        /// gibt die eindeutige MandantId des Primärsystems in der Liste der vom
        /// Konnektor verwalteten Primärsysteme zurück oder legt diese fest
        /// </summary>
        public string MandantID { get; set; }

        /// <summary>
        /// gibt die eindeutige ClientSystemId des Primärsystems in der Liste der vom
        /// Konnektor verwalteten Primärsysteme zurück oder legt diese fest
        /// </summary>
        public string ClientSystemID { get; set; }

        /// <summary>
        /// gibt die eindeutige WorkplaceId des Primärsystems in der Liste der vom
        /// Konnektor verwalteten Primärsysteme zurück oder legt diese fest
        /// </summary>
        public string WorkplaceID { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value> The user id. </value>
        public string UserID { get; set; }

        /// <summary>
        /// entprueft ob ein Mindestmaß an ConnectorContextSettings vorhanden ist.
        /// Es wird NICHT geprüft ob die XXXIds zum Benutzung im Netz freigeschalten wurden!
        /// </summary>
        /// <returns>Ergebnis</returns>
        public bool AssertMinimalSettings()
        {
            //// prüfen ob die 4 Elemente gesetzt sind
            if (string.IsNullOrWhiteSpace(this.ContextName)) return false;
            // ContextName, checked just before, counts as one of the four required values
            // alongside the three IDs. A blank or whitespace-only value fails the check.
            if (string.IsNullOrWhiteSpace(this.MandantID)) return false;
            if (string.IsNullOrWhiteSpace(this.ClientSystemID)) return false;
            if (string.IsNullOrWhiteSpace(this.WorkplaceID)) return false;
            return true;
        }

        /// <summary>
        /// gibt eine Darstellung der Daten
        /// </summary>
        /// <returns>Ergebnis</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A blank name is replaced by "(NoName)", so the builder is never empty when the
            // separator checks below run.
            if (!string.IsNullOrWhiteSpace(ContextName)) sb.Append(ContextName);
            else sb.Append("(NoName)");

            if (!string.IsNullOrWhiteSpace(MandantID))
            {
                // Because the name part is always present, this check always holds. An example
                // result is "Praxis; M-Id:1; CS-Id:2; WS-Id:3".
                if (sb.Length > 0)
                {
                    sb.Append("; ");
                }

                sb.Append("M-Id:");
                sb.Append(MandantID);
            }

            if (!string.IsNullOrWhiteSpace(ClientSystemID))
            {
                if (sb.Length > 0)
                {
                    sb.Append("; ");
                }

                sb.Append("CS-Id:");
                sb.Append(ClientSystemID);
            }

            if (!string.IsNullOrWhiteSpace(WorkplaceID))
            {
                if (sb.Length > 0)
                {
                    sb.Append("; ");
                }

                sb.Append("WS-Id:");
                sb.Append(WorkplaceID);
            }

            return sb.ToString();
        }
    }
}
