/*
 * Combines the mother's puerperium epicrisis form with a table of per-child rows, and binds both
 * to one MutterpassDocument. The document constructor binds the mother object to the inner form's
 * binding source, error provider and three status radio buttons, then gives the table the child
 * list and the header and row control types. The doctor-signature checkbox drives the rest: its
 * handler may set defaults, shows or hides the doctor fields, and fills the signature on the bound
 * object. The handler is attached before SetSignature runs, so checking the box for a stored
 * author also runs it.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class EpikriseWochenbettKindGesamtUC : UserControl
    {
        /// <summary>
        /// Builds only the designer layout, with no data bound and no handlers attached.
        /// </summary>
        public EpikriseWochenbettKindGesamtUC()
        {
            InitializeComponent();
        }

        public EpikriseWochenbettKindGesamtUC(MutterpassDocument doc)
            : this()
        {
            // Subscribing before SetSignature means a stored author that checks the box also
            // triggers defaults, visibility and signature filling.
            epikriseWochenbettUC1._cbUnterschriftDesArztes.CheckedChanged += new EventHandler(_chUnterschriftDesArztes_CheckedChanged);

            // The handlers below cast this DataSource back to EpikriseWochenbettMutter, so it must
            // hold that type.
            epikriseWochenbettUC1._bSWochenbettBO.DataSource = doc.EpikriseWochenbettMutterInstance;
            epikriseWochenbettUC1._errorProvider.DataSource = epikriseWochenbettUC1._bSWochenbettBO;
            epikriseWochenbettUC1.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // Each radio button is bound to its own boolean status property of the mother object.
            epikriseWochenbettUC1.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.EpikriseWochenbettMutterInstance, "WochenbettBOUntersuchungsstatusMit");
            epikriseWochenbettUC1.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.EpikriseWochenbettMutterInstance, "WochenbettBOUntersuchungsstatusOhne");
            epikriseWochenbettUC1.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.EpikriseWochenbettMutterInstance, "WochenbettBOUntersuchungsstatusOffen");

            EpikriseWochenbettKindTableControlUC.Data = doc.EpikriseWochenbettKindList;
            // The table receives Types, not instances; these hidden designer instances only supply
            // their Type.
            EpikriseWochenbettKindTableControlUC.HeaderControl = epikriseWochenbettKindHeadUC1.GetType();
            EpikriseWochenbettKindTableControlUC.RowControl = epikriseWochenbettKindRowUC1.GetType();
            // InitView runs only after Data, HeaderControl and RowControl are set.
            EpikriseWochenbettKindTableControlUC.InitView(doc);

            //wenn eine Signkatur gespeichert ist, dann muss die Namenskomponente geaendert werden, damit diese Signatur taetig ist
            SetSignature(doc);

            // Needed even when SetSignature changes nothing, so the doctor fields match the
            // checkbox's initial state.
            SetSignatureVisible();
        }
        /// <summary>
        /// Shows or hides the doctor's name, title, first name and label together.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (epikriseWochenbettUC1._cbUnterschriftDesArztes.Checked)
            {
                epikriseWochenbettUC1._tbWochenbettArzt.Visible = true;
                epikriseWochenbettUC1._tbWochenbettArztTitel.Visible = true;
                epikriseWochenbettUC1._tbWochenbettArztVorname.Visible = true;
                epikriseWochenbettUC1._ulArzt.Visible = true;
            }
            else
            {
                epikriseWochenbettUC1._tbWochenbettArzt.Visible = false;
                epikriseWochenbettUC1._tbWochenbettArztTitel.Visible = false;
                epikriseWochenbettUC1._tbWochenbettArztVorname.Visible = false;
                epikriseWochenbettUC1._ulArzt.Visible = false;
            }

        }

        /// <summary>
        /// Only ever checks the box. A null document or mother object, or a null or empty
        /// AuthorLastName, leaves it unchanged.
        /// </summary>
        private void SetSignature(MutterpassDocument data)
        {
            if (null != data &&
               null != data.EpikriseWochenbettMutterInstance &&
               null != data.EpikriseWochenbettMutterInstance.AuthorLastName &&
               !string.Empty.Equals(data.EpikriseWochenbettMutterInstance.AuthorLastName))
            {
                epikriseWochenbettUC1._cbUnterschriftDesArztes.Checked = true;
            }

        }

        /// <summary>
        /// When the box is unchecked nothing is filled, and nothing is cleared.
        /// </summary>
        private void FillSignature()
        {
            if (epikriseWochenbettUC1._cbUnterschriftDesArztes.Checked)
            {
                ((EpikriseWochenbettMutter)epikriseWochenbettUC1._bSWochenbettBO.DataSource).FillSignature();
            }
        }

        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((EpikriseWochenbettMutter)epikriseWochenbettUC1._bSWochenbettBO.DataSource).SetWochenbettBODefaults();
        }

        /// <summary>
        /// Runs in this order: the defaults if the status is still open, then visibility, then the
        /// signature fill.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            // Wenn der Status noch auf Offen ist, dann werden die
            // Standardwerte gesetzt, damit
            // auf jeden Fall ein gesetzter Status in der Ausgabe erscheint
            if (((EpikriseWochenbettMutter)epikriseWochenbettUC1._bSWochenbettBO.DataSource).WochenbettBOUntersuchungsstatusOffen)
            {
                ((EpikriseWochenbettMutter)epikriseWochenbettUC1._bSWochenbettBO.DataSource).SetWochenbettBODefaults();
            }

            SetSignatureVisible();
            FillSignature();
        }
    }
}
