using Dorrezo.Evlerio.Beo.Common;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Die Abrechnungssettings vom KVConnect-Dienst EAB.
    /// </summary>
    public class KVConnectEABAccountingSettings
    {
        /// <summary>
        /// Erhält oder setzt die ID des KVConnect-Settings.
        /// </summary>
        public long SettingsID { get; set; }

        /// <summary>
        /// Erhält oder setzt die LANR.
        /// </summary>
        public long CareProviderId { get; set; }

        /// <summary>
        /// Erhält oder setzt den Bezug für die KVConnect-Settings.
        /// </summary>
        public Quarter QuarterForSettings { get; set; }

        /// <summary>
        /// Erhält oder setzt ob die Vorinformation ausgehende EAB genutzt wird.
        /// </summary>
        public bool? PermissionForOutboundLetters { get; set; }

        /// <summary>
        /// Erhält oder setzt ob die Vorinformation eingehende EAB genutzt wird.
        /// </summary>
        public bool? PermissionForInboundLetters { get; set; }
    }
}
