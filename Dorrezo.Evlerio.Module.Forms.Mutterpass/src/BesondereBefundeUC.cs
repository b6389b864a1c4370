/*
 * Shows the anamnesis and course findings of a MutterpassDocument through two binding sources,
 * with checkboxes disabled and finding texts read-only, leaving the A/B comment box as the
 * editable field.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class BesondereBefundeUC : ErrorProviderControl
    {
        public BesondereBefundeUC()
        {
            InitializeComponent();
            _errorProvider.DataSource = _bsMutterpassDocument;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Enabled = false;
        }

        public BesondereBefundeUC(MutterpassDocument doc)
        {
            InitializeComponent();
            _bsMutterpassDocument.DataSource = doc;

            // The anamnesis fields bind to the document's nested AnamneseAllgemeinInstance, not to
            // the document itself.
            _bsAnamnese.DataSource = doc.AnamneseAllgemeinInstance;
            _errorProvider.DataSource = _bsMutterpassDocument;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Enabled = false;
        }

        private void _tbBesonderheitenAB_TextChanged(object sender, EventArgs e)
        {
            // While the examination status is open, non-empty comment text is refused. Clearing it
            // raises TextChanged again, but the empty text fails the check, so it does not loop.
            if (((MutterpassDocument) _bsMutterpassDocument.DataSource).AnamneseAllgemeinInstance.AnamneseAllgemeinUntersuchungsstatusOffen && !_tbBesonderheitenAB.Text.Equals(string.Empty))
            {
                MessageBox.Show(SR.Error_NoRiskNumbers, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _tbBesonderheitenAB.Text = null;
            }
        }
    }
}
