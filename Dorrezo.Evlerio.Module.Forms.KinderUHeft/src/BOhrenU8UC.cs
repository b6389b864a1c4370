/*
 * Shows a hearing checkbox with "re." and "li." side checkboxes, all bound through bindingSource1
 * to U8BO properties. The side boxes are enabled only while the main box is checked. The
 * constructor applies this once after InitializeComponent, and the CheckedChanged handler
 * reapplies it after each change.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BOhrenU8UC : Mutterpass.UI.ErrorProviderControl
    {
        public BOhrenU8UC()
        {
            InitializeComponent();
            // The starting unchecked state raises no CheckedChanged, so without this call the side
            // boxes would start enabled.
            EnableDisableBeeintraechtigesHoervermoegen();
        }

        /// <summary>
        /// Disabling leaves the side boxes' bound values as they are; nothing is cleared.
        /// </summary>
        private void EnableDisableBeeintraechtigesHoervermoegen()
        {
            if (!_chU8BodyBeeintraechtigesHoervermoegen.Checked)
            {
                _chU8BodyBeeintraechtigesHoervermoegenLinks.Enabled = false;
                _chU8BodyBeeintraechtigesHoervermoegenRechts.Enabled = false;
                return;
            }
            _chU8BodyBeeintraechtigesHoervermoegenLinks.Enabled = true;
            _chU8BodyBeeintraechtigesHoervermoegenRechts.Enabled = true;
        }

        private void _chU8BodyBeeintraechtigesHoervermoegen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableBeeintraechtigesHoervermoegen();
        }
    }
}
