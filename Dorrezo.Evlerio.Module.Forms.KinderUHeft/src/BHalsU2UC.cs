/*
 * Shows checkboxes bound to U2BO fields. The faster, slower and irregular detail boxes are enabled
 * only while the main heart-action box is checked.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    using System;

    public partial class BHalsU2UC : Mutterpass.UI.ErrorProviderControl
    {
        public BHalsU2UC()
        {
            this.InitializeComponent();

            // Sets the starting enabled state. Later changes, including those written in by
            // binding, arrive through CheckedChanged.
            this.EnableDisableHerzaktion();
        }

        private void EnableDisableHerzaktion()
        {
            // Disabling only greys out the detail boxes. Their checked values and bound data stay
            // as they are.
            if (this._chU2BodyHerzaktion.Checked == false)
            {
                this._chU2BodyHerzaktionBeschleunigt.Enabled = false;
                this._chU2BodyHerzaktionUnregelmaessig.Enabled = false;
                this._chU2BodyHerzaktionVerlangsamt.Enabled = false;
            }
            else
            {
                this._chU2BodyHerzaktionBeschleunigt.Enabled = true;
                this._chU2BodyHerzaktionUnregelmaessig.Enabled = true;
                this._chU2BodyHerzaktionVerlangsamt.Enabled = true;
            }
        }

        private void _chU2BodyHerzaktion_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableDisableHerzaktion();
        }
    }
}
