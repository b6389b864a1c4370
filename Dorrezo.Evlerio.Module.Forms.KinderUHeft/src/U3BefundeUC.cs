/*
 * Shows the U3 findings page: a status header above three group boxes (A, B, C), where group B
 * stacks collapsible sections of findings sub-controls. The document constructor points this
 * control's binding source and that of each findings sub-control at the one U3BO object held by
 * the document, so every section edits the same instance. The status radio buttons are bound
 * directly to that object. Clicking the defaults button in the status header resets the object
 * through SetU3BODefaults with IsCheckActive switched off.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// U3BefundeUC
    /// </summary>
    public partial class U3BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// U3Befunde
        /// </summary>
        public U3BefundeUC()
        {
            // InitializeComponent creates untersuchungsstatusUC1, so it has to run before the
            // button's Click can be wired.
            InitializeComponent();
            // No U3 object is assigned here; the control keeps the designer's type-only data
            // source.
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
        }
		/// <summary>
        /// U3Befunde
        /// </summary>
        /// <param name="doc">Dokument</param>
        public U3BefundeUC(KinderuntersuchungsheftBO doc)
        {
            // Same order as the parameterless constructor: child controls must exist before their
            // binding sources are set.
            InitializeComponent();
            // The click handler later casts this DataSource to U3BO, so it must hold the
            // document's U3BOInstanz.
            bindingSource1.DataSource = doc.U3BOInstanz;
            // The error provider reads its errors through the binding source, so it is attached
            // after the DataSource is set.
            _errorProvider.DataSource = bindingSource1;
            // Every sub-control gets the same U3BOInstanz, then has its own error provider
            // attached to its own binding source, in that order.
            aErfragteBefundeU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            aErfragteBefundeU3UC1._errorProvider.DataSource = aErfragteBefundeU3UC1.bindingSource1;
            bAugenU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bAugenU3UC1._errorProvider.DataSource = bAugenU3UC1.bindingSource1;
            bBauchorganeU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bBauchorganeU3UC1._errorProvider.DataSource = bBauchorganeU3UC1.bindingSource1;
            bBrustkorbU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bBrustkorbU3UC1._errorProvider.DataSource = bBrustkorbU3UC1.bindingSource1;
            bErhobeneBefundeU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bErhobeneBefundeU3UC1._errorProvider.DataSource = bErhobeneBefundeU3UC1.bindingSource1;
            bGeschlechtsorganeU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bGeschlechtsorganeU3UC1._errorProvider.DataSource = bGeschlechtsorganeU3UC1.bindingSource1;
            bGliedmassenU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bGliedmassenU3UC1._errorProvider.DataSource = bGliedmassenU3UC1.bindingSource1;
            bHalsU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bHalsU3UC1._errorProvider.DataSource = bHalsU3UC1.bindingSource1;
            bHautU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bHautU3UC1._errorProvider.DataSource = bHautU3UC1.bindingSource1;
            bHueftgelenkeU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bHueftgelenkeU3UC1._errorProvider.DataSource = bHueftgelenkeU3UC1.bindingSource1;
            bLaborU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bLaborU3UC1._errorProvider.DataSource = bLaborU3UC1.bindingSource1;
            bLungeU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bLungeU3UC1._errorProvider.DataSource = bLungeU3UC1.bindingSource1;
            bMotorikU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bMotorikU3UC1._errorProvider.DataSource = bMotorikU3UC1.bindingSource1;
            bMundU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bMundU3UC1._errorProvider.DataSource = bMundU3UC1.bindingSource1;
            bOhrenU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bOhrenU3UC1._errorProvider.DataSource = bOhrenU3UC1.bindingSource1;
            bSchaedelU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            bSchaedelU3UC1._errorProvider.DataSource = bSchaedelU3UC1.bindingSource1;
            cErgaenzendeAngabenU3UC1.bindingSource1.DataSource = doc.U3BOInstanz;
            cErgaenzendeAngabenU3UC1._errorProvider.DataSource = cErgaenzendeAngabenU3UC1.bindingSource1;
            // Wired after all bindings, so a click always finds the document's U3 object in
            // bindingSource1.
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);

            // Each radio button's Checked is bound to its own boolean property; after these
            // bindings, IsCheckActive is switched on.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U3BOInstanz, "U3BOUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U3BOInstanz, "U3BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U3BOInstanz, "U3BOUntersuchungsstatusOffen");
            ((U3BO)bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Clears IsCheckActive while SetU3BODefaults writes the defaults, then sets it back to
        /// true, the state the document constructor leaves it in.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((U3BO)bindingSource1.DataSource).IsCheckActive = false;
            ((U3BO)bindingSource1.DataSource).SetU3BODefaults();
            ((U3BO)bindingSource1.DataSource).IsCheckActive = true;
        }
    }
}
