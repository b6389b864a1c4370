/*
 * Shows seven eye-finding check boxes bound to U6BO. The left and right squint boxes can only be
 * used while the main squint box is checked, and this is rechecked when the control is built and
 * on each change of that box.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BAugenU6UC : Mutterpass.UI.ErrorProviderControl
    {
        public BAugenU6UC()
        {
            InitializeComponent();
            // Sets the starting state, since CheckedChanged only fires on later changes.
            EnableDisableSchielen();
        }
        private void EnableDisableSchielen()
        {
            if (_chU6BodySchielen.Checked == false)
            {
                _chU6BodySchielenLinks.Enabled = false;
                _chU6BodySchielenRechts.Enabled = false;
            }
            else
            {
                _chU6BodySchielenLinks.Enabled = true;
                _chU6BodySchielenRechts.Enabled = true;
            }
        }

        private void _chU6BodySchielen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSchielen();
        }

    }
}
