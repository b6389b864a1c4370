/*
 * Shows eye findings as check boxes bound to U9BO flags, and enables the right and left boxes for
 * squint and for weak sight only while the matching main box is checked. The constructor sets this
 * state once after InitializeComponent, and the main boxes' CheckedChanged handlers keep it
 * current.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BAugenU9UC : Mutterpass.UI.ErrorProviderControl
    {
        public BAugenU9UC()
        {
            InitializeComponent();
            EnableDisableSchielen();
            EnableDisableSehschwaeche();
        }

        /// <summary>
        /// Disabling changes only Enabled, so a side box that was checked keeps its bound value.
        /// </summary>
        private void EnableDisableSchielen()
        {
            if (_chU9BodySchielen.Checked)
            {
                _chU9BodySchielenLinks.Enabled = true;
                _chU9BodySchielenRechts.Enabled = true;
            }
            else
            {
                _chU9BodySchielenLinks.Enabled = false;
                _chU9BodySchielenRechts.Enabled = false;
            }

        }

        private void EnableDisableSehschwaeche()
        {
            if (_chU9BodySehschwaeche.Checked)
            {
                _chU9BodySehschwaecheLinks.Enabled = true;
                _chU9BodySehschwaecheRechts.Enabled = true;
            }
            else
            {
                _chU9BodySehschwaecheLinks.Enabled = false;
                _chU9BodySehschwaecheRechts.Enabled = false;
            }

        }

        private void _chU9BodySchielen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSchielen();
        }

        private void _chU9BodySehschwaeche_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSehschwaeche();
        }
    }
}
