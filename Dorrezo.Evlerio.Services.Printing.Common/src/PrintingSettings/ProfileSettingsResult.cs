/*
 * Pairs a printing-allowed flag with a single ProfileSettings, the one-profile counterpart of the
 * dictionary-based result, with both held in plain fields set by callers.
 */
namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    public class ProfileSettingsResult
    {
        private bool _IsPrintingAllowed;
        private ProfileSettings _PrintingSettings;

        /// <summary>
        /// Defaults to false, so printing counts as disallowed until set, and PrintingSettings
        /// stays null until assigned.
        /// </summary>
        public bool IsPrintingAllowed
        {
            get { return _IsPrintingAllowed; }
            set { _IsPrintingAllowed = value; }
        }
        /// <summary>
        /// Einstellungen für Druckerprofil und Formularanzeige
        /// der einzelnen Drucker.
        /// </summary>
        public ProfileSettings PrintingSettings
        {
            get { return _PrintingSettings; }
            set { _PrintingSettings = value; }
        }
    }
}
