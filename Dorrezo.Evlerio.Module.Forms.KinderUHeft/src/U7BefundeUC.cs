/*
 * Builds the U7 findings view and connects every section to one U7BO object taken from the
 * document. The document constructor points the binding source of this control and of each nested
 * section control at doc.U7BOInstanz, points each error provider at its own binding source, and
 * binds the three status radio buttons to the U7BO status properties. Clicking the standard-values
 * button writes defaults into that U7BO, with its checking switched off while the defaults are
 * written.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Reflection;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U7BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Builds the layout and hooks the standard-values button, but binds no document, so
        /// bindingSource1 keeps the type-only source set in InitializeComponent.
        /// </summary>
        public U7BefundeUC()
        {
            InitializeComponent();

            this.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);

        }

        /// <summary>
        /// doc must not be null; its U7BOInstanz becomes the one object shared by every section, so
        /// a value changed in one section is the same value the other sections and the status
        /// buttons read.
        /// </summary>
        public U7BefundeUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            // Replaces the designer's type-only source with the live instance; the error provider
            // is pointed at the binding source only after that, so its errors come from this
            // instance.
            this.bindingSource1.DataSource = doc.U7BOInstanz;
            this._errorProvider.DataSource = bindingSource1;

            // Each nested section has its own bindingSource1 and _errorProvider, and every section
            // below is set up the same way: data source first, then the error provider on that
            // source.
            this.aErfragteBefundeU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.aErfragteBefundeU7UC1._errorProvider.DataSource = aErfragteBefundeU7UC1.bindingSource1;

            this.bAugenU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bAugenU7UC1._errorProvider.DataSource = bAugenU7UC1.bindingSource1;

            this.bBauchorganeU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bBauchorganeU7UC1._errorProvider.DataSource = bBauchorganeU7UC1.bindingSource1;

            this.bBrustkorbU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bBrustkorbU7UC1._errorProvider.DataSource = bBrustkorbU7UC1.bindingSource1;

            this.bErhobeneBefundeU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bErhobeneBefundeU7UC1._errorProvider.DataSource = bErhobeneBefundeU7UC1.bindingSource1;

            this.bGeschlechtsorganeU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bGeschlechtsorganeU7UC1._errorProvider.DataSource = bGeschlechtsorganeU7UC1.bindingSource1;

            this.bGliedmassenU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bGliedmassenU7UC1._errorProvider.DataSource = bGliedmassenU7UC1.bindingSource1;

            this.bHalsU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bHalsU7UC1._errorProvider.DataSource = bHalsU7UC1.bindingSource1;

            this.bHautU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bHautU7UC1._errorProvider.DataSource = bHautU7UC1.bindingSource1;

            this.bLungeU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bLungeU7UC1._errorProvider.DataSource = bLungeU7UC1.bindingSource1;

            this.bMotorikU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bMotorikU7UC1._errorProvider.DataSource = bMotorikU7UC1.bindingSource1;

            this.bMundU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bMundU7UC1._errorProvider.DataSource = bMundU7UC1.bindingSource1;

            this.bNaseU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bNaseU7UC1._errorProvider.DataSource = bNaseU7UC1.bindingSource1;

            this.bOhrenU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bOhrenU7UC1._errorProvider.DataSource = bOhrenU7UC1.bindingSource1;

            this.bSchaedelU7UC1.bindingSource1.DataSource = doc.U7BOInstanz;
            this.bSchaedelU7UC1._errorProvider.DataSource = bSchaedelU7UC1.bindingSource1;

            this.cErgaenzendeAngabenU71.bindingSource1.DataSource = doc.U7BOInstanz;
            this.cErgaenzendeAngabenU71._errorProvider.DataSource = cErgaenzendeAngabenU71.bindingSource1;

            this.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // Each radio button's Checked is bound to a separate boolean on the U7BO, so the three
            // buttons read and write "Mit", "Ohne" and "Offen" as three properties rather than one
            // value.
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U7BOInstanz, "U7BOUntersuchungsstatusMit");
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U7BOInstanz, "U7BOUntersuchungsstatusOhne");
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U7BOInstanz, "U7BOUntersuchungsstatusOffen");

            ((U7BO)this.bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Casts the binding source's data source to U7BO, so this handler expects the document
        /// constructor to have set it to a U7BO instance.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            //Verhindert, dass die Eigenschaften die Standardisierung noch einmal umstellen
            ((U7BO)this.bindingSource1.DataSource).IsCheckActive = false;

            ((U7BO)this.bindingSource1.DataSource).SetU7BODefaults();
            
            //Erlaubt die Standardisierung wieder beim Bearbeiten der Eigenschaften
            ((U7BO)this.bindingSource1.DataSource).IsCheckActive = true;
        }
    }
}
