/*
 * Shows a lab order's date, its choice between ordering by Anforderungs-Ident or by form, and the
 * Anforderungs-Ident text, all bound to the order of the current LabJournalDocument.
 * MoreInitialization must run first: it takes the document, binds the order, sets the initial
 * option and subscribes to the document's order, lab and Schein events. Each of those events, a
 * change of option and Refresh lead back to EnableDisableControls. That method enables or disables
 * the controls from the display mode, the order's accountability, its patient, its lab type and
 * HasUeberweisung, then recolours the mandatory-field label.
 */
using Dorrezo.Evlerio.Beo.Lab;

namespace Dorrezo.Evlerio.Module.Lab
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class OrderDetailsUC : BaseLabControl
    {
        #region --- Datastructures ---
        #region --- Members ---

        /// <summary>
        /// Stays null until MoreInitialization runs, and every handler and EnableDisableControls
        /// reads the order through it.
        /// </summary>
        private LabJournalDocument _Document;
        private LabHelper _Helper = LabHelper.GetInstance();
        #endregion 
        #endregion 

        public OrderDetailsUC()
        {
            InitializeComponent();

            this._btLabReferral.Visible = false;
        }

        internal override void MoreInitialization()
        {
            base.MoreInitialization();

            this._Document = this.Document as LabJournalDocument;

            this.EnableDisableControls();

            this._bsOrder.DataSource = this._Document.Order;
            // An empty Anforderungs-Ident gives false, which selects the second item, "Auftrag
            // über Formular"; any other text selects the first.
            this._osOrderOptions.Value = (this._Document.Order.AnforderungsIdent != string.Empty);
            this._osOrderOptions.Appearance.BackColorDisabled = System.Drawing.Color.White;

            // Subscribes to the same three events that DeRegisterEvents removes.
            RegisterEvents();
        }

        public void EnableDisableControls()
        {
            // The display mode only sets a baseline; the checks below can still disable single
            // controls.
            switch (this._Document.CurrentDisplayMode)
            {
                case LabHelper.DisplayMode.Read:
                    EnableDisableControls(false);
                    break;
                case LabHelper.DisplayMode.Edit:
                case LabHelper.DisplayMode.New:
                    EnableDisableControls(true);
                    break;
            }

            InitOrderDate();

            // A non-accountable order locks the whole control and returns early, so the
            // per-control rules and the label colouring are skipped.
            if ((this._Document.Order != null) && (! this._Helper.IsAccountable(this._Document.Order, this)))
            {
                this.EnableDisableControls(false);
                return;
            }

            this._btLabReferral.Visible = false;
            // The date is editable only once the order has a patient.
            this._dtOrderDate.Enabled = (this._Document.Order != null) && (this._Document.Order.Patient != null);

            if ((this._Document.Order != null) && (this._Document.Order.Lab != null))
            {
                if (LabType.Internal == this._Document.Order.Lab.LabType)
                {
                    // Internal labs always use the first item, the Anforderungs-Ident. When this
                    // changes the selection, the ValueChanged handler sets HasUeberweisung to
                    // false.
                    this._osOrderOptions.Enabled = false;
                    this._osOrderOptions.CheckedIndex = 0;
                }
                else
                {
                    this._osOrderOptions.Enabled = (this._Document.Order.Patient != null);
                }
            }
            // Like the checks above, this line and the next test Order for null first, so without
            // an order both controls stay disabled.
            this._tbAnforderungsIdent.Enabled = (this._Document.Order != null) && !this._Document.Order.HasUeberweisung && (this._Document.Order.Patient != null);

            // The referral button is enabled exactly when the order takes the form route.
            this._btLabReferral.Enabled = (this._Document.Order != null) && this._Document.Order.HasUeberweisung;

            SetLabelsOfMandatoryFieldsRed();
        }

        public override void Refresh()
        {
            base.Refresh();

            this.EnableDisableControls();
        }

        internal override void RegisterEvents()
        {
            this._Document.OrderChanged += this.OnOrderChanged;
            this._Document.LabChanged += this.OnLabChanged;
            this._Document.ScheinChanged += this.OnScheinChanged;
        }

        internal override void DeRegisterEvents()
        {
            this._Document.OrderChanged -= this.OnOrderChanged;
            this._Document.LabChanged -= this.OnLabChanged;
            this._Document.ScheinChanged -= this.OnScheinChanged;
        }

        private void InitOrderDate()
        {
            if (this._Document.Order != null)
            {
                // Clearing the value first means the editor is reset even when the next assignment
                // matches its old value.
                this._dtOrderDate.Value = null;

                // MinValue counts as no date: today's date is shown and also written back to the
                // order.
                if (this._Document.Order.OrderDate == System.DateTime.MinValue)
                {
                    this._dtOrderDate.Value = System.DateTime.Today;
                    this._Document.Order.OrderDate = System.DateTime.Today;
                }
                else
                {
                    this._dtOrderDate.Value = this._Document.Order.OrderDate;
                }
            }
        }

        private void SetLabelsOfMandatoryFieldsRed()
        {
            // The label turns red only when the box is enabled and holds nothing but whitespace,
            // so "  " gives red and a disabled empty box stays black.
            this._ulAnforderungsIdent.ForeColor = this._tbAnforderungsIdent.Text.Trim() == string.Empty && this._tbAnforderungsIdent.Enabled ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }

        #region --- Events ---
        #region --- Handlers ---
        private void OnOrderChanged(object sender, System.EventArgs pArgs)
        {
            if (this._Document.Order != null)
            {
                // Rebinds so the bound controls show the newly assigned order.
                this._bsOrder.DataSource = this._Document.Order;
                this.EnableDisableControls();
            }
        }

        private void OnLabChanged(object sender, System.EventArgs pArgs)
        {
            this.EnableDisableControls();
        }

        private void OnScheinChanged(object sender, System.EventArgs pArgs)
        {
            // Reacts only to Schein changes of the order this control currently shows.
            if ((sender is Order) && ((sender as Order) == this._Document.Order))
            {
                this.EnableDisableControls();
            }
        }

        private void _osOrderOptions_ValueChanged(object sender, System.EventArgs e)
        {
            // Index 1 is "Auftrag über Formular", so choosing it sets HasUeberweisung and index 0
            // clears it.
            this._Document.Order.HasUeberweisung = (1 == this._osOrderOptions.CheckedIndex);
            this.EnableDisableControls();
        }

        private void _btLabReferral_Click(object sender, System.EventArgs e)
        {
        }

        private void _tbAnforderungsIdent_TextChanged(object sender, System.EventArgs e)
        {
            this.SetLabelsOfMandatoryFieldsRed();
        }
        #endregion 
        #endregion
    }
}
