/*
 * Builds the U6 findings screen: status bar, A section, B organ-system sections and C section, all
 * editing one U6BO. The document constructor points this control's binding source, and each of the
 * sixteen section controls' binding sources, at the same doc.U6BOInstanz. It then attaches each
 * section's error provider to that section's binding source, binds the three status radio buttons,
 * and turns IsCheckActive on. The defaults button writes defaults through that same U6BO instance.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U6BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        public U6BefundeUC()
        {
            InitializeComponent();

            // This constructor only wires the defaults button. bindingSource1 keeps the designer's
            // DataSource of typeof(U6BO), and no section control is given data.
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                _btgbUntersuchungsstatusStandardwerte_Click;
        }

        /// <summary>
        /// doc must not be null, since doc.U6BOInstanz is read right away.
        /// </summary>
        public U6BefundeUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();

            // This replaces the designer's typeof(U6BO) with the live instance. The casts to U6BO
            // further down depend on this value.
            bindingSource1.DataSource = doc.U6BOInstanz;

            // The error provider takes the errors it shows from bindingSource1, so it is set only
            // after the data source is assigned.
            _errorProvider.DataSource = bindingSource1;

            // Every section reads and writes the same U6BO object, not a copy of it per section.
            aErfragteBefundeU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            // Each section's error provider follows its own binding source, which is why it is set
            // right after that source's DataSource.
            aErfragteBefundeU6UC1._errorProvider.DataSource = aErfragteBefundeU6UC1.bindingSource1;
            bAugenU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bAugenU6UC1._errorProvider.DataSource = bAugenU6UC1.bindingSource1;
            bBauchorganeU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bBauchorganeU6UC1._errorProvider.DataSource = bBauchorganeU6UC1.bindingSource1;
            bBrustkorbU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bBrustkorbU6UC1._errorProvider.DataSource = bBrustkorbU6UC1.bindingSource1;
            bErhobeneBefundeU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bErhobeneBefundeU6UC1._errorProvider.DataSource = bErhobeneBefundeU6UC1.bindingSource1;
            bGeschlechtsorganeU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bGeschlechtsorganeU6UC1._errorProvider.DataSource = bGeschlechtsorganeU6UC1.bindingSource1;
            bGliedmassenU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bGliedmassenU6UC1._errorProvider.DataSource = bGliedmassenU6UC1.bindingSource1;
            bHalsU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bHalsU6UC1._errorProvider.DataSource = bHalsU6UC1.bindingSource1;
            bHautU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bHautU6UC1._errorProvider.DataSource = bHautU6UC1.bindingSource1;
            bHueftgelenkeU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bHueftgelenkeU6UC1._errorProvider.DataSource = bHueftgelenkeU6UC1.bindingSource1;
            bLungeU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bLungeU6UC1._errorProvider.DataSource = bLungeU6UC1.bindingSource1;
            bMotorikU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bMotorikU6UC1._errorProvider.DataSource = bMotorikU6UC1.bindingSource1;
            bOhrenU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bOhrenU6UC1._errorProvider.DataSource = bOhrenU6UC1.bindingSource1;
            bSchaedelU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bSchaedelU6UC1._errorProvider.DataSource = bSchaedelU6UC1.bindingSource1;
            bSkelettsystemU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            bSkelettsystemU6UC1._errorProvider.DataSource = bSkelettsystemU6UC1.bindingSource1;
            cErgaenzendeAngabenU6UC1.bindingSource1.DataSource = doc.U6BOInstanz;
            cErgaenzendeAngabenU6UC1._errorProvider.DataSource = cErgaenzendeAngabenU6UC1.bindingSource1;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                _btgbUntersuchungsstatusStandardwerte_Click;


            // These bindings go straight to the U6BO instance, not through bindingSource1.
            // IsCheckActive is set true only after all of them exist.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U6BOInstanz,
                "U6BOUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U6BOInstanz,
                "U6BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U6BOInstanz,
                "U6BOUntersuchungsstatusOffen");

            ((U6BO)bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// IsCheckActive is false only while SetU6BODefaults runs and is true after the click,
        /// whatever it was before.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((U6BO)bindingSource1.DataSource).IsCheckActive = false;

            ((U6BO)bindingSource1.DataSource).SetU6BODefaults();

            ((U6BO)bindingSource1.DataSource).IsCheckActive = true;
        }
    }
}
