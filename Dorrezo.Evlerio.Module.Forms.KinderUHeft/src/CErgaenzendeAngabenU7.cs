/*
 * Shows U7 supplementary entries bound to a U7BO: a fluoride checkbox and two checkbox-and-comment
 * pairs, with each comment limited to 60 characters. Each comment box can be edited only while its
 * checkbox is checked. Otherwise it is read-only and grey, and its text is kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;



namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class CErgaenzendeAngabenU7 : Mutterpass.UI.ErrorProviderControl
    {
        public CErgaenzendeAngabenU7()
        {
            InitializeComponent();
            // Sets the starting state of both comment boxes. Later changes arrive through the
            // CheckedChanged handlers.
            EnableDisableElternUnzufrieden();
            EnableDisableFrueherkennung();
        }
        private void EnableDisableElternUnzufrieden()
        {
            // An indeterminate checkbox also counts as checked here.
            if (!_chU7BodyElternUnzufrieden.Checked)
            {
                _tbU7BodyKommentarZuElternUnzufrieden.ReadOnly = true;
                // Because ReadOnly is used instead of Enabled, the text stays visible and
                // selectable. WhiteSmoke marks the box as locked.
                _tbU7BodyKommentarZuElternUnzufrieden.BackColor = Color.WhiteSmoke;
            }
            else
            {
                _tbU7BodyKommentarZuElternUnzufrieden.ReadOnly = false;
                _tbU7BodyKommentarZuElternUnzufrieden.BackColor = Color.White;
            }
        }
        
        private void EnableDisableFrueherkennung()
        {
            if (!_chU7BodyFrueherkennungsuntersuchung.Checked)
            {
                _tbU7BodyKommentarZuFrueherkennung.ReadOnly = true;
                _tbU7BodyKommentarZuFrueherkennung.BackColor = Color.WhiteSmoke;
            }
            else
            {
                _tbU7BodyKommentarZuFrueherkennung.ReadOnly = false;
                _tbU7BodyKommentarZuFrueherkennung.BackColor = Color.White;
            }
        }

        private void _chU7BodyElternUnzufrieden_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableElternUnzufrieden();
        }

        /// <summary>
        /// Also runs when bound data sets the checkbox, so a loaded record unlocks its comment.
        /// </summary>
        private void _chU7BodyFrueherkennungsuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableFrueherkennung();
        }

    }
}
