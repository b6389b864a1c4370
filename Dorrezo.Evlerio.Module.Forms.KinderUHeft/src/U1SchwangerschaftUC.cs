/*
 * Shows a pregnancy-data panel whose controls edit the U1BO of a KinderuntersuchungsheftBO, and
 * resizes itself when the risk-number group is opened or closed. The error provider reads from the
 * same binding source as the controls.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    using System.ComponentModel;
    using System.Drawing;

    public partial class U1SchwangerschaftUC : Mutterpass.UI.ErrorProviderControl
    {
        public U1SchwangerschaftUC()
        {
            InitializeComponent();
        }

        public U1SchwangerschaftUC(KinderuntersuchungsheftBO doc)
        {
            // InitializeComponent wird benötigt
            InitializeComponent();
            bindingSource1.DataSource = doc.U1BOInstanz;
            _errorProvider.DataSource = bindingSource1;
            // Keeps the mother's birth date from being set later than today.
            _dtpU1BodyGeburtsDatumMutter.MaxDate = DateTime.Today;
        }

        private void grpRisikonummern_ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // The handler runs before the state flips, so Expanded still holds the old value and
            // true means the group is collapsing.
            if (grpRisikonummern.Expanded)
            {
                //Form schrumpfen
                _gbU1BodySchwangerschaft.Size = new Size(_gbU1BodySchwangerschaft.Size.Width, 226);
                // The control stays 6 pixels taller than the group box (232 vs 226, 710 vs 704).
                Size = new Size(Size.Width, 232);
            }
            else
            {
                //Form vergrössern
                _gbU1BodySchwangerschaft.Size = new Size(_gbU1BodySchwangerschaft.Size.Width, 704);
                Size = new Size(Size.Width, 710);
            }
        }
    }
}
