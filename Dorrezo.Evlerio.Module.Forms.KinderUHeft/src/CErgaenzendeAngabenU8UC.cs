/*
 * Pairs two checkboxes with 60-character comment boxes bound to U8BO. Each comment box is
 * read-only with a WhiteSmoke background while its checkbox is unchecked, and editable with white
 * when checked. The constructor sets both after InitializeComponent, and each CheckedChanged
 * handler refreshes only its own pair. The fluoride checkbox has no such link.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    using System;

    public partial class CErgaenzendeAngabenU8UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// ReadOnly is used instead of Enabled, so existing text stays visible, kept and bound when
        /// the box is unchecked.
        /// </summary>
        private void EnableDisableElternUnzufrieden()
        {
            if (!_chU8BodyElternUnzufrieden.Checked)
            {
                _tbU8BodyKommentarZuElternUnzufrieden.ReadOnly = true;
                _tbU8BodyKommentarZuElternUnzufrieden.BackColor = System.Drawing.Color.WhiteSmoke;
                return;
            }
            _tbU8BodyKommentarZuElternUnzufrieden.ReadOnly = false;
            _tbU8BodyKommentarZuElternUnzufrieden.BackColor = System.Drawing.Color.White;
        }

        private void EnableDisableFrueherkennung()
        {
            if (!chkBErgaenzendeAngabenErkrankungU8.Checked)
            {
                _tbU8BodyKommentarZuFrueherkennung.ReadOnly = true;
                _tbU8BodyKommentarZuFrueherkennung.BackColor = System.Drawing.Color.WhiteSmoke;
                return;
            }
            _tbU8BodyKommentarZuFrueherkennung.ReadOnly = false;
            _tbU8BodyKommentarZuFrueherkennung.BackColor = System.Drawing.Color.White;
        }

        public CErgaenzendeAngabenU8UC()
        {
            InitializeComponent();
            // Both calls are needed because the starting unchecked state raises no CheckedChanged.
            // Their order does not matter, since each touches separate controls.
            EnableDisableElternUnzufrieden();
            EnableDisableFrueherkennung();
        }
        private void _chU8BodyElternUnzufrieden_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableElternUnzufrieden();
        }

        private void chkBErgaenzendeAngabenErkrankungU8_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableFrueherkennung();
        }
    }
}
