/*
 * Pairs a printing-allowed flag with a string-keyed dictionary of ProfileSettings, each held in a
 * plain backing field that callers set and read without checks.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    public class CentralPrintProfileSettingsResult
    {
        private bool _IsPrintingAllowed;
        /// <summary>
        /// Stays null until assigned, and the getter returns this same dictionary instance, so
        /// edits made through it change this result.
        /// </summary>
        private Dictionary<string, ProfileSettings> _PrintingSettings;

        /// <summary>
        /// Defaults to false, so a new result reports printing as not allowed until a caller sets
        /// it.
        /// </summary>
        public bool IsPrintingAllowed
        {
            get { return _IsPrintingAllowed; }
            set { _IsPrintingAllowed = value; }
        }
        /// <summary>
        /// Eine Liste von Einstellungen für Druckerprofile und Formularanzeige
        /// der einzelnen Drucker.
        /// </summary>
        public Dictionary<string, ProfileSettings> PrintingSettings
        {
            get { return _PrintingSettings; }
            set { _PrintingSettings = value; }
        }
    }
}
