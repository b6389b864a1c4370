/*
 * Shows and edits the patient receipt options of one cost center: the current point value, a
 * whole-number quotation and a flag for showing a charges advice. InititializeWrappedPage reads
 * the options from the receipt management service into the controls, and only then sets
 * _PageWasInitialized, which lets text and checkbox edits raise the Changed event.
 * ApplyChangesWrapped checks the quotation, builds a new options object from the controls and
 * saves it through the same service. A cost center ID of -1 stands for no cost center.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.General.Pages;
using Dorrezo.Evlerio.Security;


#endregion

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Optionspage für PRM Administratoreinstellungen
    /// </summary>
    [ToolboxItem(false)]
    public class PatientReceiptOptionPage : WrappedOptionPage
    {
        #region Private Members

        /// <summary>
        /// False while the controls are being filled, so the Checked and Text assignments made
        /// during loading do not raise Changed.
        /// </summary>
        private bool _PageWasInitialized;

        /// <summary>
        /// ID of the cost center the options belong to; -1 when the page was initialized without
        /// one.
        /// </summary>
        private long _CostCenterID;

        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private GroupBox groupBox2;
        private Label label9;
        private Label label11;
        private Label label10;
        private CheckBox checkBoxShowChargesAdvice;
        private MaskedTextBox maskedTextBoxQuotation;
        protected Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender mandatoryFieldExtender;
        private Label lblPointValue;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public PatientReceiptOptionPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void SetMandatoryFields()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Option Page initialisieren
        /// </summary>
        protected override void InitializePage() { }

        /// <summary>
        /// Änderungen speichern
        /// </summary>
        protected override void ApplyChanges() { }

        /// <summary>
        /// Accepts empty text or a whole number from 1 to 99: "12.5" fails the remainder test, "0"
        /// and "100" fail the range test, and "abc" fails parsing. On failure it shows an error,
        /// cancels validation so focus stays, and refocuses the box. Only a sender that is a
        /// TextBox is checked.
        /// </summary>
        private void TextBoxQuotation_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(textBox.Text))
            {
                return;
            }
            double quotation = -1;
            if (!double.TryParse(textBox.Text, out quotation) || quotation <= 0 || quotation >= 100 ||
                (quotation%1) > 0)
            {
                MessageDialog.ShowError(this, SR.OptionPagePatientReceipt_InvalidQuotationInput);
                e.Cancel = true;
                textBox.Focus();
            }
        }

        #endregion

        #region Internal Methods

        internal override void InititializeWrappedPage(object SecurityBusinessObject)
        {
            _PageWasInitialized = false;

            // Null is accepted and maps to ID -1; an object of any other type is rejected.
            if (SecurityBusinessObject != null && !(SecurityBusinessObject is CostCenter))
                throw new ArgumentOutOfRangeException("SecurityBusinessObject", "type Dorrezo.Evlerio.Security.CostCenter expected");

            if (SecurityBusinessObject == null)
                _CostCenterID = -1;
            else
                _CostCenterID = ((CostCenter)SecurityBusinessObject).ID;

            IPatientReceiptManagementService prmService = ServiceManager.GetService<IPatientReceiptManagementService>();

            // Without the service the controls keep their previous values and _PageWasInitialized
            // stays false.
            if (prmService == null)
            {
                Trace.WriteLine("PRM service not found");
                return;
            }

            PatientReceiptOptions patientReceiptOptions = prmService.GetPatientReceiptOptions(_CostCenterID);

            // Point value valid at the current moment, shown with exactly six decimal places
            // followed by a euro sign.
            lblPointValue.Text = String.Format("{0:0.000000} €", patientReceiptOptions.GetValidPointValue(DateTime.Now));

            // A missing quotation is shown as an empty box, which ApplyChangesWrapped later saves
            // back as null.
            if (patientReceiptOptions.Quotation != null)
            {
                maskedTextBoxQuotation.Text = patientReceiptOptions.Quotation.Value.ToString();
            }
            else
            {
                maskedTextBoxQuotation.Text = string.Empty;
            }

            checkBoxShowChargesAdvice.Checked = patientReceiptOptions.ShowChargesAdvice;

            SetMandatoryFields();

            maskedTextBoxQuotation.TextChanged += TextBox_TextChanged;

            // Set last, so the Checked and Text assignments above, which can raise CheckedChanged
            // and TextChanged, do not fire Changed.
            _PageWasInitialized = true;
        }

        /// <summary>
        /// Saves for the cost center the page was initialized with.
        /// </summary>
        internal override void ApplyChangesWrapped(CancelEventArgs e)
        {
            ApplyChangesWrapped(e, _CostCenterID);
        }

        /// <summary>
        /// Validates the quotation, then saves the options under id. The id replaces _CostCenterID
        /// first, so the check and a retry after a failed check use the given cost center.
        /// </summary>
        internal override void ApplyChangesWrapped(CancelEventArgs e, long id)
        {
            _CostCenterID = id;

            #region Pflichtfeld prüfen

            // Only the quotation is checked, with the same whole-number 1 to 99 rule as the
            // Validating handler, so the list holds at most one message.
            List<string> errors = new List<string>();

            if (!string.IsNullOrEmpty(maskedTextBoxQuotation.Text))
            {
                double quotation = -1;
                if (!double.TryParse(maskedTextBoxQuotation.Text, out quotation) || quotation <= 0 || quotation >= 100 ||
                    (quotation%1) > 0)
                {
                    errors.Add(SR.OptionPagePatientReceipt_InvalidQuotationInput);
                }
            }

            string errorString = string.Empty;

            // One message is used as is; several would each get a "- " prefix and be separated by
            // new lines; none leaves the string empty.
            if (errors.Count == 1)
            {
                errorString = errors[0];
            }
            else
            {
                for (int i = 0; i < errors.Count; i++)
                {
                    errorString = string.Format("{0}- {1}{2}",
                                                errorString,
                                                errors[i],
                                                i < errors.Count - 1 ? Environment.NewLine : string.Empty);
                }
            }

            // With no cost center given, invalid input is not reported here, and the save below
            // is skipped as well.
            if (_CostCenterID != -1 &&
                !string.IsNullOrEmpty(errorString))
            {
                e.Cancel = true;
                // Cancel is set before throwing, and the throw ends the method before the options
                // are built or saved.
                throw new Exception(errorString);
            }

            #endregion

            IPatientReceiptManagementService prmService = ServiceManager.GetService<IPatientReceiptManagementService>();

            if (prmService == null)
            {
                Trace.WriteLine("PRM service not found");
                return;
            }

            PatientReceiptOptions props = new PatientReceiptOptions(_CostCenterID);

            double quotationValue = -1;
            // Empty or unparsable text becomes null; otherwise the value is rounded to a whole
            // number, so "42" is stored as 42.
            props.Quotation = !double.TryParse(maskedTextBoxQuotation.Text, out quotationValue)
                                  ? null
                                  : new double?(Math.Round(quotationValue, 0));
            props.ShowChargesAdvice = checkBoxShowChargesAdvice.Checked;

            if (_CostCenterID != -1)
            {
                prmService.SavePatientReceiptOptions(props);
            }
        }

        /// <summary>
        /// Removes leading zeros as they are typed: prompt characters and spaces are trimmed from
        /// both ends, then "07" becomes "7" and "0" becomes empty. Assigning Text raises
        /// TextChanged again, but the new value no longer starts with 0, so the handler stops
        /// there.
        /// </summary>
        private void MaskedTextBoxQuotation_TextChanged(object sender, EventArgs e)
        {
            string newValue = maskedTextBoxQuotation.Text.Trim(new[] { maskedTextBoxQuotation.PromptChar, ' ' });
            if (newValue.StartsWith("0"))
            {
                maskedTextBoxQuotation.Text = newValue.TrimStart(new[] { '0' });
            }

        }
        #endregion

        #region Protected Overrides

        /// <summary>
        /// OnVisibleChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // The first time the page becomes visible while nested at least three containers deep,
            // it is marked initialized, which enables Changed even when InititializeWrappedPage
            // returned early.
            if (Visible &&
                !_PageWasInitialized)
            {
                if (_PageWasInitialized ||
                    Parent == null ||
                    Parent.Parent == null ||
                    Parent.Parent.Parent == null)
                {
                    return;
                }

                _PageWasInitialized = true;
            }
        }

        #endregion

        #region Eigene Event-Methode

        /// <summary>
        /// Raised by TextBox_TextChanged once the page is initialized.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Handles quotation text changes and, through the designer wiring, checkbox changes as
        /// well.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (_PageWasInitialized && Changed != null)
            {
                // ein checkbox wurde geändert, Optionsseite hat sich geändert
                Changed(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches the handler added in InititializeWrappedPage before the controls are
            // disposed.
            maskedTextBoxQuotation.TextChanged -= TextBox_TextChanged;

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Delegates to the mandatory field extender; the quotation box is registered there as
        /// neither mandatory nor forced input.
        /// </summary>
        internal void ValidateFields()
        {
            mandatoryFieldExtender.ValidateFields();
        }

        #region Component Designer generated code

        /// <summary>
        /// Layout and texts come from resources; the checkbox's CheckedChanged is wired to
        /// TextBox_TextChanged and the quotation box's TextChanged to the zero-trimming handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PatientReceiptOptionPage));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.maskedTextBoxQuotation = new MaskedTextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.checkBoxShowChargesAdvice = new CheckBox();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.lblPointValue = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPointValue);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.maskedTextBoxQuotation);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // maskedTextBoxQuotation
            // 
            this.mandatoryFieldExtender.SetDescription(this.maskedTextBoxQuotation, resources.GetString("maskedTextBoxQuotation.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.maskedTextBoxQuotation, null);
            this.mandatoryFieldExtender.SetForceInput(this.maskedTextBoxQuotation, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.maskedTextBoxQuotation, false);
            resources.ApplyResources(this.maskedTextBoxQuotation, "maskedTextBoxQuotation");
            this.maskedTextBoxQuotation.Name = "maskedTextBoxQuotation";
            this.mandatoryFieldExtender.SetSortIndex(this.maskedTextBoxQuotation, -1);
            this.maskedTextBoxQuotation.TextChanged += new EventHandler(this.MaskedTextBoxQuotation_TextChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // checkBoxShowChargesAdvice
            // 
            resources.ApplyResources(this.checkBoxShowChargesAdvice, "checkBoxShowChargesAdvice");
            this.checkBoxShowChargesAdvice.Name = "checkBoxShowChargesAdvice";
            this.checkBoxShowChargesAdvice.UseVisualStyleBackColor = true;
            this.checkBoxShowChargesAdvice.CheckedChanged += new EventHandler(this.TextBox_TextChanged);
            // 
            // lblPointValue
            // 
            resources.ApplyResources(this.lblPointValue, "lblPointValue");
            this.lblPointValue.Name = "lblPointValue";
            // 
            // PatientReceiptOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.checkBoxShowChargesAdvice);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PatientReceiptOptionPage";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
