/*
 * Lets the user tick the main box bound to U9BodyBeeintraechtigesHoervermoegen and then the right
 * and left boxes, which are usable only while the main box is checked or indeterminate.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BOhrenU9UC : Mutterpass.UI.ErrorProviderControl
    {
        public BOhrenU9UC()
        {
            InitializeComponent();
            // Must run after InitializeComponent creates the boxes; the main box starts unchecked,
            // so both side boxes start disabled.
            EnableDisableBeeintraechtigesHoervermoegen();
            
        }


        /// <summary>
        /// Checked is also true in the Indeterminate state, so that state enables the side boxes
        /// too.
        /// </summary>
        private void EnableDisableBeeintraechtigesHoervermoegen()
        {
            if (!_chU9BodyBeeintraechtigesHoervermoegen.Checked)
            {
                _chU9BodyBeeintraechtigesHoervermoegenLinks.Enabled = false;
                _chU9BodyBeeintraechtigesHoervermoegenRechts.Enabled = false;
            }else
            {
                _chU9BodyBeeintraechtigesHoervermoegenLinks.Enabled = true;
                _chU9BodyBeeintraechtigesHoervermoegenRechts.Enabled = true;
            }
        }

        /// <summary>
        /// Also raised when the binding sets CheckState from loaded data.
        /// </summary>
        private void _chU9BodyBeeintraechtigesHoervermoegen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableBeeintraechtigesHoervermoegen();
        }
    }
}
