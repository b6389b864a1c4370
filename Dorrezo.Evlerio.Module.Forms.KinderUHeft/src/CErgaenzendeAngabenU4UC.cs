/*
 * Collects further U4BO findings: four check boxes, two of which each unlock a 60-character
 * comment box, all bound through bindingSource1. Each comment box is read-only on a WhiteSmoke
 * background while its check box is cleared, and editable on White while it is checked. The
 * constructor sets both states after InitializeComponent, and each CheckedChanged handler repeats
 * this when the box changes.
 */
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class CErgaenzendeAngabenU4UC : Mutterpass.UI.ErrorProviderControl
    {
        public CErgaenzendeAngabenU4UC()
        {
            InitializeComponent();
            EnableDisableElternUnzufrieden();
            EnableDisableFrueherkennung();
        }

        /// <summary>
        /// ReadOnly leaves any existing comment in place, so clearing the check box does not clear
        /// the bound text.
        /// </summary>
        private void EnableDisableElternUnzufrieden()
        {
            if (!_chU4BodyElternUnzufrieden.Checked)
            {
                _tbU4BodyKommentarZuElternUnzufrieden.ReadOnly = true;
                _tbU4BodyKommentarZuElternUnzufrieden.BackColor = System.Drawing.Color.WhiteSmoke;
            }
            else
            {
                _tbU4BodyKommentarZuElternUnzufrieden.ReadOnly = false;
                _tbU4BodyKommentarZuElternUnzufrieden.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Same rule as above, for the comment about illness or operation since the last check-up.
        /// </summary>
        private void EnableDisableFrueherkennung()
        {
            if (!_chU4BodyFrueherkennungsuntersuchung.Checked)
            {
                _tbU4BodyKommentarFrueherkennung.ReadOnly = true;
                _tbU4BodyKommentarFrueherkennung.BackColor = System.Drawing.Color.WhiteSmoke;
            }
            else
            {
                _tbU4BodyKommentarFrueherkennung.ReadOnly = false;
                _tbU4BodyKommentarFrueherkennung.BackColor = System.Drawing.Color.White;
            }
        }

        private void _chU4BodyElternUnzufrieden_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableElternUnzufrieden();
        }

        private void _chU4BodyFrueherkennungsuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableFrueherkennung();
        }
    }
}
