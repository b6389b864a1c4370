/*
 * Shows two bound check boxes and a 60-character comment box; the comment box is editable only
 * while the box bound to U9BodyFrueherkennungsuntersuchung is checked.
 */
using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class CErgaenzendeAngabenU9UC : Mutterpass.UI.ErrorProviderControl
    {
        public CErgaenzendeAngabenU9UC()
        {
            InitializeComponent();
            // Runs after InitializeComponent; the check box starts unchecked, so the comment box
            // starts read-only.
            EnableDisableFrueherkennung();
        }

        private void EnableDisableFrueherkennung()
        {
            if (!_chU9BodyFrueherkennungsuntersuchung.Checked)
            {
                // ReadOnly keeps the text and its binding and only blocks editing; the grey
                // background shows this.
                _tbU9BodyKommentarZuFrueherkennung.ReadOnly = true;
                _tbU9BodyKommentarZuFrueherkennung.BackColor = System.Drawing.Color.WhiteSmoke;
            }
            else
            {
                _tbU9BodyKommentarZuFrueherkennung.ReadOnly = false;
                _tbU9BodyKommentarZuFrueherkennung.BackColor = System.Drawing.Color.White;
            }
        }


        /// <summary>
        /// Also raised when the binding sets Checked from loaded data.
        /// </summary>
        private void _chU9BodyFrueherkennungsuntersuchung_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableFrueherkennung();
        }
    }
}
