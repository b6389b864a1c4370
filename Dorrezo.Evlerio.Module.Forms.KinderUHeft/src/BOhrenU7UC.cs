/*
 * Shows a main checkbox bound to U7BodyHoerreaktionFehlt and two checkboxes for right and left,
 * each bound to its own U7BO property. The two side boxes can only be changed while the main box
 * is checked.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BOhrenU7UC : Mutterpass.UI.ErrorProviderControl
    {
        public BOhrenU7UC()
        {
            InitializeComponent();
            // Called after InitializeComponent so the side boxes start disabled while the main box
            // is unchecked.
            EnableDisableHoerreaktion();
        }



        /// <summary>
        /// Checked is also true for the Indeterminate state, so an indeterminate main box enables
        /// the sides too. Disabling leaves the side values unchanged.
        /// </summary>
        private void EnableDisableHoerreaktion()
        {
            if (!_chU7BodyHoerreaktionFehlt.Checked)
            {
                _chU7BodyHoerreaktionFehltLinks.Enabled = false;
                _chU7BodyHoerreaktionFehltRechts.Enabled = false;
            }
            else
            {
                _chU7BodyHoerreaktionFehltLinks.Enabled = true;
                _chU7BodyHoerreaktionFehltRechts.Enabled = true;
            }
        }


        /// <summary>
        /// Also fires when the binding changes the main box, keeping the sides in step with loaded
        /// data.
        /// </summary>
        private void _chU7BodyHoerreaktionFehlt_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHoerreaktion();
        }


    }
}
