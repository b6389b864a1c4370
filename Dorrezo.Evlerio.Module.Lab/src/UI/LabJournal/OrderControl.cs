/*
 * Builds the order page of a lab journal by stacking three sub-controls in the designer's
 * three-row table: lab selection, patient selection and order details. MoreInitialization creates
 * each one, initialises it with this control and the document, docks it into its row and then
 * picks the first focus. EnableDisableControls and Close pass the call on to all three, so both
 * need MoreInitialization to have run first.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab.UI.LabJournal
{
    /// <summary>
    /// Order Lab Tests page for the LabJournalDocument
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class OrderControl : BaseLabControl
    {
        /// <summary>
        /// Holds null if Document is not a LabJournalDocument, since the cast uses "as".
        /// </summary>
        LabJournalDocument _Document;

        OrderLabSelectionUC _OrderLabSelectionUC;
        OrderPatientSelectionUC _OrderPatientSelectionUC;
        OrderDetailsUC _OrderDetailsUC;

        public OrderControl()
        {
            InitializeComponent();
        }

        #region Public methods

        internal override void MoreInitialization()
        {
            base.MoreInitialization();
            _Document = this.Document as LabJournalDocument;

            _OrderLabSelectionUC = new OrderLabSelectionUC();
            _OrderLabSelectionUC.BaseInit4UC(this, this.Document);
            _OrderLabSelectionUC.MoreInitialization();

            _OrderPatientSelectionUC = new OrderPatientSelectionUC();
            _OrderPatientSelectionUC.BaseInit4UC(this, this.Document);
            _OrderPatientSelectionUC.MoreInitialization();

            _OrderDetailsUC = new OrderDetailsUC();
            _OrderDetailsUC.BaseInit4UC(this, this.Document);
            _OrderDetailsUC.MoreInitialization();

            _OrderLabSelectionUC.Dock = DockStyle.Fill;
            _OrderPatientSelectionUC.Dock = DockStyle.Fill;
            _OrderDetailsUC.Dock = DockStyle.Fill;

            // Only row 1 has a 100 percent style, so patient selection takes the spare height
            // while rows 0 and 2 size to their content.
            _tlpContent.Controls.Add(_OrderLabSelectionUC, 0, 0);
            _tlpContent.Controls.Add(_OrderPatientSelectionUC, 0, 1);
            _tlpContent.Controls.Add(_OrderDetailsUC, 0, 2);

            // If more than one lab, set the focus on the lab selection control
            // Otherwise focus on the Patient Search
            if (_OrderLabSelectionUC.MoreThanOneLab())
            {
                _OrderLabSelectionUC.FocusLabSelection();
            }
            else
            {
                _OrderPatientSelectionUC.FocusPatientSearch();
            }

        }

        /// <summary>
        /// Sets the enable disable state for all controls
        /// </summary>
        public void EnableDisableControls()
        {
            // The three fields are set only in MoreInitialization; calling this before it throws
            // NullReferenceException.
            _OrderLabSelectionUC.EnableDisableControls();
            _OrderPatientSelectionUC.EnableDisableControls();
            _OrderDetailsUC.EnableDisableControls();
        }

        public void Close()
        {
            // Only deregisters events; the sub-controls are not disposed here.
            this.DeRegisterEvents();
            _OrderLabSelectionUC.DeRegisterEvents();
            _OrderPatientSelectionUC.DeRegisterEvents();
            _OrderDetailsUC.DeRegisterEvents();
        }

        #endregion

    }
}
