/*
 * Shows U5 eye findings as checkboxes bound to U5BO properties. The left and right strabismus
 * boxes are enabled only while the constant-strabismus box is checked.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BAugenU5UC : Mutterpass.UI.ErrorProviderControl
    {
        public BAugenU5UC()
        {
            InitializeComponent();

            // The designer never sets Checked, so both side boxes start disabled.
            EnableDisableKonstantesSchielen();
        }

        /// <summary>
        /// Disabling a side box leaves its bound value unchanged.
        /// </summary>
        private void EnableDisableKonstantesSchielen()
        {
            if (!_chU5BodyKonstantesSchielen.Checked)
            {
                _chU5BodyKonstantesSchielenLinks.Enabled = false;
                _chU5BodyKonstantesSchielenRechts.Enabled = false;
            }
            else
            {
                _chU5BodyKonstantesSchielenLinks.Enabled = true;
                _chU5BodyKonstantesSchielenRechts.Enabled = true;
            }
        }

        private void _chU5BodyKonstantesSchielen_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDisableKonstantesSchielen();
        }
    }
}
