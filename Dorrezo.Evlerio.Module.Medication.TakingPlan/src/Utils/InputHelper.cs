using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Utils
{
    /// <summary>
    /// Helper class for input checks
    /// </summary>
    internal class InputHelper
    {
        /// <summary>
        /// Checks if the textbox contains the tilde sign and removes it
        /// </summary>
        internal static void CheckForTilde(TextBox textBoxToCheck)
        {
            // The tilde is used as the line separator in the barcode, so it is stripped from the
            // text box before the value can reach the barcode content.
            if (textBoxToCheck.Text.Contains("~"))
            {
                textBoxToCheck.Text = textBoxToCheck.Text.Replace("~", string.Empty);
                // The warning is shown only after the text has been replaced, so the box no longer
                // holds the tilde once the message appears.
                MessageBox.Show("Das Tildezeichen ('~') ist in diesem Feld nicht erlaubt, da es im Barcode als Zeilentrennung verwendet wird.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
