using System.Globalization;

namespace Dorrezo.NetAdvantage.Resources
{
    public static class Strings     {       
       
		/// <summary>
		/// Customizes the resources of UltraWinToolbars, UltraWinTabbedMdi and UltraPrintPreviewDialog when the current UI culture is not English.
		/// </summary>        
        public static void Customize()
        {
            // English UI cultures keep the library's built-in text; only the two-letter language
            // is compared, case-insensitively, so "en-GB" and "en-US" both return here.
            if( string.Compare( System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, "en", true, CultureInfo.InvariantCulture ) == 0 )
                return;
            
            // Each customizer is independent, so the order of these calls does not matter.
            UltraWinToolbars.Customize();
            UltraWinTabbedMdi.Customize();
			UltraPrintPreviewDialog.Customize();
        }
    }
}
