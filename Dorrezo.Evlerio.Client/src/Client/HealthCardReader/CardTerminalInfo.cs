using System.Collections.Generic;

namespace Dorrezo.Evlerio.Client.HealthCardReader
{
    /// <summary>
    ///   Enthält alle relevanten Informationen über den aktuell verwendeten Karten-Terminal.
    /// </summary>
    public class CardTerminalInfo
    {
        /// <summary>
        /// Created once and exposed without a setter. Callers fill this same list instead of
        /// replacing it.
        /// </summary>
        private List<string> _functionalUnits = new List<string>();

        /// <summary>
        ///   Herstellerbezeichnung als String
        /// </summary>
        public string ManufacturerString
        {
            get;
            set;
        }

        /// <summary>
        ///   Ger&auml;tetyp, zumeist Zahlenfolge
        /// </summary>
        public string TerminalType
        {
            get;
            set;
        }

        /// <summary>
        ///   Ger&auml;tel&auml;ndercode
        /// </summary>
        public string CountryCode
        {
            get;
            set;
        }

        /// <summary>
        ///   Die aktuelle Firmwareversion des Kartenlesers
        /// </summary>
        public string FirmwareVersion
        {
            get;
            set;
        }

        /// <summary>
        ///   Gibt an, ob es sich um ein mobiles Kartenterminal handelt
        /// </summary>
        public bool IsMobileTerminal
        {
            get;
            set;
        }

        /// <summary>
        ///   Funktionseinheiten des Kartenlesers
        /// </summary>
        public List<string> FunctionalUnits
        {
            // Never null; returns the live list, not a copy.
            get
            {
                return _functionalUnits;
            }
        }

        /// <summary>
        ///   Status des Kartenlesers
        /// </summary>
        public Terminalstatus Status
        {
            get;
            set;
        }

        /// <summary>
        ///   letzte Exception bei der Abfrage
        /// </summary>
        public System.Exception LastError
        {
            get;
            set;
        }

        /// <summary>
        ///   letzte Fehlermeldung der Abfrage
        /// </summary>
        public string LastErrorMsg
        {
            get;
            set;
        }
    }
}
