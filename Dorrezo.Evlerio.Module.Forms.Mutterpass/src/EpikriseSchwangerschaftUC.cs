/*
 * Shows the pregnancy epicrisis of a Mutterpass document and lets the user edit it. The document's
 * EpikriseSchwangerschaft object becomes the binding source behind the designer bindings and the
 * error provider. The embedded status control's radio buttons and defaults button act on that same
 * object. A doctor-signature checkbox controls whether the author fields are shown and, when
 * checked, asks the object to fill in its signature.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win;
using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class EpikriseSchwangerschaftUC : ErrorProviderControl
    {

        public EpikriseSchwangerschaftUC()
        {
            InitializeComponent();
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;
            SetSignatureVisible();
        }

        /// <summary>
        /// Replacing the design-time type with the document's instance is what lets every designer
        /// binding and each later cast of DataSource reach the live object, so this assignment must
        /// come right after InitializeComponent.
        /// </summary>
        public EpikriseSchwangerschaftUC(MutterpassDocument doc)
        {
            InitializeComponent();
            _bsEpikriseSchwangerschaft.DataSource = doc.EpikriseSchwangerschaftInstance;
            _errorProvider.DataSource = _bsEpikriseSchwangerschaft;
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;

            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings
                .Add("Checked", doc.EpikriseSchwangerschaftInstance, "SchwangerschaftUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings
                .Add("Checked", doc.EpikriseSchwangerschaftInstance, "SchwangerschaftUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings
                .Add("Checked", doc.EpikriseSchwangerschaftInstance, "SchwangerschaftUntersuchungsstatusOffen");

            // Checking the box here raises CheckedChanged, which is already wired in
            // InitializeComponent and updates visibility and the signature. The explicit
            // SetSignatureVisible call covers the unchecked case, where no event fires.
            SetSignature(doc);
            SetSignatureVisible();

            doc.TerminbestimmungInstance.CalculateEntbindungstermin();

            // Limiting MaxDate to today rules out a future examination date.
            _dtpSchwangerschaftDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpSchwangerschaftDate);
        }

        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbSchwangerschaftArzt.Visible = true;
                _tbSchwangerschaftTitelArzt.Visible = true;
                _tbSchwangerschaftVornameArzt.Visible = true;
                _ulSchwangerschaftArzt.Visible = true;                    
            }
            else
            {
                _tbSchwangerschaftArzt.Visible = false;
                _tbSchwangerschaftTitelArzt.Visible = false;
                _tbSchwangerschaftVornameArzt.Visible = false;
                _ulSchwangerschaftArzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever checks the box, and only when the author last name is non-null and non-empty.
        /// It never unchecks it, so a document without an author keeps the designer default of
        /// unchecked.
        /// </summary>
        private void SetSignature(MutterpassDocument data)
        {
           
            //---- PDKV-596 Kontroll-Checkbox aktivieren/deaktivieren ---- 
            if (data != null && data.EpikriseSchwangerschaftInstance != null && ((ExaminationBO)data.EpikriseSchwangerschaftInstance).AuthorLastName != null
                && !string.Empty.Equals(((ExaminationBO)data.EpikriseSchwangerschaftInstance).AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
            
           
        }

        /// <summary>
        /// Methode eingefgt, in der der Author ausgefllt wird.
        /// </summary>
        private void FillSignature()
        {
            // Unchecking does nothing here, so author values already on the object stay as they
            // are.
            if (_chUnterschriftDesArztes.Checked)
                ((ExaminationBO)(EpikriseSchwangerschaft)_bsEpikriseSchwangerschaft.DataSource).FillSignature();
        }

        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((EpikriseSchwangerschaft)_bsEpikriseSchwangerschaft.DataSource).SetSchwangerschaftDefaults();
        }

        /// <summary>
        /// When the status is open, defaults are applied first. Visibility and the signature fill
        /// follow, so they act on the updated object.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            //---- PDKV-579 ----
            if (((EpikriseSchwangerschaft)_bsEpikriseSchwangerschaft.DataSource).SchwangerschaftUntersuchungsstatusOffen)
            {
                ((EpikriseSchwangerschaft)_bsEpikriseSchwangerschaft.DataSource).SetSchwangerschaftDefaults();
            }
            //---- PDKV-596 ----
            SetSignatureVisible();
             FillSignature();
        }
    }
}
