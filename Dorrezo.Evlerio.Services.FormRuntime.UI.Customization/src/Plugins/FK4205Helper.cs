using System;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Looks into the order text (FK 4205) of a referral Schein.
    /// </summary>
    internal static class FK4205Helper
    {
        /// <summary>
        /// True when one of the FK 4205 lines holds the text (case is ignored).
        /// </summary>
        public static bool FK4205ContainsString(Ueberweisung schein, string text)
        {
            if (schein == null || schein.FK4205 == null || string.IsNullOrEmpty(text))
            {
                return false;
            }
            return schein.FK4205.Exists(line => line != null && line.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
