/*
 * Shows the findings of the U5 examination in three columns, A, B and C, built from child
 * controls, with the B column split into collapsible groups. The constructor that takes a document
 * points this control and each child control at the same U5BO object from doc.U5BOInstanz, so
 * every child edits one shared object. It then binds the three status radio buttons to that
 * object's status flags and sets IsCheckActive last. The defaults button switches the checks off,
 * writes the defaults through SetU5BODefaults, then switches them back on.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U5BefundeUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Builds the layout and wires the defaults button but assigns no object, so bindingSource1
        /// keeps the design-time type U5BO as its source.
        /// </summary>
        public U5BefundeUC()
        {
            InitializeComponent();
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                _btgbUntersuchungsstatusStandardwerte_Click;
        }

        public U5BefundeUC(KinderuntersuchungsheftBO doc)
        {
            InitializeComponent();
            // The error provider reads its errors from the object through bindingSource1, so the
            // binding source gets its object first.
            bindingSource1.DataSource = doc.U5BOInstanz;
            _errorProvider.DataSource = bindingSource1;

            // Each child control has its own bindingSource1 and _errorProvider, and the same two
            // assignments repeat for every child, all with the one doc.U5BOInstanz.
            aErfragteBefundeU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            aErfragteBefundeU5UC1._errorProvider.DataSource = aErfragteBefundeU5UC1.bindingSource1;

            bAugenU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bAugenU5UC1._errorProvider.DataSource = bAugenU5UC1.bindingSource1;

            bBauchorganeU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bBauchorganeU5UC1._errorProvider.DataSource = bBauchorganeU5UC1.bindingSource1;

            bBrustkorbU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bBrustkorbU5UC1._errorProvider.DataSource = bBrustkorbU5UC1.bindingSource1;

            bErhobeneBefundeU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bErhobeneBefundeU5UC1._errorProvider.DataSource = bErhobeneBefundeU5UC1.bindingSource1;

            bGeschlechtsorganeU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bGeschlechtsorganeU5UC1._errorProvider.DataSource = bGeschlechtsorganeU5UC1.bindingSource1;

            bGliedmassenU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bGliedmassenU5UC1._errorProvider.DataSource = bGliedmassenU5UC1.bindingSource1;

            bHalsU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bHalsU5UC1._errorProvider.DataSource = bHalsU5UC1.bindingSource1;

            bHautU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bHautU5UC1._errorProvider.DataSource = bHautU5UC1.bindingSource1;

            bHueftgelenkeU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bHueftgelenkeU5UC1._errorProvider.DataSource = bHueftgelenkeU5UC1.bindingSource1;

            bLungeU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bLungeU5UC1._errorProvider.DataSource = bLungeU5UC1.bindingSource1;

            bMotorikU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bMotorikU5UC1._errorProvider.DataSource = bMotorikU5UC1.bindingSource1;

            bOhrenU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bOhrenU5UC1._errorProvider.DataSource = bOhrenU5UC1.bindingSource1;

            bSchaedelU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bSchaedelU5UC1._errorProvider.DataSource = bSchaedelU5UC1.bindingSource1;

            bSkelettsystemU5UC1.bindingSource1.DataSource = doc.U5BOInstanz;
            bSkelettsystemU5UC1._errorProvider.DataSource = bSkelettsystemU5UC1.bindingSource1;

            cErgaenzendeAngabenU51.bindingSource1.DataSource = doc.U5BOInstanz;
            cErgaenzendeAngabenU51._errorProvider.DataSource = cErgaenzendeAngabenU51.bindingSource1;

            // Standardwert bestimmen, Übernahme in Currentpaket
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click +=
                _btgbUntersuchungsstatusStandardwerte_Click;

            // Prüfungsstatus UC
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.U5BOInstanz,
                "U5BOUntersuchungsstatusMit");
            // Each radio button has its own boolean property on the object, Mit, Ohne and Offen,
            // bound through its Checked property.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.U5BOInstanz,
                "U5BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.U5BOInstanz,
                "U5BOUntersuchungsstatusOffen");

            // Auslösen der Checkroutinen im BO
            ((U5BO) bindingSource1.DataSource).IsCheckActive = true;
        }

        /// <summary>
        /// Casts bindingSource1.DataSource to U5BO, so it needs the object set by the document
        /// constructor; the checks stay off only while SetU5BODefaults runs.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            // Setzen echter Standardwerte
            ((U5BO) bindingSource1.DataSource).IsCheckActive = false;
            ((U5BO) bindingSource1.DataSource).SetU5BODefaults();
            ((U5BO) bindingSource1.DataSource).IsCheckActive = true;
        }
    }
}
