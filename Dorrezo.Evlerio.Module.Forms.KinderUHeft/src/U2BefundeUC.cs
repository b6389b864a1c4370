/*
 * Hosts the U2 examination findings form and ties it to one U2BO object. The designer part lays
 * out three columns of grouped child controls, with an examination-status control above them. The
 * constructor that takes a KinderuntersuchungsheftBO points this control's binding source and
 * error provider, and those of the child controls, at the same doc.U2BOInstanz, so an edit in any
 * bound child changes that one shared object. The status control's defaults button runs a handler
 * that rewrites that object's values while IsCheckActive is off.
 */
using System;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U2BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Builds the layout and wires the defaults button only. bindingSource1 keeps the type set
        /// in InitializeComponent rather than a U2BO instance, so no data is bound.
        /// </summary>
        public U2BefundeUC()
        {
            InitializeComponent();
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
        }

        /// <summary>
        /// doc must not be null, because its U2BOInstanz is read in the first binding step.
        /// </summary>
        public U2BefundeUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            bindingSource1.DataSource = doc.U2BOInstanz;
            // The error provider is attached after the binding source has its object, so it
            // reports against that U2BO instance.
            _errorProvider.DataSource = bindingSource1;

            // Each child has its own binding source and error provider, set in the same order as
            // above. Every child handled here gets the same U2BO reference.
            bAugenU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bAugenU2UC1._errorProvider.DataSource = bAugenU2UC1.bindingSource1;
            bBauchorganeU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bBauchorganeU2UC1._errorProvider.DataSource = bBauchorganeU2UC1.bindingSource1;
            bBrustkorbU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bBrustkorbU2UC1._errorProvider.DataSource = bBrustkorbU2UC1.bindingSource1;
            bErhobeneBefundeU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bErhobeneBefundeU2UC1._errorProvider.DataSource = bErhobeneBefundeU2UC1.bindingSource1;
            bGeschlechtsorganeU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bGeschlechtsorganeU2UC1._errorProvider.DataSource = bGeschlechtsorganeU2UC1.bindingSource1;
            bGliedmassenU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bGliedmassenU2UC1._errorProvider.DataSource = bGliedmassenU2UC1.bindingSource1;
            bHalsU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bHalsU2UC1._errorProvider.DataSource = bHalsU2UC1.bindingSource1;
            bHautU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bHautU2UC1._errorProvider.DataSource = bHautU2UC1.bindingSource1;
            bHueftgelenkeU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bHueftgelenkeU2UC1._errorProvider.DataSource = bHueftgelenkeU2UC1.bindingSource1;
            bLaborU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bLaborU2UC1._errorProvider.DataSource = bLaborU2UC1.bindingSource1;
            bLungeU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bLungeU2UC1._errorProvider.DataSource = bLungeU2UC1.bindingSource1;
            bMotorikU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bMotorikU2UC1._errorProvider.DataSource = bMotorikU2UC1.bindingSource1;
            bMundU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bMundU2UC1._errorProvider.DataSource = bMundU2UC1.bindingSource1;
            bNaseU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bNaseU2UC1._errorProvider.DataSource = bNaseU2UC1.bindingSource1;
            bOhrenU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bOhrenU2UC1._errorProvider.DataSource = bOhrenU2UC1.bindingSource1;
            bReifezeichenU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bReifezeichenU2UC1._errorProvider.DataSource = bReifezeichenU2UC1.bindingSource1;
            bSchaedelU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            bSchaedelU2UC1._errorProvider.DataSource = bSchaedelU2UC1.bindingSource1;
            aaErfragteBefundeU2UC1.bindingSource1.DataSource = doc.U2BOInstanz;
            aaErfragteBefundeU2UC1._errorProvider.DataSource = aaErfragteBefundeU2UC1.bindingSource1;
            cErgaenzendeAngabenU2UC2.bindingSource1.DataSource = doc.U2BOInstanz;
            cErgaenzendeAngabenU2UC2._errorProvider.DataSource = cErgaenzendeAngabenU2UC2.bindingSource1;

            // The handler casts bindingSource1.DataSource to U2BO, and that cast only holds once
            // this constructor has set it.
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // Each radio button's Checked is bound to its own U2BO property, so the chosen status
            // is read from and written back to the object.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U2BOInstanz, "U2BOUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U2BOInstanz, "U2BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U2BOInstanz, "U2BOUntersuchungsstatusOffen");

            ((U2BO)bindingSource1.DataSource).IsCheckActive = true;
        }

        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            U2BO u2 = (U2BO)bindingSource1.DataSource;
            // The flag is cleared while SetU2BODefaults writes the values and set true again
            // afterwards, matching the constructor's final state. If SetU2BODefaults throws, the
            // flag is left false.
            u2.IsCheckActive = false;
            u2.SetU2BODefaults();
            u2.IsCheckActive = true;
        }
    }
}
