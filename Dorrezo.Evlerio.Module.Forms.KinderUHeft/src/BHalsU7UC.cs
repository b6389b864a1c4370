/*
 * Shows check boxes bound through bindingSource1 to U7BO properties. The three heart action detail
 * boxes (beschleunigt, verlangsamt, unregelmäßig) are enabled only while _chU7BodyHerzaktion is
 * checked, and this rule is applied at construction and on every change of that box.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BHalsU7UC : Mutterpass.UI.ErrorProviderControl
    {
        public BHalsU7UC()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because the boxes only exist from then on;
            // the main box starts unchecked, so the detail boxes start disabled.
            EnableDisableHerzaktion();
        }

        private void EnableDisableHerzaktion()
        {
            if (!_chU7BodyHerzaktion.Checked)
            {
                _chU7BodyHerzaktionBeschleunigt.Enabled = false;
                _chU7BodyHerzaktionUnregelmaessig.Enabled = false;
                _chU7BodyHerzaktionVerlangsamt.Enabled = false;
                return;
            }
            _chU7BodyHerzaktionBeschleunigt.Enabled = true;
            _chU7BodyHerzaktionUnregelmaessig.Enabled = true;
            _chU7BodyHerzaktionVerlangsamt.Enabled = true;
        }

        private void _chU7BodyHerzaktion_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableHerzaktion();
        }

    }
}
