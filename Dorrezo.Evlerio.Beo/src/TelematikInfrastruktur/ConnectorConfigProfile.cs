namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;
    using System.Text;

    /// <summary>
    /// Klasse, die die Einstellungen für ein einzelnes Terminal (also ein ConnectorProfil) enthält.
    /// Sie besteht aus den Unterklassen:
    /// - ConnectorConfig (Verbindungsdaten: Adresse und Port) und
    /// - Context (MandantID, ClientSystemID, WorkplaceID).
    /// </summary>
    [Serializable]
    public class ConnectorConfigProfile
    {
        /// <summary>
        /// Einstellungen der Adresse und des Ports für die Kommunikation mit dem Konnektor.
        /// </summary>
        public ConnectorConfiguration ConnectorConfig { get; set; }

        /// <summary>
        /// Einstellungen für das Primärsystem, das die Kommunikation mit dem Konnektor initiiert.
        /// </summary>
        public ConnectorContext Context { get; set; }

        /// <summary>
        /// Gets or sets the card terminal ID.
        /// </summary>
        public string CardTerminalID { get; set; }

        /// <summary>
        /// Gets or sets the slot ID.
        /// </summary>
        public string SlotID { get; set; }

        /// <summary>
        /// Gets or sets the profile ID.
        /// </summary>
        public long ProfileID { get; set; }

        /// <summary>
        /// Gets or sets the name of the profile.
        /// </summary>
        public string ProfileName { get; set; }

        /// <summary>
        /// Gets or sets the name of the primary terminal.
        /// </summary>
        public string PrimaryTerminalName { get; set; }

        /// <summary>
        /// Gets or sets the secondary card terminal ID.
        /// </summary>
        public string SecondaryCardTerminalID { get; set; }

        /// <summary>
        /// Gets or sets the secondary CTSlot ID.
        /// </summary>
        public string SecondaryCTSlotID { get; set; }

        /// <summary>
        /// Gets or sets the name of the secondary terminal.
        /// </summary>
        public string SecondaryTerminalName { get; set; }

        /// <summary>
        /// Gets or sets the certificate expiry date.
        /// </summary>
        public DateTime? CertificateExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the read online receipt if possible.
        /// </summary>
        public bool? ReadOnlineReceiptIfPossible { get; set; }

        /// <summary>
        /// Gets or sets the VSD update strategy.
        /// </summary>
        public VSDUpdateStrategy VSDUpdateStrategy { get; set; }

        /// <summary>
        /// prueft ob ein ausreichendes Minimum an Konnektorprofileinstellungen gegeben ist
        /// um eine Konnektor-Anfrage abzusetzen. Es wird hier nur das Minimum geprueft. Ob
        /// Zertifikat-Einstellungen zum Server vorhanden sind, wird hierbei nicht geprueft!
        /// </summary>
        /// <returns>true: minimial erforderlichen Einstellungen vorhanden</returns>
        public bool AssertMinimalSettings()
        {
            // Both sub-objects must exist before their own checks can run. A missing one fails the
            // check rather than throwing.
            if (ConnectorConfig == null)
            {
                return false;
            }
            else if (Context == null)
            {
                return false;
            }
            else
            {
                // Both checks are evaluated in full, not short-circuited, although only their
                // combined result is returned.
                bool conectorConfigSettingsOk = ConnectorConfig.AssertMinimalSettings();
                bool contextSettingsOk = Context.AssertMinimalSettings();
                return conectorConfigSettingsOk && contextSettingsOk;
            }
        }

        /// <summary>
        /// gibt einen String zurück, der den Profilinstanz repräsentiert.
        /// </summary>
        /// <returns>darstellender string</returns>
        public override string ToString()
        {
            // Null ProfileName or CardTerminalID appends nothing. An empty profile, for example,
            // renders as " (Terminal: )".
            StringBuilder sb = new StringBuilder();
            sb.Append(this.ProfileName);
            sb.Append(" (Terminal: ");
            sb.Append(this.CardTerminalID);
            sb.Append(")");
            return sb.ToString();
        }
    }
}
