/*
 * Shows one U4BO finding as a main check box with right and left side check boxes, all bound
 * through bindingSource1; the side boxes are usable only while the main box is checked.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHueftgelenkeU4UC : Mutterpass.UI.ErrorProviderControl
    {
        public BHueftgelenkeU4UC()
        {
            InitializeComponent();
            EnableDisableDysplasieOderLuxationszeichen();
        }

        /// <summary>
        /// Changes only Enabled, so side values already set stay in the bound U4BO when the main
        /// box is cleared.
        /// </summary>
        private void EnableDisableDysplasieOderLuxationszeichen()
        {
            if (!_chU4BodyDysplasieOderLuxationszeichen.Checked)
            {
                _chU4BodyDysplasieOderLuxationszeichenLinks.Enabled = false;
                _chU4BodyDysplasieOderLuxationszeichenRechts.Enabled = false;
            }
            else
            {
                _chU4BodyDysplasieOderLuxationszeichenLinks.Enabled = true;
                _chU4BodyDysplasieOderLuxationszeichenRechts.Enabled = true;
            }
        }

        private void _chU4BodyDysplasieOderLuxationszeichen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableDysplasieOderLuxationszeichen();
        }
    }
}
