/*
 * Shows abdominal findings and keeps the Hernie side boxes usable only while Hernie is ticked.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Untersuchung Bauchorgane
    /// </summary>
    public partial class BBauchorganeU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public BBauchorganeU5UC()
        {
            this.InitializeComponent();

            // Hernie starts unticked, so both side boxes begin disabled. This call must follow
            // InitializeComponent, which creates the boxes.
            this.EnableDisableHernie();
        }

        private void EnableDisableHernie()
        {
            if (!this._chU5BodyHernie.Checked)
            {
                // Disabling the side boxes leaves their bound values as they were.
                this._chU5BodyHernieLinks.Enabled = false;
                this._chU5BodyHernieRechts.Enabled = false;
                return;
            }

            this._chU5BodyHernieLinks.Enabled = true;
            this._chU5BodyHernieRechts.Enabled = true;
        }


        private void _chU5BodyHernie_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableHernie();
        }
    }
}
