using System;
using System.Configuration;
using System.Windows.Forms;

namespace Dorrezo.Common.Util
{
    public static class CheckForTerminalServices
    {
        /// <summary>
        /// Name des Config-Schalter, der bei Festlegung auf true die Ermittlung einer Terminalsession überschreibt.
        /// </summary>
        private const string _ConfigIsTerminalServerSession = "IsTerminalServerSession";

        /// <summary>
        /// true wenn aktuelle Session eine Terminal-Session ist
        /// </summary>
        public static bool IsTerminalSession
        {

            get
            {
                // Möglichkeit der Config-Schalter Einstellung für TerminalSession
                //if config wert is not empty and not insignificant -> return this config wert as boolean
                string configValue = ConfigurationManager.AppSettings.Get(_ConfigIsTerminalServerSession);
                // The setting "true" in any letter case forces the result to true. Any other value
                // falls through to detection.
                Boolean isTerminal = !String.IsNullOrEmpty(configValue) && configValue.ToLower() == "true";
                if (isTerminal) return isTerminal; //true

                isTerminal = SystemInformation.TerminalServerSession;

                //It is additionally checked by the session name because under some circumstances 
                //SystemInformation.TerminalServerSession is false even if a remote session was established.
                String sessionName = Environment.GetEnvironmentVariable("SESSIONNAME");

                // The result is true when SystemInformation reports a terminal session, when the
                // session name contains "RDP-", or when the session name contains
                // "nc-vspace#" in any case.
                if (isTerminal || (sessionName != null && sessionName.Contains("RDP-")))
                {
                    isTerminal = true;
                }
                else if (sessionName != null
                    && sessionName.ToLower().Contains("nc-vspace#"))
                {
                    //Spezialfall deutscher für Nuance Stationärer Barcode-Scanner mit Spracherkennung
                    // WARNUNG, hier wird LowerCase genommen, weil "Ric" im VSpace unterschiedlich auftritt! Das "NC-VSpace#" ist immer nur in Großbuchstaben!
                    isTerminal = true;
                }
                else
                {
                    isTerminal = false;
                }

                return isTerminal;
            }

        }
    }
}
