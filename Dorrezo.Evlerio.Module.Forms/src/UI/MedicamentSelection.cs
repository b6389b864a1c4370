/*
 * A WinForms panel that edits one selected pharmaceutical occurrence in a single row: an aut-idem
 * checkbox, an optional amount spinner, a selection text box and a taking-plan text box, with two
 * labels behind the text boxes mirroring their text. Assigning SelectedPharmaceuticalOccurence
 * pushes the object's values into the inner controls, and reading it writes the aut-idem and
 * taking-plan values back into the object. Any edit that makes the selection text differ from the
 * generated display string drops the selection, and so does Backspace. Key presses from the inner
 * controls are re-raised through this control's own KeyDown event. OnSizeChanged lays the controls
 * out left to right and is re-run when the amount spinner is shown or hidden.
 */
#region NameSpaces

using Beo = Dorrezo.Evlerio.Beo;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Reflection;
#endregion

namespace Dorrezo.Evlerio.Module.Forms.UI
{
    /// <summary>
    /// The MedicamentSelection control.
    /// </summary>
    [ToolboxItem(false)]
    public class MedicamentSelection : Panel, IContextSensitiveControl
    {
        #region Members
        /// <summary>
        /// Set by Initiate to the patient's ID, or to -1 when no patient is passed.
        /// </summary>
        private long patientID;

        /// <summary>
        /// Holds the display string built by GetPhamaceuticalVisualizationString while a selection
        /// exists; TextBoxSelection_TextChanged compares against it on every change.
        /// </summary>
        internal TextBox CustomTextBoxSelection;
        private CustomCheckBox customCheckBoxAutIdem;
        /// <summary>
        /// Defining a empty Indication.
        /// </summary>
        public const string EMPTY = "            - - - - - - - - - - ";
        /// <summary>
        /// Shared tooltip provider for the amount spinner, the selection box and the taking-plan
        /// box; it is disposed in Dispose.
        /// </summary>
        private ToolTip toolTip;

        private bool _ShowAutIdem;
        private Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence _SelectedPharmaceuticalOccurence;
        private TextBox textBoxTakingPlan;
        internal Label LabelPharmaName;
        internal Label LabelTakingPlan;
        /// <summary>
        /// Guards Dispose so the inner controls are released only once.
        /// </summary>
        private bool _Disposed = false; 
        private NumericUpDown numericUpDownAmount;
        /// <summary>
        /// Controls whether OnSizeChanged reserves space for the spinner and whether the display
        /// string gets an "Nx!" suffix.
        /// </summary>
        private bool _ShowAmountInput;
        #endregion

        /// <summary>
        /// Raised when a key is pressed in one of the inner controls.
        /// </summary>
        public new event KeyEventHandler KeyDown;

        #region Properties

        /// <summary>
        /// returns the selected PharmaceuticalOccurrence
        /// </summary>
        public Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence SelectedPharmaceuticalOccurence
        {
            // The aut-idem and taking-plan values are copied into the object on every read, so
            // callers see the current UI state. Amount is not synced here;
            // numericUpDownAmount_ValueChanged writes it.
            get
            {
                if (_SelectedPharmaceuticalOccurence != null)
                {
                    _SelectedPharmaceuticalOccurence.AutIdem = customCheckBoxAutIdem.Checked;
                    _SelectedPharmaceuticalOccurence.TakingPlan = textBoxTakingPlan.Text;
                }

                return _SelectedPharmaceuticalOccurence;
            }
            // The field is assigned before any control is touched, so the change handlers fired by
            // the assignments below already see the new selection and keep it.
            set
            {
                try
                {
                    _SelectedPharmaceuticalOccurence = value;
                    if (_SelectedPharmaceuticalOccurence == null)
                    {
                        return;
                    }
                    // Aut idem is copied only when the object has a value and the box is
                    // unchecked, so a checked box stays checked even if the object holds false.
                    if (_SelectedPharmaceuticalOccurence.AutIdem.HasValue && !customCheckBoxAutIdem.Checked)
                    {
                        customCheckBoxAutIdem.Checked = _SelectedPharmaceuticalOccurence.AutIdem.Value;
                    }
                    // The spinner's Minimum is 1, so an Amount of 0 becomes 1 before it is
                    // assigned to Value. An Amount above the Maximum of 10 makes the Value setter
                    // throw, and the catch below clears the selection.
                    if (_SelectedPharmaceuticalOccurence.Amount < 1)
                    { 
                        _SelectedPharmaceuticalOccurence.Amount = 1;
                    }
                    // When the value differs, ValueChanged fires and rebuilds the selection text.
                    // Because the field is already set, the rebuilt string matches and the
                    // selection survives.
                    numericUpDownAmount.Value = _SelectedPharmaceuticalOccurence.Amount;
                    CustomTextBoxSelection.Text = GetPhamaceuticalVisualizationString();
                    textBoxTakingPlan.Text = _SelectedPharmaceuticalOccurence.TakingPlan;
                }
                catch (Exception ex)
                {
                    // Any failure while filling the controls is only traced. The selection is then
                    // treated as absent, and the finally block resets the inputs.
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                    _SelectedPharmaceuticalOccurence = null;
                }
                finally
                {
                    // Clearing the selection text raises TextChanged, which assigns null again.
                    // This re-entry ends quickly because the field is already null.
                    if (_SelectedPharmaceuticalOccurence == null)
                    { 
                        numericUpDownAmount.Value = 1;
                        customCheckBoxAutIdem.Checked = false;
                        CustomTextBoxSelection.Text = string.Empty;
                        textBoxTakingPlan.Text = string.Empty;
                    }
                    
                    // The amount can be edited only while a selection exists.
                    numericUpDownAmount.Enabled = _SelectedPharmaceuticalOccurence != null;
                }
            }
        }
        /// <summary>
        /// Returns the text of the Pharmaceutical.
        /// </summary>
        public string PharmaceuticalText
        {
            get
            {
                return CustomTextBoxSelection.Text;
            }
            set
            {
                // Assigning the EMPTY placeholder leaves the current text unchanged.
                if (EMPTY.Equals(value))
                {
                    return;
                }
                if (CustomTextBoxSelection != null)
                {
                    CustomTextBoxSelection.Text = value;
                }
            }
        }

        internal bool AutIdem
        {
            get
            {
                return customCheckBoxAutIdem.Checked;
            }
            set
            {

                customCheckBoxAutIdem.Checked = value;
            }
        }

        /// <summary>
        /// Only the visibility changes here. OnSizeChanged still reserves the checkbox width, so
        /// hiding it leaves a gap rather than shifting the other controls.
        /// </summary>
        internal bool ShowAutIdem
        {
            get
            {
                return _ShowAutIdem;
            }
            set
            {
                _ShowAutIdem = value;
                if (customCheckBoxAutIdem != null)
                {
                    customCheckBoxAutIdem.Visible = _ShowAutIdem;
                }
            }
        }

        internal bool ShowAmountInput
        {
            get
            {
                return _ShowAmountInput;
            }
            set
            {
                // Visibility is applied on every assignment, but layout is redone only when the
                // value actually changes.
                if (numericUpDownAmount != null)
                {
                    numericUpDownAmount.Visible = value;
                }
                if (_ShowAmountInput == value)
                {
                    return;
                }
                _ShowAmountInput = value;
                // Re-runs the layout so the spinner's slot is added or removed.
                OnSizeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Create a control for the MedicamentTextBoxSelection.
        /// </summary>
        public MedicamentSelection()
        {
            // custom Checkbox
            customCheckBoxAutIdem = new CustomCheckBox();

            //textBox controls
            CustomTextBoxSelection = new TextBox();
            textBoxTakingPlan = new TextBox();
            LabelPharmaName = new Label();
            LabelTakingPlan = new Label();
            
            this.numericUpDownAmount = new NumericUpDown();
            this.toolTip = new ToolTip();

            this.TabStop = false;
            // numericUpDown AMOUNT
            this.numericUpDownAmount.Name = "numericUpDownAmount";
            // The amount is a whole number from 1 to 10. OnSizeChanged sizes the spinner for two
            // digits to match this range.
            this.numericUpDownAmount.Minimum = 1;
            this.numericUpDownAmount.Maximum = 10;
            this.numericUpDownAmount.DecimalPlaces = 0;
            // match height of other controls
            this.numericUpDownAmount.Height = this.Height - 2;
            this.numericUpDownAmount.ValueChanged += new System.EventHandler(this.numericUpDownAmount_ValueChanged);
            this.numericUpDownAmount.TabIndex = 1;
            this.toolTip.SetToolTip(this.numericUpDownAmount, "Menge");

            //labels
            LabelPharmaName.Name = "labelPharmaName";
            LabelTakingPlan.Name = "labelTakingPlan";
            //define fonttype, fontstyle
            LabelPharmaName.Font = LabelTakingPlan.Font = numericUpDownAmount.Font = new System.Drawing.Font("Courier New", 8);

            this.Controls.Add(this.numericUpDownAmount);
            this.Controls.Add(LabelPharmaName);
            this.Controls.Add(LabelTakingPlan);
            
            // Sizes the panel to one default text-box height. The checkbox, spinner and text boxes
            // are then sized relative to this height.
            this.Height = CustomTextBoxSelection.Height;
            // checkbox - aut idem
            customCheckBoxAutIdem.Name = "customCheckBoxAutIdem";
            // Only the height is set here. OnSizeChanged sets the width to Height - 2, so the box
            // becomes roughly square.
            customCheckBoxAutIdem.Height = this.numericUpDownAmount.Height;
            customCheckBoxAutIdem.ToolTipText = "aut idem";
            customCheckBoxAutIdem.KeyDown += new System.Windows.Forms.KeyEventHandler(customCheckBoxAutIdem_KeyDown);
            // Tab order runs checkbox 0, amount 1, selection box 2, taking plan 3.
            customCheckBoxAutIdem.TabIndex = 0;
            this.Controls.Add(customCheckBoxAutIdem);

            // Backspace in the selection box drops the selection before the key is forwarded.
            CustomTextBoxSelection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxSelection_KeyDown);
            this.CustomTextBoxSelection.GotFocus += new System.EventHandler(this.TextBoxSelection_GotFocus);
            CustomTextBoxSelection.TextChanged += new System.EventHandler(this.TextBoxSelection_TextChanged);
            CustomTextBoxSelection.Name = "customTextBoxSelection";
            this.toolTip.SetToolTip(CustomTextBoxSelection, "Medikamentensuche / -auswahl");
            CustomTextBoxSelection.TabIndex = 2;
            this.Controls.Add(CustomTextBoxSelection);

            textBoxTakingPlan.Name = "textBoxTakingPlan";

            textBoxTakingPlan.Height = CustomTextBoxSelection.Height;
            textBoxTakingPlan.TextChanged += new System.EventHandler(this.TextBoxTakingPlan_TextChanged);
            this.toolTip.SetToolTip(textBoxTakingPlan, "Einnahmeplan");
            textBoxTakingPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(TextBoxTakingPlan_KeyDown);

            textBoxTakingPlan.TabIndex = 3;
            this.Controls.Add(textBoxTakingPlan);
            
            // bring textboxs above labels
            CustomTextBoxSelection.BringToFront();
            // The labels share positions with the text boxes, so the text boxes are brought to the
            // front to cover them.
            textBoxTakingPlan.BringToFront();

            ShowAutIdem = true;
            // The field is already false, so this assignment causes no layout. The explicit
            // OnSizeChanged call that follows performs the first layout.
            ShowAmountInput = false;
            OnSizeChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Forwards the key with the taking-plan box as sender. TextBoxSelection_KeyDown passes the
        /// panel instead.
        /// </summary>
        void TextBoxTakingPlan_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(sender, e);
            }
        }

        /// <summary>
        /// A key is  pressed while customCheckBoxAutIdem has focus.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void customCheckBoxAutIdem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(sender, e);
            }
        }

        /// <summary>
        /// The Text of the Control is cleard.
        /// </summary>
        public void Clear()
        {
            // Clearing the selection text raises TextChanged, which also drops the selection and
            // empties LabelPharmaName.
            CustomTextBoxSelection.Text = string.Empty;
            textBoxTakingPlan.Text = string.Empty;
        }

        private void TextBoxSelection_TextChanged(object sender, EventArgs e)
        {
            // Empty or whitespace-only text means nothing is selected.
            if (string.IsNullOrEmpty(CustomTextBoxSelection.Text.Trim()))
            {
                SelectedPharmaceuticalOccurence = null;
            }
            else if (_SelectedPharmaceuticalOccurence != null && !CustomTextBoxSelection.Text.Trim().Equals(GetPhamaceuticalVisualizationString())) 
            {
                // Any typed change drops the selection. For example, appending a letter to the
                // display string no longer matches the rebuilt string.
                SelectedPharmaceuticalOccurence = null;
            }
            // The label mirrors the raw text, including text typed without a selection.
            LabelPharmaName.Text = CustomTextBoxSelection.Text;
        }
        private void numericUpDownAmount_ValueChanged(object sender, EventArgs e)
        {
            // The text is rebuilt first so that the resulting TextChanged sees a match and keeps
            // the selection. The handler is then called directly so the check and label update run
            // even when the text did not change.
            CustomTextBoxSelection.Text = GetPhamaceuticalVisualizationString();
            TextBoxSelection_TextChanged(sender, e);
            if (_SelectedPharmaceuticalOccurence != null)
            {
                // The amount is written back here because the getter does not sync it.
                _SelectedPharmaceuticalOccurence.Amount = (int)numericUpDownAmount.Value;
            }
        }
        private void TextBoxTakingPlan_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxTakingPlan.Text))
            {
                LabelTakingPlan.Text = string.Empty;
                return;
            }
            // For example, a taking plan of "1-0-1" is shown in the label as "(1-0-1)".
            LabelTakingPlan.Text = string.Format("({0})", textBoxTakingPlan.Text);
        }

        private void TextBoxSelection_GotFocus(object sender, System.EventArgs e)
        {
            // Focus entering the selection box is re-raised as focus on the panel itself.
            OnGotFocus(e);
        }
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // Running x position. Each control is placed at it, and it then advances by the
            // control's width plus a 2-pixel gap.
            int xStartLocation = 0;

            // layout textboxes for vertical resizing
            customCheckBoxAutIdem.Location = new System.Drawing.Point(xStartLocation, 1);
            // Example with Height 20, Width 400 and no spinner: the checkbox is 18 wide at 0, and
            // the selection box starts at 20 with width 260. The taking-plan box starts at 282
            // with width 400 - 282 - 2 = 116.
            customCheckBoxAutIdem.Width = this.Height - 2;
            xStartLocation += customCheckBoxAutIdem.Width + 2;

            if (_ShowAmountInput)
            {
                numericUpDownAmount.Location = new System.Drawing.Point(xStartLocation, 0);
                using (Graphics graphics = this.CreateGraphics())
                {
                    // The width fits two digits in the spinner font, plus 9 pixels of padding,
                    // plus the system scroll-bar width for the up/down buttons.
                    numericUpDownAmount.Width = (int)graphics.MeasureString("00", numericUpDownAmount.Font).Width + 9 + SystemInformation.VerticalScrollBarWidth;
                }
                xStartLocation += numericUpDownAmount.Width + 2;
            }

            CustomTextBoxSelection.Location = new System.Drawing.Point(xStartLocation, 0);
            LabelPharmaName.Location = new System.Drawing.Point(CustomTextBoxSelection.Location.X, 0);
            
            // The width is 65% of the whole panel, regardless of how far the box was shifted by
            // the checkbox and spinner.
            CustomTextBoxSelection.Width = (int)(this.Width * 0.65);
            // The name label spans from the selection box to the panel's right edge. It takes the
            // top half, and the taking-plan label takes the bottom half.
            LabelPharmaName.Width = this.Width - xStartLocation;
            LabelPharmaName.Height = this.Height / 2;
            
            xStartLocation += CustomTextBoxSelection.Width + 2;

            textBoxTakingPlan.Location = new System.Drawing.Point(xStartLocation, 0);
            LabelTakingPlan.Location = new System.Drawing.Point(CustomTextBoxSelection.Location.X, this.Height / 2);
            // The taking-plan box fills what remains, minus a 2-pixel right margin.
            textBoxTakingPlan.Width = this.Width - xStartLocation - 2;
            LabelTakingPlan.Width = LabelPharmaName.Width;
            LabelTakingPlan.Height = this.Height / 2;
            
            xStartLocation += textBoxTakingPlan.Width + 2;
        }
        /// <summary>
        /// Builds the string "ShortName QuantityUnit PackingSize [PharmaceuticalCentralNumber]"
        /// with an optional amount suffix. For example, "Abc", 20, "mg", "n2", "123" and a shown
        /// amount of 3 give "Abc 20mg N2 [123] 3x!".
        /// </summary>
        public string GetPhamaceuticalVisualizationString()
        {
            if (_SelectedPharmaceuticalOccurence == null)
            {
                return string.Empty;
            }

            // PackingSize
            string PackingSize = string.Empty;
            // Only the packing sizes n1, n2 and n3 are shown, matched exactly in any case and
            // upper-cased. Any other value gives an empty slot.
            if (Regex.IsMatch(_SelectedPharmaceuticalOccurence.PackingSize, @"^n1$|^n2$|^n3$", RegexOptions.IgnoreCase))
            {
                PackingSize = _SelectedPharmaceuticalOccurence.PackingSize.ToUpper();
            }

            return String.Format("{0} {1}{2} {3} [{4}]{5}",
                                    _SelectedPharmaceuticalOccurence.ShortName,
                                    _SelectedPharmaceuticalOccurence.Quantity,
                                    _SelectedPharmaceuticalOccurence.QuantityUnit,
                                    PackingSize,
                                    _SelectedPharmaceuticalOccurence.PharmaceuticalCentralNumber,
                                    (_ShowAmountInput && numericUpDownAmount.Value > 1 ? string.Format(" {0}x!",numericUpDownAmount.Value)   :  string.Empty) );
        }
        #endregion

        private void TextBoxSelection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Backspace drops the whole selection rather than one character, so the box is cleared
            // before the key is applied.
            if (e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                if (SelectedPharmaceuticalOccurence != null)
                {
                    this.SelectedPharmaceuticalOccurence = null;
                }
            }
            // inform outside listeners
            if(KeyDown != null)
            {
                // Outside listeners receive the panel as sender rather than the text box.
                KeyDown(this, e);
            }
        }

        #region IDisposable Implementation
        /// <summary>
        /// IDisposable Implementation
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                // Each inner control and the tooltip are disposed if present. Any exception is
                // only traced, and base.Dispose still runs in the finally block.
                try
                {
                    if (disposing)
                    {
                        if(CustomTextBoxSelection!= null)
                        {
                            CustomTextBoxSelection.Dispose();
                        }
                        if(customCheckBoxAutIdem!=null)
                        {
                            customCheckBoxAutIdem.Dispose();
                        }

                        if (toolTip != null)
                        {
                            toolTip.Dispose();
                        }
                        if (textBoxTakingPlan != null)
                        {
                            textBoxTakingPlan.Dispose();
                        }
                        if (LabelPharmaName != null)
                        {
                            LabelPharmaName.Dispose();
                        }
                        if (LabelTakingPlan != null)
                        {
                            LabelTakingPlan.Dispose();
                        }

                        if (this.numericUpDownAmount != null)
                        {
                            this.numericUpDownAmount.Dispose();
                        }

                        _SelectedPharmaceuticalOccurence = null;
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
                finally
                {
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }
        #endregion
        #region IContextSensitiveControl Implementation

        public void Initiate(Beo.PatientManagement.Patient patient, Beo.PatientManagement.KVK kvk, Beo.ScheinManagement.Schein schein, bool isNewFormular)
        {
            // we need for the moment only the patient
            patientID = (patient == null) ? -1 : patient.PatientID;
        }

        #endregion
    }
}
