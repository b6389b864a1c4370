/*
 * Records a new payment or edits an existing one for a patient, and splits that payment across the
 * patient's invoices as PaymentDetail entries. The constructor that is chosen sets the starting
 * state: a blank new payment, a new payment prefilled from filter criteria, an existing payment
 * with its details, or a fixed patient and invoice. A patient is picked through the txtPatient
 * search, the lstPatients result list and SelectItem, which stores the loaded Patient in
 * txtPatient.Tag and fills lvInvoices with that patient's invoices for the current cost center.
 * The assign and remove buttons change the shared _invoiceRelations list and then redraw the
 * invoice list, and calculateMaxAmount caps every amount that is assigned. On OK, validateInputs
 * runs first, and saveChanges writes through plService only when the inputs pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;

using Dorrezo.Common.Services;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Accounting;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    /// <summary>
    /// State is kept in control Tags: txtAmount.Tag holds the payment being edited, txtPatient.Tag
    /// holds the chosen Patient (null until one is picked), and each lvInvoices item's Tag holds
    /// its Invoice.
    /// </summary>
    public class PLEditPaymentDialog : DialogBase
    {

        /// <summary>
        /// These fields are filled once by InitializeServices. FindPatients and
        /// findInvoicesByPatient do nothing when their service is null, but the constructors and
        /// SelectItem call patService directly.
        /// </summary>
        private IPatientManagementService patService = null;
        private IPrivateLiquidationService plService = null;
        private IUserManagementService userService = null;

        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblPaymenttype;
        private System.Windows.Forms.ComboBox cbPaymentType;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.TextBox txtPatient;
        private UltraDateTimeEditor udtDate;
        private System.Windows.Forms.Button btnresetPatient;
        private System.Windows.Forms.GroupBox gbRelations;
        private System.Windows.Forms.ListView lvInvoices;
        private System.Windows.Forms.ColumnHeader colInvNr;
        private System.Windows.Forms.ColumnHeader colAmount;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colTeilbetrag;
        private System.Windows.Forms.TextBox txtAmountInv;
        private System.Windows.Forms.Button btnUseAll;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnChangeRelation;
        private System.Windows.Forms.ColumnHeader colAmountPayed;
        private System.Windows.Forms.Button btnDeleteRelation;
        private System.Windows.Forms.ListBox lstPatients;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDetLabel;
        private System.Windows.Forms.Label lblAmountInv;

        /// <summary>
        /// Only the payment-editing constructor sets this to true. saveChanges reads it to decide
        /// between updating the payment in txtAmount.Tag and creating a new PaymentExtended.
        /// </summary>
        private bool isInEditmode = false;
        /// <summary>
        /// Holds at most one PaymentDetail per invoice, because btnChangeRelation reuses an
        /// existing entry. Removing an assignment only sets Deleted, so flagged entries stay in the
        /// list and are passed to saveChanges. In edit mode this field is replaced by the payment's
        /// own Details list, so changes made here change that list. The reset button is the only
        /// thing that empties it.
        /// </summary>
        private List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail> _invoiceRelations = new List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail>();

        /// <summary>
        /// InitializeComponent must run before InitializeControls, which writes to the controls it
        /// creates. The reset button starts enabled here, overriding the designer value; the
        /// constructors that fix the patient disable it again.
        /// </summary>
        public PLEditPaymentDialog()
        {
            isInEditmode = false;
            InitializeComponent();
            this.Text = "Zahlung erfassen";
            InitializeControls();
            InitializeServices();
            btnresetPatient.Enabled= true;
        }

        /// <summary>
        /// The booking date uses datumBis first and falls back to datumAb, and each one is used
        /// only if it is not later than udtDate.MaxDate, which is today. Example: datumBis is
        /// tomorrow and datumAb is last week, so last week is used. The patient search uses the
        /// number before the name and auto-selects when exactly one patient matches.
        /// </summary>
        public PLEditPaymentDialog(FilterCriteria filterData) : this()
        {
            if (filterData.datumBis.HasValue && filterData.datumBis.Value <= udtDate.MaxDate)
            {
                udtDate.DateTime = filterData.datumBis.Value;
            }
            else if(filterData.datumAb.HasValue && filterData.datumAb.Value <= udtDate.MaxDate)
            {
                udtDate.DateTime = filterData.datumAb.Value;
            }

            if (filterData.pNR.HasValue)
            {
                FindPatients(filterData.pNR.Value.ToString(),true);
            }
            else if (!string.IsNullOrEmpty(filterData.pName))
            {
                FindPatients(filterData.pName,true);
            }

            // The invoice number is only used when the search above auto-selected a single
            // patient, which leaves the patient in txtPatient.Tag. In that case FindPatients has
            // already filled the list, so it is only drawn again here if it is empty.
            if (!string.IsNullOrEmpty(filterData.rNr))
            {
                if (txtPatient.Tag != null)
                {
                    var tmpPatient = txtPatient.Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
                    if (tmpPatient != null)
                    {
                        var tmpInvoices = findInvoicesByPatient(tmpPatient.PatientID, tmpPatient.Name, tmpPatient.PatientNumber);
                        if (lvInvoices.Items.Count == 0)
                            showInvoicesInListView(tmpInvoices);

                        // The payment amount is prefilled with what the invoice still needs, using
                        // the invoice total as the cap. No relations exist yet, so for a total of
                        // 100 with 30 paid the result is 70. Selecting the invoice then fires
                        // lvInvoices_SelectedIndexChanged, which fills the assignment field with
                        // min(70, 70) = 70.
                        var tmpSelInvoice = tmpInvoices.Find(item => item.InvoiceNr.CompareTo(filterData.rNr) == 0);
                        if (tmpSelInvoice != null)
                        {
                            txtAmount.Text = calculateMaxAmount(tmpSelInvoice, tmpSelInvoice.Amount).ToString();
                            selectInvoiceByID(tmpSelInvoice.InvoiceID);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// this() has already set the title and defaults, so these assignments override them. For a
        /// payment flagged Deleted, none of its values are loaded, the patient field stays editable
        /// and the reset button stays enabled.
        /// </summary>
        public PLEditPaymentDialog(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Payment paymentToEdit):this()
        {
            isInEditmode = true;
            this.Text = "Zahlung bearbeiten";
            txtAmount.Tag = paymentToEdit;

            if (!paymentToEdit.Deleted)
{
            txtAmount.Text = paymentToEdit.Amount.ToString();
            if(paymentToEdit.PaymentDate.HasValue)
                udtDate.DateTime = paymentToEdit.PaymentDate.Value;
                 
            // The index is cast from the enum value, and saveChanges casts SelectedIndex back the
            // same way. The two conversions mirror each other through the combo order that
            // FillComboBoxEnum produces.
            cbPaymentType.SelectedIndex = (int)paymentToEdit.Type;
            txtNotes.Text = paymentToEdit.Notes;
            try
            {
                Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient = patService.GetPatientByID(paymentToEdit.PatientID, this);
                txtPatient.Tag = tmpPatient;
                // The field is disabled before Text is set, so txtPatient_TextChanged does not
                // start a new search for the generated display text.
                txtPatient.Enabled = false;
                txtPatient.Text = getPatientName(tmpPatient);

                var tmpInvoices = findInvoicesByPatient(tmpPatient.PatientID, tmpPatient.Name, tmpPatient.PatientNumber);
                // Only a PaymentExtended carries Details. A plain Payment, or one with no details,
                // leaves _invoiceRelations as the empty list from the field initialiser.
                if (paymentToEdit is Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended)
                {
                    Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended tmpPayment = paymentToEdit as Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended;
                    if (tmpPayment.Details != null && tmpPayment.Details.Count > 0)
                    {
                        _invoiceRelations = tmpPayment.Details;
                    }
                }
                // The relations must be loaded before this call, because showInvoicesInListView
                // reads each invoice's assigned amount, and whether the row is shown at all, from
                // _invoiceRelations.
                showInvoicesInListView(tmpInvoices);
            }
            finally
            {
                // This runs even if loading the patient or the invoices throws, so the patient of
                // an edited payment can never be swapped through the reset button.
                btnresetPatient.Enabled = false;
            }//try
}
        }

        /// <summary>
        /// Locks the dialog to one patient and prefills the payment with the chosen invoice's
        /// remaining amount. selectInvoiceByID runs after the list is drawn so that the item
        /// exists; if the ID is not in the list, nothing is selected.
        /// </summary>
        public PLEditPaymentDialog(long patientID, long invoiceID) : this()
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient = patService.GetPatientByID(patientID, this);
            // Disabling the field before Text is set keeps txtPatient_TextChanged from searching
            // again.
            txtPatient.Enabled = false;
            txtPatient.Tag = tmpPatient;
            txtPatient.Text = getPatientName(tmpPatient);
            var tmpInvoices = findInvoicesByPatient(tmpPatient.PatientID, tmpPatient.Name, tmpPatient.PatientNumber);
            showInvoicesInListView(tmpInvoices);
            var tmpInvoice = tmpInvoices.Find(item => item.InvoiceID == invoiceID);
            if (tmpInvoice != null)
            {
                txtAmount.Text = calculateMaxAmount(tmpInvoice, tmpInvoice.Amount).ToString();
            }

            selectInvoiceByID(invoiceID);

            btnresetPatient.Enabled = false;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.udtDate = new UltraDateTimeEditor();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblPaymenttype = new System.Windows.Forms.Label();
            this.cbPaymentType = new System.Windows.Forms.ComboBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtPatient = new System.Windows.Forms.TextBox();
            this.lblPatient = new System.Windows.Forms.Label();
            this.btnresetPatient = new System.Windows.Forms.Button();
            this.gbRelations = new System.Windows.Forms.GroupBox();
            this.btnDeleteRelation = new System.Windows.Forms.Button();
            this.btnChangeRelation = new System.Windows.Forms.Button();
            this.btnUseAll = new System.Windows.Forms.Button();
            this.lblDetails = new System.Windows.Forms.Label();
            this.txtAmountInv = new System.Windows.Forms.TextBox();
            this.lblAmountInv = new System.Windows.Forms.Label();
            this.lvInvoices = new System.Windows.Forms.ListView();
            this.colInvNr = new System.Windows.Forms.ColumnHeader();
            this.colAmount = new System.Windows.Forms.ColumnHeader();
            this.colAmountPayed = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colTeilbetrag = new System.Windows.Forms.ColumnHeader();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lstPatients = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDetLabel = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtDate)).BeginInit();
            this.gbRelations.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.lstPatients);
            this.ContentPanel.Controls.Add(this.gbRelations);
            this.ContentPanel.Controls.Add(this.btnresetPatient);
            this.ContentPanel.Controls.Add(this.lblPatient);
            this.ContentPanel.Controls.Add(this.txtPatient);
            this.ContentPanel.Controls.Add(this.txtNotes);
            this.ContentPanel.Controls.Add(this.lblNotes);
            this.ContentPanel.Controls.Add(this.lblPaymenttype);
            this.ContentPanel.Controls.Add(this.cbPaymentType);
            this.ContentPanel.Controls.Add(this.lblDate);
            this.ContentPanel.Controls.Add(this.txtAmount);
            this.ContentPanel.Controls.Add(this.lblAmount);
            this.ContentPanel.Controls.Add(this.udtDate);
            this.ContentPanel.Size = new System.Drawing.Size(804, 411);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(659, 36);
            this.BtnPanel.TabIndex = 1;
            // 
            // udtDate
            // 
            this.udtDate.Location = new System.Drawing.Point(104, 38);
            this.udtDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.udtDate.Name = "udtDate";
            this.udtDate.Size = new System.Drawing.Size(119, 21);
            this.udtDate.TabIndex = 4;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Location = new System.Drawing.Point(14, 15);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(57, 13);
            this.lblAmount.TabIndex = 1;
            this.lblAmount.Text = "Summe (€)";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(104, 12);
            this.txtAmount.MaxLength = 15;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(119, 20);
            this.txtAmount.TabIndex = 2;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.txtAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmount_Validating);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.Color.Transparent;
            this.lblDate.Location = new System.Drawing.Point(14, 42);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(84, 13);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "Buchungsdatum";
            // 
            // lblPaymenttype
            // 
            this.lblPaymenttype.AutoSize = true;
            this.lblPaymenttype.BackColor = System.Drawing.Color.Transparent;
            this.lblPaymenttype.Location = new System.Drawing.Point(241, 15);
            this.lblPaymenttype.Name = "lblPaymenttype";
            this.lblPaymenttype.Size = new System.Drawing.Size(80, 13);
            this.lblPaymenttype.TabIndex = 7;
            this.lblPaymenttype.Text = "Art der Zahlung";
            // 
            // cbPaymentType
            // 
            this.cbPaymentType.FormattingEnabled = true;
            this.cbPaymentType.Location = new System.Drawing.Point(331, 12);
            this.cbPaymentType.Name = "cbPaymentType";
            this.cbPaymentType.Size = new System.Drawing.Size(119, 21);
            this.cbPaymentType.TabIndex = 8;
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(546, 12);
            this.txtNotes.MaxLength = 499;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(211, 48);
            this.txtNotes.TabIndex = 10;
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.BackColor = System.Drawing.Color.Transparent;
            this.lblNotes.Location = new System.Drawing.Point(467, 12);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(73, 13);
            this.lblNotes.TabIndex = 9;
            this.lblNotes.Text = "Bemerkungen";
            // 
            // txtPatient
            // 
            this.txtPatient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtPatient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtPatient.Location = new System.Drawing.Point(129, 77);
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Size = new System.Drawing.Size(489, 20);
            this.txtPatient.TabIndex = 12;
            this.txtPatient.TextChanged += new System.EventHandler(this.txtPatient_TextChanged);
            this.txtPatient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPatient_KeyDown);
            // 
            // lblPatient
            // 
            this.lblPatient.AutoSize = true;
            this.lblPatient.Location = new System.Drawing.Point(14, 81);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(105, 13);
            this.lblPatient.TabIndex = 11;
            this.lblPatient.Text = "zugeordneter Patient";
            // 
            // btnresetPatient
            // 
            this.btnresetPatient.Enabled = false;
            this.btnresetPatient.Location = new System.Drawing.Point(629, 77);
            this.btnresetPatient.Name = "btnresetPatient";
            this.btnresetPatient.Size = new System.Drawing.Size(122, 20);
            this.btnresetPatient.TabIndex = 13;
            this.btnresetPatient.Text = "Zurücksetzen";
            this.btnresetPatient.UseVisualStyleBackColor = true;
            this.btnresetPatient.Click += new System.EventHandler(this.btnresetPatient_Click);
            // 
            // gbRelations
            // 
            this.gbRelations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRelations.Controls.Add(this.lblDetLabel);
            this.gbRelations.Controls.Add(this.btnDeleteRelation);
            this.gbRelations.Controls.Add(this.btnChangeRelation);
            this.gbRelations.Controls.Add(this.btnUseAll);
            this.gbRelations.Controls.Add(this.lblDetails);
            this.gbRelations.Controls.Add(this.txtAmountInv);
            this.gbRelations.Controls.Add(this.lblAmountInv);
            this.gbRelations.Controls.Add(this.lvInvoices);
            this.gbRelations.Location = new System.Drawing.Point(17, 182);
            this.gbRelations.Name = "gbRelations";
            this.gbRelations.Size = new System.Drawing.Size(768, 223);
            this.gbRelations.TabIndex = 0;
            this.gbRelations.TabStop = false;
            this.gbRelations.Text = "zugeordnete Rechnungen";
            // 
            // btnDeleteRelation
            // 
            this.btnDeleteRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteRelation.Enabled = false;
            this.btnDeleteRelation.Location = new System.Drawing.Point(612, 192);
            this.btnDeleteRelation.Name = "btnDeleteRelation";
            this.btnDeleteRelation.Size = new System.Drawing.Size(142, 23);
            this.btnDeleteRelation.TabIndex = 6;
            this.btnDeleteRelation.Text = "Zuordnung &entfernen";
            this.toolTip1.SetToolTip(this.btnDeleteRelation, "Hebt die Zuordnung auf");
            this.btnDeleteRelation.UseVisualStyleBackColor = true;
            this.btnDeleteRelation.Click += new System.EventHandler(this.btnDeleteRelation_Click);
            // 
            // btnChangeRelation
            // 
            this.btnChangeRelation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeRelation.Location = new System.Drawing.Point(612, 163);
            this.btnChangeRelation.Name = "btnChangeRelation";
            this.btnChangeRelation.Size = new System.Drawing.Size(142, 23);
            this.btnChangeRelation.TabIndex = 5;
            this.btnChangeRelation.Text = "&Zuordnen";
            this.toolTip1.SetToolTip(this.btnChangeRelation, "Ordnet die Zahlung der Rechnung zu");
            this.btnChangeRelation.UseVisualStyleBackColor = true;
            this.btnChangeRelation.Click += new System.EventHandler(this.btnChangeRelation_Click);
            // 
            // btnUseAll
            // 
            this.btnUseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUseAll.Location = new System.Drawing.Point(612, 97);
            this.btnUseAll.Name = "btnUseAll";
            this.btnUseAll.Size = new System.Drawing.Size(142, 51);
            this.btnUseAll.TabIndex = 4;
            this.btnUseAll.Text = "&Maximale verfügbare / notwendige Summe";
            this.toolTip1.SetToolTip(this.btnUseAll, "Dieser Rechnung den kompletten Betrag zuordnen");
            this.btnUseAll.UseVisualStyleBackColor = true;
            this.btnUseAll.Click += new System.EventHandler(this.btnUseAll_Click);
            // 
            // lblDetails
            // 
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetails.AutoEllipsis = true;
            this.lblDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetails.Location = new System.Drawing.Point(607, 33);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(153, 13);
            this.lblDetails.TabIndex = 1;
            // 
            // txtAmountInv
            // 
            this.txtAmountInv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmountInv.Location = new System.Drawing.Point(612, 71);
            this.txtAmountInv.Name = "txtAmountInv";
            this.txtAmountInv.Size = new System.Drawing.Size(142, 20);
            this.txtAmountInv.TabIndex = 3;
            this.txtAmountInv.TextChanged += new System.EventHandler(this.txtAmountInv_TextChanged);
            this.txtAmountInv.Validating += new System.ComponentModel.CancelEventHandler(this.txtAmountInv_Validating);
            // 
            // lblAmountInv
            // 
            this.lblAmountInv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmountInv.AutoSize = true;
            this.lblAmountInv.Location = new System.Drawing.Point(609, 55);
            this.lblAmountInv.Name = "lblAmountInv";
            this.lblAmountInv.Size = new System.Drawing.Size(104, 13);
            this.lblAmountInv.TabIndex = 2;
            this.lblAmountInv.Text = "Summe zuordnen (€)";
            // 
            // lvInvoices
            // 
            this.lvInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvInvoices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colInvNr,
            this.colAmount,
            this.colAmountPayed,
            this.colDate,
            this.colTeilbetrag});
            this.lvInvoices.FullRowSelect = true;
            this.lvInvoices.HideSelection = false;
            this.lvInvoices.Location = new System.Drawing.Point(6, 19);
            this.lvInvoices.MultiSelect = false;
            this.lvInvoices.Name = "lvInvoices";
            this.lvInvoices.Size = new System.Drawing.Size(595, 198);
            this.lvInvoices.TabIndex = 0;
            this.lvInvoices.UseCompatibleStateImageBehavior = false;
            this.lvInvoices.View = System.Windows.Forms.View.Details;
            this.lvInvoices.SelectedIndexChanged += new System.EventHandler(this.lvInvoices_SelectedIndexChanged);
            // 
            // colInvNr
            // 
            this.colInvNr.Text = "Rechnungsnummer";
            this.colInvNr.Width = 165;
            // 
            // colAmount
            // 
            this.colAmount.Text = "Summe";
            // 
            // colAmountPayed
            // 
            this.colAmountPayed.Text = "bereits bezahlt";
            this.colAmountPayed.Width = 93;
            // 
            // colDate
            // 
            this.colDate.Text = "Rechnungsdatum";
            this.colDate.Width = 106;
            // 
            // colTeilbetrag
            // 
            this.colTeilbetrag.Text = "zugeordneter (Teil)betrag";
            this.colTeilbetrag.Width = 159;
            // 
            // lstPatients
            // 
            this.lstPatients.FormattingEnabled = true;
            this.lstPatients.Location = new System.Drawing.Point(129, 103);
            this.lstPatients.Name = "lstPatients";
            this.lstPatients.Size = new System.Drawing.Size(489, 69);
            this.lstPatients.TabIndex = 15;
            this.lstPatients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstPatients_KeyDown);
            this.lstPatients.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstPatients_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(14, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "gefundene Patienten:";
            // 
            // lblDetLabel
            // 
            this.lblDetLabel.AutoSize = true;
            this.lblDetLabel.Location = new System.Drawing.Point(609, 16);
            this.lblDetLabel.Name = "lblDetLabel";
            this.lblDetLabel.Size = new System.Drawing.Size(107, 13);
            this.lblDetLabel.TabIndex = 7;
            this.lblDetLabel.Text = "Details für Rechnung";
            // 
            // PLEditPaymentDialog
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(828, 459);
            this.Name = "PLEditPaymentDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udtDate)).EndInit();
            this.gbRelations.ResumeLayout(false);
            this.gbRelations.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// saveChanges runs only after validation passes. On failure e.Cancel is set before the
        /// base handler runs, which keeps the dialog open. An exception thrown by saveChanges
        /// leaves this method before base.OnOkButtonClick is reached.
        /// </summary>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            if (validateInputs())
            {
                saveChanges();
            }
            else
            {
                e.Cancel = true;
            }
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Builds "Name, FirstName (PatientID)" and drops the comma part when the first name is
        /// empty. Example: Name N, FirstName F, ID 42 gives "N, F (42)". It uses the internal
        /// PatientID, not PatientNumber. SelectItem shows FullName instead, so the two ways of
        /// picking a patient display different text.
        /// </summary>
        private string getPatientName(Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient)
        {
            StringBuilder szText = new StringBuilder(tmpPatient.Name);
            if (!string.IsNullOrEmpty(tmpPatient.FirstName))
            {
                szText.Append(", ");
                szText.Append(tmpPatient.FirstName);
            }
            szText.Append(" (");
            szText.Append(tmpPatient.PatientID.ToString());
            szText.Append(")");
                    
            return szText.ToString();
        }

        /// <summary>
        /// Selects the first row whose Invoice tag has the given ID and stops there. Because
        /// MultiSelect is off, this replaces any earlier selection and fires
        /// lvInvoices_SelectedIndexChanged. When no row matches, the selection is left unchanged.
        /// </summary>
        private void selectInvoiceByID(long invoiceID)
        {
            if (lvInvoices.Items.Count > 0)
            {
                foreach (ListViewItem item in lvInvoices.Items)
                {
                    Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice tmpInvoice = item.Tag as Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice;
                    if (tmpInvoice != null && tmpInvoice.InvoiceID == invoiceID)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each call unbinds the list first, so old results never mix with new ones. Only the first
        /// table of the DataSet is read. A PatientID or PatientNumber that does not parse is left
        /// at its default value. When the service returns null, the list stays empty.
        /// </summary>
        private void FindPatients(string searchString, bool selectIfOnlyOneMatch)
        {
            if (patService != null)
            {
                lstPatients.BeginUpdate();
                lstPatients.DataSource = null;

              List< Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient> foundPatients = new List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient>();
                DataSet dt = patService.SearchPatients(searchString);
                if (dt != null)
                {
                    foreach (DataRow row in dt.Tables[0].Rows)
                    {
                        Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient tmPat = new Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient();
                        tmPat.FirstName = row["FirstName"].ToString();
                        tmPat.Gender = Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.None;
                        tmPat.Name = row["Name"].ToString();
                        long value;
                        if (long.TryParse(row["PatientID"].ToString(), out value))
                        {
                            tmPat.PatientID = value;   
                        }
                        if (long.TryParse(row["PatientNumber"].ToString(), out value))
                        {
                            tmPat.PatientNumber = value;
                        }
                        foundPatients.Add(tmPat);
                    }
                    // With auto-select and exactly one hit, the full Patient is loaded, the field
                    // is locked and the invoices are shown, and the result list stays empty. In
                    // every other case, including zero hits or auto-select turned off, the hits
                    // are bound for the user to choose from.
                    if (foundPatients.Count == 1 & selectIfOnlyOneMatch == true)
                    {
                        long tmpPatientID = foundPatients[0].PatientID;
                        Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient = patService.GetPatientByID(tmpPatientID, this);
                        // Locking the field before setting Text stops txtPatient_TextChanged from
                        // searching again for the display text.
                        txtPatient.Enabled = false;
                        txtPatient.Tag = tmpPatient;
                        txtPatient.Text = getPatientName(tmpPatient);
                        RefreshInvoiceListe(tmpPatient);
                    }
                    else
                    {
                        lstPatients.DataSource = foundPatients;
                        lstPatients.DisplayMember = "FullName";
                        
                    }        
                }
                // Clearing the selection means no patient is pre-chosen. SelectItem only acts on
                // an item the user has actively selected.
                lstPatients.SelectedItem = null;
                lstPatients.EndUpdate();
            }
        }

        /// <summary>
        /// Gibt die ausgewählte Rechnung zurück
        /// </summary>
        /// <returns></returns>
        private Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice getSelectedInvoice()
        {
            // Returns null when no row is selected. This is also the case right after any redraw,
            // because Items.Clear drops the selection.
            Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice invoice = null;
            if (lvInvoices.SelectedItems.Count > 0)
            {
                invoice = lvInvoices.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice;
            }
            return invoice;
        }

        /// <summary>
        /// Prüft die Eingabefelder auf Validität
        /// </summary>
        /// <returns></returns>
        private bool validateInputs()
        {
            // The labels are reset first, so only the checks that fail on this run show red. Three
            // checks are made: the amount parses, a patient is chosen, and the total of the
            // non-deleted details does not exceed the amount. Only the last check shows a message
            // box.
            lblAmount.ForeColor = SystemColors.ControlText;
            lblPatient.ForeColor = SystemColors.ControlText;
            bool bValid = true;
            double amount = -1;
            if (!validateDouble(txtAmount.Text, out amount))
            {
                lblAmount.ForeColor = Color.Red;
                bValid = false;
            }
            if (txtPatient.Tag == null)
            {
                lblPatient.ForeColor = Color.Red;
                bValid = false;
            }
            if (_invoiceRelations.Count > 0)
            {
                double totalDetailAmount = 0;
                foreach (Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail item in _invoiceRelations)
                {
                    if (!item.Deleted)
                        totalDetailAmount += item.Amount;
                }
                // If the amount did not parse, validateDouble has set it to 0, so any non-deleted
                // detail also fails this check. Example: details of 40 and 30 with a payment of 50
                // give 70 > 50 and fail; if the 30 is flagged Deleted, 40 <= 50 passes.
                if (totalDetailAmount > amount)
                {
                    lblAmount.ForeColor = Color.Red;
                    bValid = false;
                    MessageBox.Show("Achtung: Die Summe der zugeordneten Teilzahlungen übersteigt die Gesamtsumme dieser Zahlung; dies kann z.B. vorkommen, wenn die Höhe einer Zahlung nachträglich geändert wurde. Bitte korrigieren Sie Ihre Angaben!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return bValid;
        }

        /// <summary>
        /// Fragt die CostCenter-ID des aktuell ausgewählten Kostenträgers ab
        /// </summary>
        /// <returns></returns>
        private long getCurrentCCID()
        {
            // Returns 0 when there is no user service or no cost center is selected. That 0 is
            // then passed to GetInvoiceList as the cost center filter.
            CostCenterBase cc = this.getCurrentCostCenter();
            if (cc != null)
            {
                return cc.ID;
            }
            return 0;
        }

        private CostCenterBase getCurrentCostCenter()
        {
            if (userService != null)
            {
                return userService.GetSelectedCostCenter();
            }
            return null;
        }


        /// <summary>
        /// In edit mode the payment comes from txtAmount.Tag. If that payment is not a
        /// PaymentExtended, the cast gives null and the ApplicationException below is thrown. A new
        /// payment starts in waiting_for_assignment, with the current time as its state-change
        /// time.
        /// </summary>
        private void saveChanges()
        {
            Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended tmpPayment = null;
            if (isInEditmode)
            {
                tmpPayment = txtAmount.Tag as Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended;
            }
            else
            {
                tmpPayment = new Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentExtended();
                tmpPayment.State = PaymentState.waiting_for_assignment;
                tmpPayment.StateChanged = DateTime.Now;
            }

            
            CostCenterBase tmpCC = this.getCurrentCostCenter();
            if (tmpPayment != null)
            {
                tmpPayment.Amount = Convert.ToDouble(txtAmount.Text);
                tmpPayment.CostCenterID = tmpCC.ID;
                tmpPayment.CostCenterName = tmpCC.Name;
                tmpPayment.Deleted = false;
                tmpPayment.Notes = txtNotes.Text;

                Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient = txtPatient.Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
                if (tmpPatient != null)
                {
                    // A snapshot of the selected Patient's fields is copied into a new
                    // AccountingPatient; the payment does not keep a reference to the Patient
                    // object.
                    Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient accPat = new Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient();
                    accPat.FirstName = tmpPatient.FirstName;
                    accPat.Gender = tmpPatient.Gender;
                    accPat.Name = tmpPatient.Name;
                    accPat.NameAffix = tmpPatient.NameAffix;
                    accPat.PatientID = tmpPatient.PatientID;
                    accPat.PatientNumber = tmpPatient.PatientNumber;
                    accPat.Salutation = tmpPatient.Salutation;
                    accPat.Title = tmpPatient.Title;
                    tmpPayment.Patient = accPat;
                    tmpPayment.PatientID = tmpPatient.PatientID;
                }

                tmpPayment.PaymentDate = udtDate.DateTime;
                tmpPayment.Type = (Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PLPaymentType)cbPaymentType.SelectedIndex;
                // Details are only replaced when relations exist, so an edited payment without
                // assignments keeps whatever Details it already had. Entries flagged Deleted are
                // passed to PaymentToDB together with the live ones.
                if(_invoiceRelations.Count > 0)
                {
                    tmpPayment.Details = _invoiceRelations;
                }
                plService.PaymentToDB(tmpPayment, Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDataTo.Detail); 
            }
            else
            {
                throw new ApplicationException("Die Änderungen können nicht gespeichert werden.");
            }
        }

        /// <summary>
        /// Initialisert die Controls im lowerContainer mit den aktuellen Werten
        /// </summary>
        private void InitializeControls()
        {
            // Capping MaxDate at today rules out future booking dates. The filter constructor
            // checks its dates against this limit, so it must run after this method.
            txtAmount.Text = string.Empty;

            udtDate.MaxDate = DateTime.Today;
            udtDate.DateTime = DateTime.Today;

            // The default is the second enum entry. The combo is only enabled when there is more
            // than one type to choose from.
            Dorrezo.Evlerio.Beo.Common.ContainerTools.FillComboBoxEnum(cbPaymentType, typeof(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PLPaymentType));
            cbPaymentType.SelectedIndex = 1;
            cbPaymentType.Enabled = cbPaymentType.Items.Count > 1;
        }

        /// <summary>
        /// Initialisiert die im upperContainer angebundenen Service
        /// </summary>
        private void InitializeServices()
        {
            // Only services that are still null are fetched, so calling this again never replaces
            // one that is already set.
            if (patService == null)
                patService = ServiceManager.GetService<IPatientManagementService>();

            if (plService == null)
                plService = ServiceManager.GetService<IPrivateLiquidationService>();

            if (userService == null)
                userService = ServiceManager.GetService<IUserManagementService>();
        }

        /// <summary>
        /// Filters by patient ID, name and number within the current cost center and leaves every
        /// other filter at its default. Without plService, an empty list is returned.
        /// </summary>
        private List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice> findInvoicesByPatient(long PatID, string patName,long patNumber)
        {
           List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice> invoices = new List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice>();

            if (plService != null)
            {
                invoices = plService.GetInvoiceList(default(long?), getCurrentCCID(), PatID, default(DateTime?), default(long?), string.Empty, patName, patNumber, default(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState?));
            }
            return invoices;
        }

        /// <summary>
        /// Runs one query per invoice number and concatenates the results, so the same number given
        /// twice adds its invoices twice. The results replace the list contents.
        /// </summary>
        private void findInvoicesByInvoiceNumber(string[] invoiceNumbers)
        {
            if (plService != null)
            {
               Dorrezo.Evlerio.Security.CostCenterBase tmpCC = null;
                if (userService != null)
                {
                    tmpCC = userService.GetSelectedCostCenter();
                }
                List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice> invoices = new List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice>();
                foreach (string invNr in invoiceNumbers)
                {
                    List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice> tmpInv = plService.GetInvoiceList(default(long?), tmpCC.ID, default(long?), default(DateTime?), default(long?), invNr, string.Empty, default(long?), default(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState?));
                    invoices.AddRange(tmpInv);
                }
                showInvoicesInListView(invoices);//fill listview
            }
        }

        /// <summary>
        /// Clears the rows and the detail label, then adds one row per invoice. Any invoice with a
        /// live (not deleted) detail is shown with its assigned amount, even if the invoice is
        /// cancelled. Any other invoice is shown with 0 assigned, but only when its state is not
        /// Deleted, CancelledForward or CancelledByFine. The cells follow the designer column
        /// order: number, total, paid, date and assigned amount.
        /// </summary>
        private void showInvoicesInListView(List<Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice> invoices)
        {
            lvInvoices.Items.Clear();
            lblDetails.Text = string.Empty;
            toolTip1.SetToolTip(lblDetails, string.Empty);

            foreach (var item in invoices)
            {
                var tmpInvDetail = findDetailToInvoice(item.InvoiceID);
                #region  Die Rechnung ist noch nicht ausgeglichen 
                
                if (tmpInvDetail != null && tmpInvDetail.Deleted == false)
                {
                    ListViewItem itm =lvInvoices.Items.Add(item.InvoiceNr);
                    itm.Tag = item;
                    itm.SubItems.Add(item.Amount.ToString("c"));
                    itm.SubItems.Add(item.Payed.ToString("c"));
                    itm.SubItems.Add(item.Date.HasValue ? item.Date.Value.ToShortDateString() : "n/a");
                    itm.SubItems.Add(tmpInvDetail.Amount.ToString("c"));
                }

                //Änderungen FS-20309:
                //Wenn die Rechnungsdetails zwischen den letzten Änderungen gelöscht wurden, muss die Rechnung wieder in Frage kommen, ansonsten gibt es bei
                //jeden Aufruf von PLEditPaymentLannetor einen Rechnungsspeicherfehler.
                #endregion
                #region  Die Rechnung ist bereits ausgeglichen... 
                else
                {
                    #region ... und nicht storniert/geloescht.

                    if (item.State != Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState.Deleted &&
                        item.State != Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState.CancelledForward &&
                        item.State != Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.InvoiceState.CancelledByFine)
                    {
                        ListViewItem itm = lvInvoices.Items.Add( item.InvoiceNr);
                        itm.Tag = item;
                        itm.SubItems.Add(item.Amount.ToString("c"));
                        itm.SubItems.Add(item.Payed.ToString("c"));
                        itm.SubItems.Add(item.Date.HasValue?item.Date.Value.ToShortDateString():"n/a");
                        itm.SubItems.Add(string.Format("{0:c}",0));
                    }
                    #endregion             
                }
                #endregion
            }
        }

        /// <summary>
        /// Liest einen Text und gibt damit eine Kommazahl zurück
        /// </summary>
        /// <param name="dblText">einzulesender Text</param>
        /// <param name="value">ermittelter Wert</param>
        /// <returns></returns>
        private bool validateDouble(string dblText, out double value)
        {
            if (string.IsNullOrEmpty(dblText))
            {
                value = 0;
                return false;
            }
            else
            {
                double tmpVal = 0;
                bool ret = Double.TryParse(dblText, out tmpVal);
                value = tmpVal;
                return ret;
            }
        }

        /// <summary>
        /// Same check as the overload above, for callers that only need the true or false result.
        /// </summary>
        private bool validateDouble(string dblText)
        {
            double tmpVal = 0;
            return validateDouble(dblText, out tmpVal);
        }

        /// <summary>
        /// Returns the first detail for the invoice, deleted or not. Callers that care must check
        /// Deleted themselves, as showInvoicesInListView does.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail findDetailToInvoice(long invoiceID)
        {
            if (_invoiceRelations.Count > 0)
            {
                foreach (var item in _invoiceRelations)
                {
                    if (item.InvoiceID == invoiceID)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Acts only when both fields parse. An assignment larger than the payment is clamped to
        /// the payment. Otherwise the field is overwritten with calculateMaxAmount for the selected
        /// invoice, so a smaller typed value is replaced too. Example: payment 50, field 20,
        /// selected invoice needs 70 and nothing is assigned elsewhere, so the field becomes 50.
        /// With no invoice selected, the field becomes 0.
        /// </summary>
        private void synchronizeAmountTextBoxes()
        {
            double payAmount;
            double relAmount;
            if (validateDouble(txtAmount.Text, out payAmount) && validateDouble(txtAmountInv.Text, out relAmount))
            {
                if (payAmount < relAmount)
                {
                    txtAmountInv.Text = payAmount.ToString();
                }
                else
                {
                    txtAmountInv.Text = calculateMaxAmount(txtAmount).ToString();
                }
            }
        }

        /// <summary>
        /// Acts only when the selected item is an AccountingPatient. It loads the full Patient
        /// through the service and locks the field before setting Text, so the text change does not
        /// search again. It then unbinds the result list.
        /// </summary>
        private void SelectItem()
        {
            if (lstPatients.Items.Count > 0 && lstPatients.SelectedItem != null)
            {
                Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient tmpAPatient = lstPatients.SelectedItem as Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.AccountingPatient;
                if (tmpAPatient!=null)
                {
                    txtPatient.Enabled = false;
                    var tmpPatient = patService.GetPatientByID(tmpAPatient.PatientID, this);
                    txtPatient.Tag = tmpPatient;
                    txtPatient.Text = tmpAPatient.FullName;
                    RefreshInvoiceListe(tmpPatient);
                    lstPatients.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Reads the patient from txtPatient.Tag. When no patient is chosen, the list is left
        /// untouched.
        /// </summary>
        private void RefreshInvoiceListe()
        {
            var tmpPatient = txtPatient.Tag as Dorrezo.Evlerio.Beo.PatientManagement.Patient;
            RefreshInvoiceListe(tmpPatient);
        }

        /// <summary>
        /// Queries the service again on every call and redraws the list. Every assign or remove
        /// therefore rereads the invoices, and the current selection is lost.
        /// </summary>
        private void RefreshInvoiceListe(Dorrezo.Evlerio.Beo.PatientManagement.Patient tmpPatient)
        {
            if (tmpPatient != null)
            {
                var tmpInvoices = findInvoicesByPatient(tmpPatient.PatientID, tmpPatient.Name, tmpPatient.PatientNumber);
                showInvoicesInListView(tmpInvoices);
            }
        }

        /// <summary>
        /// sender is ignored. double.Parse throws on invalid text, so every caller checks txtAmount
        /// with validateDouble first.
        /// </summary>
        private double calculateMaxAmount(object sender)
        {
            Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice invoice = getSelectedInvoice();
            double payAmount = double.Parse(txtAmount.Text);
            return calculateMaxAmount(invoice, payAmount);
        }

        /// <summary>
        /// Caps what one invoice may take from this payment. The base is the invoice total, minus
        /// Payed unless this payment has a saved detail for the invoice; a saved detail is assumed
        /// to be part of Payed already. From the payment amount it subtracts every
        /// non-deleted detail of other invoices. Example: total 100, paid 30, no detail, payment 80
        /// with 20 on another invoice gives min(70, 60) = 60. A null invoice yields 0.
        /// </summary>
        private double calculateMaxAmount(Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice tmpInvoice, double maxPaymentAmount)
        {
            double amount = 0;
            if (tmpInvoice != null)
            {
                amount = tmpInvoice.Amount;
                Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail invDetail = findDetailToInvoice(tmpInvoice.InvoiceID);
                if (invDetail == null || invDetail.PaymentDetailID == 0)
                {
                    amount -= tmpInvoice.Payed;
                }
                if (_invoiceRelations.Count > 0)
                {
                    foreach (var item in _invoiceRelations)
                    {
                        if (item.InvoiceID != tmpInvoice.InvoiceID && !item.Deleted)
                        {
                            maxPaymentAmount -= item.Amount;
                        }
                    }
                }

                if (maxPaymentAmount < amount)
                {
                    amount = maxPaymentAmount;
                }
            }
            // The result is not floored at zero. A payment of 50 with 60 already assigned to other
            // invoices gives -10.
            return Math.Round(amount, 2);
        }

        #region eventhandler

        /// <summary>
        /// Only recolours the label and never sets e.Cancel, so focus can always leave the field.
        /// </summary>
        private void txtAmount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool amountValid = validateDouble(txtAmount.Text);
            if (!amountValid)
            {
                lblAmount.ForeColor = Color.Red;
            }
            else
            {
                lblAmount.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Same as above for the assignment field: the label is recoloured and focus is never held.
        /// </summary>
        private void txtAmountInv_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool amountValid = validateDouble(txtAmountInv.Text);
            if (!amountValid)
            {
                lblAmountInv.ForeColor = Color.Red;
            }
            else
            {
                lblAmountInv.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// This also fires when the selection is cleared, and in that case getSelectedInvoice
        /// returns null and nothing changes. findDetailToInvoice also returns deleted details, so a
        /// removed assignment still shows its old amount and enables the remove button.
        /// </summary>
        private void lvInvoices_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice tmpInvoice = getSelectedInvoice();
            if (tmpInvoice != null)
            {
                lblDetails.Text = tmpInvoice.InvoiceNr;
                toolTip1.SetToolTip(lblDetails, tmpInvoice.InvoiceNr);
                Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail invDetail = findDetailToInvoice(tmpInvoice.InvoiceID);
                if (invDetail != null)
                {
                    txtAmountInv.Text = invDetail.Amount.ToString();
                    btnDeleteRelation.Enabled = true;
                }
                else
                {
                    // With a valid payment, the field is filled with the capped maximum. With an
                    // empty payment, the payment itself is prefilled with the amount this invoice
                    // still needs, which then triggers txtAmount_TextChanged and
                    // synchronizeAmountTextBoxes. Text that is present but invalid is left alone.
                    if (validateDouble(txtAmount.Text))
                    {
                        txtAmountInv.Text = calculateMaxAmount(sender).ToString();
                        btnDeleteRelation.Enabled = false;
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(txtAmount.Text))
                        {
                            txtAmount.Text = calculateMaxAmount(tmpInvoice, tmpInvoice.Amount).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The assignment field is checked first, then the payment amount. The first one that fails
        /// shows a message and takes focus. If no invoice is selected, nothing is assigned and no
        /// message appears.
        /// </summary>
        private void btnChangeRelation_Click(object sender, EventArgs e)
        {
            double tmpAmount = 0;
            bool bHasChanged = false;
            if (!validateDouble(txtAmountInv.Text, out tmpAmount))
            {
                MessageBox.Show("Bitte korrigieren Sie den Betrag", "Ungültiges Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmountInv.Focus();
            }
            else if (!validateDouble(txtAmount.Text))
            {
                MessageBox.Show("Bitte korrigieren Sie den Zahlungsbetrag", "Ungültiges Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
            }
            else
            {
                Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice invoice = getSelectedInvoice();
                if (invoice != null)
                {
                    // Amounts above the cap are cut down and reported afterwards. Example: invoice
                    // total 100 with 30 paid, payment 80 with 20 on another invoice, so the cap is
                    // 60; entering 75 assigns 60.
                    double maxAmount = calculateMaxAmount(sender);
                    if (tmpAmount > maxAmount)
                    {
                        tmpAmount = maxAmount;
                        bHasChanged = true;
                    }
                    Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail invDetail = findDetailToInvoice(invoice.InvoiceID);

                    // A deleted detail is revived with the new amount, so _invoiceRelations
                    // keeps one entry per invoice.
                    if (invDetail != null)
                    {
                        invDetail.Amount = tmpAmount;
                        invDetail.Deleted = false;
                    }
                    else
                    {
                        invDetail = new Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail();
                        invDetail.Amount = tmpAmount;
                        invDetail.Deleted = false;
                        invDetail.InvoiceID = invoice.InvoiceID;
                        _invoiceRelations.Add(invDetail);
                    }
                    // Redrawing clears the selection and the detail label, so the user has to
                    // reselect the row to see the invoice's details again.
                    RefreshInvoiceListe();
                }
                if(bHasChanged)
                    MessageBox.Show(string.Format("Der zugeordnete Betrag wurd auf {0:c} reduziert, weil dies der maximal verfügbare/notwendige Betrag für diese Rechnung ist.",tmpAmount),"Hinweis",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }//if...else
        }

        /// <summary>
        /// Only writes the capped maximum into the assignment field. The relation itself is created
        /// only when the assign button is pressed.
        /// </summary>
        private void btnUseAll_Click(object sender, EventArgs e)
        {
            if (!validateDouble(txtAmount.Text))
            {
                MessageBox.Show("Bitte korrigieren Sie den Zahlungsbetrag", "Ungültiges Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAmount.Focus();
            }
            else
                txtAmountInv.Text = calculateMaxAmount(sender).ToString();
        }
        #endregion

        #region subevents & event help functions for autocompletion
       
        //Wenn im txtPatient-Feld die Cursor-Runter-Taste gedrückt wird, springt der Focus in die lstPatients Liste, damit man dort
        //einen patienten auswählen kann (vom Autocomplete-Listbox ist man getrennt, da diese aktuell noch nicht überlagert/überschrieben wird; ggf. muss das mal angepasst werden)
        private void txtPatient_KeyDown(object sender, KeyEventArgs e)
        {
            // Focus moves only when there are results to move into.
            if (e.KeyCode == Keys.Down)
            {
                if (lstPatients.Items.Count > 0)
                {
                    lstPatients.Focus();
                }
            }
        }

          //wenn einem ein Patient aus der listPatients selektiert und mit enter bestätigt wird, wird dieser als Patient in den PLDialog übernommen und
        //im Hintergrund seine Rechnungen abgerufen und im ListView-Bereich angezeigt
        private void lstPatients_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The key is marked handled once the highlighted patient has been taken over.
                e.Handled = true;
                SelectItem();
            }
        }

        //wird deaktiviert, weil klicken von Mausklicken getriggert wird und so gar nicht zustande kommen kann
        private void lstPatients_Enter(object sender, EventArgs e)
        {
            AcceptButton = null;
            if (lstPatients.Items.Count > 0)
            {
                if (lstPatients.SelectedItem == null)
                {
                    lstPatients.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// The detail is only flagged Deleted and stays in _invoiceRelations, so saveChanges still
        /// passes it along. After the redraw, a cancelled or deleted invoice whose only relation
        /// was removed disappears from the list.
        /// </summary>
        private void btnDeleteRelation_Click(object sender, EventArgs e)
        {
            if (lvInvoices.SelectedItems.Count < 1)
                return;

            Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice tmpInvoice = lvInvoices.SelectedItems[0].Tag as Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Invoice;
            if (tmpInvoice != null)
            {
                Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.PaymentDetail invDetail = findDetailToInvoice(tmpInvoice.InvoiceID);
                if (invDetail != null)
                {
                    invDetail.Deleted = true;
                    RefreshInvoiceListe();
                }
            }
        }

        //Ändert sich der Text im Patientenfeld wird jedes Mal eine Suche durchgeführt und entweder 
        //ein Autocompletevorschlag angezeigt oder wenn es einen genauen Treffer gibt der Patient in den PLDialog übernommen und seine Rechnungen angezeigt
        private void txtPatient_TextChanged(object sender, EventArgs e)
        {
            // Empty text starts no search. Programmatic text set while the field is locked is also
            // ignored, because the constructors, FindPatients and SelectItem disable the field
            // first.
            if (txtPatient.Text.Length > 0)
            {
                if (txtPatient.Enabled)
                {
                    FindPatients(txtPatient.Text, false);
                    txtPatient.Focus();
                }
            }
        }

        private void btnresetPatient_Click(object sender, EventArgs e)
        {
            // All assignments are discarded, including any that came with the patient. The field
            // is unlocked last so that the emptied text starts no search. The detail label and the
            // assignment field are not cleared here.
            _invoiceRelations.Clear();
            lvInvoices.Items.Clear();
            lstPatients.DataSource = null;
            txtPatient.Tag = null;
            txtPatient.Text = string.Empty;
            txtPatient.Enabled = true;
            txtPatient.Focus();
        }

        /// <summary>
        /// Rundet automatisch bei Texteingaben nach dem Komma auf 2 Nachkommastellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            double amt;
            if (validateDouble(txtAmount.Text, out amt))
            {
                // A trailing separator returns early, so the user can keep typing decimals without
                // the text being reformatted.
                if (txtAmount.Text.EndsWith(",") || txtAmount.Text.EndsWith(".")) return; //wenn es einen Endkomma gibt... weiter eingeben
                // Only values with more than two decimals are rewritten, for example 12.3456
                // becomes 12.35. Setting Text re-enters this handler, which then finds the value
                // already rounded. The caret is moved to the end because replacing the text resets
                // it.
                double amt1 = Math.Round(amt, 2);
                if (amt1 != amt)
                {
                    txtAmount.Text = amt1.ToString();
                    txtAmount.SelectionStart = txtAmount.TextLength;
                }

                // This runs on every valid amount, both in the inner and outer pass after a
                // rewrite, so the assignment field follows each change to the payment amount.
                synchronizeAmountTextBoxes();
            }
        }

        private void txtAmountInv_TextChanged(object sender, EventArgs e)
        {
            double amt;
            if (validateDouble(txtAmountInv.Text, out amt))
            {
                // Unlike the payment field, the assignment field does not trigger
                // synchronizeAmountTextBoxes.
                if (txtAmountInv.Text.EndsWith(",") || txtAmountInv.Text.EndsWith(".")) return;//wenn es einen Endkomma gibt... weiter eingeben
                double amt1 = Math.Round(amt, 2);
                // As with txtAmount, the text is only rewritten when rounding changes the value,
                // so zeros typed after the separator are kept.
                if (amt1 != amt)
                {
                    txtAmountInv.Text = amt1.ToString();
                    txtAmountInv.SelectionStart = txtAmountInv.TextLength;
                }
            }
        }

        /// <summary>
        /// Da sich die SelectionIndex-Änderung der Listbox-Items scheinbar mit dem Click-Event überschneidet, bzw. es immer einen Patienten früher ist, (bei Mausklick, ohne Tastaturnutzung)
        /// wird hier im Übernahme-Patienten-Event beim Klick in die lstPatients-Liste, die jeweilig selektierte Zeile übergeben
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstPatients_MouseUp(object sender, MouseEventArgs e)
        {
            // This fires for any mouse-up in the list, including clicks on empty space. SelectItem
            // only acts when an item is selected.
            SelectItem();
        }

        #endregion


    }
}
