/*
 * Builds seven check boxes bound to U8BO and keeps each re./li. pair usable only while its main
 * box is ticked. Two enable routines set a pair's state from its main box, and the CheckedChanged
 * handlers wired in InitializeComponent call them, so ticking or unticking updates the pair at
 * once.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BAugenU8UC : Mutterpass.UI.ErrorProviderControl
	{
        public BAugenU8UC()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // Called once after InitializeComponent so both pairs match the boxes' starting state;
            // later changes, including values pushed in by the binding, arrive through
            // CheckedChanged.
            EnableDisableSchielen();
            EnableDisableSehschwaeche();
        }
        #region Methoden

        private void EnableDisableSchielen()
        {
            // Unticking only disables the side boxes; their bound values stay as they were.
            if (!_chU8BodySchielen.Checked)
            {
                _chU8BodySchielenLinks.Enabled = false;
                _chU8BodySchielenRechts.Enabled = false;
            }
            else
            {
                _chU8BodySchielenLinks.Enabled = true;
                _chU8BodySchielenRechts.Enabled = true;
            }
        }

        private void EnableDisableSehschwaeche()
        {			
            if (!this._chU8BodySehschwaeche.Checked)
            {
                _chU8BodySehschwaecheLinks.Enabled=false;
                _chU8BodySehschwaecheRechts.Enabled = false;
            }
            else
            {
                _chU8BodySehschwaecheLinks.Enabled=true;
                _chU8BodySehschwaecheRechts.Enabled = true;
            }
        }

        #endregion

        #region Events

        private void _chU8BodySchielen_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSchielen();
        }

        private void _chU8BodySehschwaeche_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableSehschwaeche();
        }

        #endregion
	}
}
