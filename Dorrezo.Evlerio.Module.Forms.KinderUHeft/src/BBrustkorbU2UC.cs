/*
 * Shows six check boxes bound by CheckState through bindingSource1 to U2BO properties. The left
 * and right Schluesselbeinbruch boxes are enabled only while the main Schluesselbeinbruch box is
 * checked.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Common;



namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BBrustkorbU2UC : Mutterpass.UI.ErrorProviderControl
    {
        public BBrustkorbU2UC()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the boxes this reads, so the side
            // boxes start in the right state before any CheckedChanged event.
            EnableDisableSchluesselbeinbruch();
        }

        private void EnableDisableSchluesselbeinbruch()
        {
            if (!_chU2BodySchluesselbeinbruch.Checked)
            {
                _chU2BodySchluesselbeinbruchLinks.Enabled = false;
                _chU2BodySchluesselbeinbruchRechts.Enabled = false;
            }
            else
            {
                _chU2BodySchluesselbeinbruchLinks.Enabled = true;
                _chU2BodySchluesselbeinbruchRechts.Enabled = true;
            }
        }

        /// <summary>
        /// Hooked to the main box's CheckedChanged in the designer, so the side boxes follow every
        /// change, including ones from the binding.
        /// </summary>
        private void _chU2BodySchluesselbeinbruch_CheckedChanged( object sender, EventArgs e )
        {
            EnableDisableSchluesselbeinbruch();
        }


    }
}
