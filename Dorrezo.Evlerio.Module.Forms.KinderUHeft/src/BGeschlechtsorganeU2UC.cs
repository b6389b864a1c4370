/*
 * Shows checkboxes bound to U2BO fields. The left and right side boxes stay enabled only while the
 * main box is checked. This is set once in the constructor and again on each CheckedChanged of the
 * main box.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    using System;

    public partial class BGeschlechtsorganeU2UC : Mutterpass.UI.ErrorProviderControl
    {
        public BGeschlechtsorganeU2UC()
        {
            this.InitializeComponent();

            // Sets the starting enabled state right after the controls are built. Later changes,
            // including values written in by binding, arrive through CheckedChanged.
            this.EnableDisableHodenhochstand();
        }

        private void EnableDisableHodenhochstand()
        {
            if (this._chU2BodyHodenhochstand.Checked == false)
            {
                this._chU2BodyHodenhochstandLinks.Enabled = false;
                this._chU2BodyHodenhochstandRechts.Enabled = false;
            }
            else
            {
                this._chU2BodyHodenhochstandLinks.Enabled = true;
                this._chU2BodyHodenhochstandRechts.Enabled = true;
            }
        }

        private void _chU2BodyHodenhochstand_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableHodenhochstand();
        }
    }
}
