/*
 * Edits an EmploymentState object through a WinForms dialog built on DialogBase. The
 * EmploymentState setter copies the object's values into the option sets and text boxes, and the
 * getter writes the controls back into that same object. Red labels mark required inputs that are
 * still empty; the ValueChanged and TextChanged handlers recolour them, and the detail group is
 * enabled only while "Ja" is chosen. On OK, CheckInput validates the details only for an employed
 * person, shows one combined error message, focuses the first faulty control and cancels the
 * close. The setter is meant to run before the getter, because the getter fills the stored object
 * instead of creating one.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Defines the EmploymentStateDialog class
    /// </summary>
    public class EmploymentStateDialog : DialogBase
    {
        #region fields

        /// <summary>
        /// Object handed in through the EmploymentState setter; the getter overwrites its fields in
        /// place and returns this same instance.
        /// </summary>
        private EmploymentState _EmploymentState;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lEmployed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lWeeklyWorkingHours;
        private System.Windows.Forms.Label lEmployedAs;
        private System.Windows.Forms.TextBox tbEmployedAs;
        private System.Windows.Forms.Label lEmployment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbSpecifics;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Item 0 is "Ja" and item 1 is "Nein"; the getter, CheckInput and RbEmployed_ValueChanged
        /// all read the choice by this index.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbEmployed;
        /// <summary>
        /// Item 0 "stehend" maps to EmploymentType.WORKING and item 1 "sitzend" to
        /// EmploymentType.SITTING; no choice maps to NONE.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbEmploymentCondition;
        /// <summary>
        /// Item 0 "körperlich" maps to PHYSICAL and item 1 "geistig" to MENTAL; no choice maps to
        /// NONE.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbEmploymentType;
        private System.Windows.Forms.TextBox tbWeeklyWorkingHours;

        #endregion fields

        #region Properties

        /// <summary>
        /// EmploymentState
        /// </summary>
        public EmploymentState EmploymentState
        {
            get
            {
                // No choice gives null, index 0 gives true and index 1 gives false.
                _EmploymentState.Employed = (rbEmployed.CheckedItem != null) ? ((rbEmployed.CheckedItem.ValueList.SelectedIndex == 0) ? true : false) : (bool?)null;
                // Commas become dots before parsing with the invariant culture, so "38,5" yields
                // 38.5 whatever the current culture; an empty box yields 0, as it does after
                // "Nein" has cleared it.
                _EmploymentState.WeeklyWorkingHours = string.IsNullOrEmpty(this.tbWeeklyWorkingHours.Text) ? 0 :Convert.ToDouble(this.tbWeeklyWorkingHours.Text.Replace(",", "."), CultureInfo.InvariantCulture);
                _EmploymentState.EmployedAs = this.tbEmployedAs.Text;
                _EmploymentState.EmploymentType = (this.rbEmploymentType.CheckedItem == null) ? EmploymentType.NONE : (this.rbEmploymentType.CheckedItem.ValueList.SelectedIndex == 0) ? EmploymentType.PHYSICAL : EmploymentType.MENTAL;
                _EmploymentState.EmploymentCondition = (this.rbEmploymentCondition.CheckedItem == null) ? EmploymentType.NONE : (this.rbEmploymentCondition.CheckedItem.ValueList.SelectedIndex == 0) ? EmploymentType.WORKING : EmploymentType.SITTING;
                _EmploymentState.Specifics = this.tbSpecifics.Text;

                return _EmploymentState;
            }
            set
            {
                _EmploymentState = value;

                // Employed is applied before the other fields. If this assignment raises
                // ValueChanged, RbEmployed_ValueChanged clears the details for "Nein", and the
                // lines below then refill them from the object. A null Employed leaves the option
                // set as it is.
                if (_EmploymentState.Employed.HasValue && _EmploymentState.Employed.Value)
                {
                    this.rbEmployed.CheckedItem = this.rbEmployed.Items[0];
                }
                else if (_EmploymentState.Employed.HasValue && !_EmploymentState.Employed.Value)
                {
                    this.rbEmployed.CheckedItem = this.rbEmployed.Items[1];
                }
                // ToString uses the current culture, so 38.5 shows as "38,5" under a German
                // culture; the getter accepts both separators.
                this.tbWeeklyWorkingHours.Text = _EmploymentState.WeeklyWorkingHours.ToString();
                this.tbEmployedAs.Text = _EmploymentState.EmployedAs;
                // NONE or any other value leaves the option set unchanged; the same holds for the
                // condition below.
                if (_EmploymentState.EmploymentType == EmploymentType.PHYSICAL)
                {
                    this.rbEmploymentType.CheckedItem = this.rbEmploymentType.Items[0];
                }
                else if (_EmploymentState.EmploymentType == EmploymentType.MENTAL)
                {
                    this.rbEmploymentType.CheckedItem = this.rbEmploymentType.Items[1];
                }
                if (_EmploymentState.EmploymentCondition == EmploymentType.WORKING)
                {
                    this.rbEmploymentCondition.CheckedItem = this.rbEmploymentCondition.Items[0];
                }
                else if (_EmploymentState.EmploymentCondition == EmploymentType.SITTING)
                {
                    this.rbEmploymentCondition.CheckedItem = this.rbEmploymentCondition.Items[1];
                }
                this.tbSpecifics.Text = _EmploymentState.Specifics;
            }
        }
        #endregion Properties

        #region Constructor

        public EmploymentStateDialog()
        {
            // InitializeComponent must run first, because InitializeControls styles the controls
            // it creates.
            InitializeComponent();
            InitializeControls();
        }

        /// <summary>
        /// Init controls
        /// </summary>
        private void InitializeControls()
        {
            // Red marks a required field that is still empty; the change handlers turn each label
            // black once its field is filled.
            this.lEmployed.ForeColor = Color.Red;
            this.lWeeklyWorkingHours.ForeColor = Color.Red;
            this.lEmployedAs.ForeColor = Color.Red;
            this.lEmployment.ForeColor = Color.Red;
            // The detail group stays disabled until "Ja" is chosen in rbEmployed.
            groupBox1.Enabled = false;
        }

        #endregion

        #region Control events

        private void TbWeeklyWorkingHours_TextChanged(object sender, EventArgs e)
        {
            lWeeklyWorkingHours.ForeColor = string.IsNullOrEmpty(this.tbWeeklyWorkingHours.Text) ? Color.Red : Color.Black;
        }

        private void TbEmployedAs_TextChanged(object sender, EventArgs e)
        {
            lEmployedAs.ForeColor =  string.IsNullOrEmpty(this.tbEmployedAs.Text) ? Color.Red : Color.Black;
        }

        /// <summary>
        /// The base handler runs first; a failed check then cancels the event, so the dialog stays
        /// open.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            if (!CheckInput())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when the input may be accepted. "Nein" passes without further checks,
        /// because RbEmployed_ValueChanged has already emptied the details.
        /// </summary>
        private bool CheckInput()
        {
            if (this.rbEmployed.CheckedItem == null)
            {
                MessageDialog.ShowError(this, SR.EmploymentStateDialog_EmployedError);
                rbEmployed.Select();
                return false;
            }
            else if (rbEmployed.CheckedItem.ValueList.SelectedIndex == 0)
            {
                // Holds the name of the first control with an error. Each later check sets it only
                // while it is still empty, so focus goes to the earliest faulty field in this
                // order: hours, employment type or condition, then the employed-as text.
                string nextControl = string.Empty;
                StringBuilder sb = new StringBuilder();
                if (string.IsNullOrEmpty(this.tbWeeklyWorkingHours.Text))
                {
                    sb.AppendLine(SR.EmploymentStateDialog_WeeklyWorkingHoursError);
                    nextControl = this.tbWeeklyWorkingHours.Name;
                }
                else
                {
                    double test = 0;
                    // Uses the same comma-to-dot conversion as the getter, so a value that passes
                    // here also converts there; for example, "40,5" parses to 40.5.
                    if (!double.TryParse(tbWeeklyWorkingHours.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out test))
                    {
                        sb.AppendLine(SR.EmploymentStateDialog_WeeklyWorkingHoursNumberError);
                        nextControl = this.tbWeeklyWorkingHours.Name;
                    }
                    else if (test > 100)
                    {
                        // Above 100 hours the user must confirm. "Nein" clears the box and returns
                        // at once, without the collected messages; "Ja" keeps the value, for
                        // example 120, and checking continues.
                        if (MessageBox.Show(this, SR.EmploymentStateDialog_WeeklyWorkingHoursValueAbove100, "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            this.tbWeeklyWorkingHours.Text = string.Empty;
                            this.tbWeeklyWorkingHours.Focus();
                            return false;
                        }
                    }
                }
                if (this.rbEmploymentType.CheckedItem == null || this.rbEmploymentCondition.CheckedItem == null)
                {
                    sb.AppendLine(SR.EmploymentStateDialog_EmploymentStateError);
                    if (this.rbEmploymentType.CheckedItem == null)
                    {
                        if (string.IsNullOrEmpty(nextControl))
                        {
                            nextControl = this.rbEmploymentType.Name;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(nextControl))
                        {
                            nextControl = this.rbEmploymentCondition.Name;
                        }
                    }
                }
                if (string.IsNullOrEmpty(this.tbEmployedAs.Text))
                {
                    sb.AppendLine(SR.EmploymentStateDialog_EmployedAsError);
                    if (string.IsNullOrEmpty(nextControl))
                    {
                        nextControl = this.tbEmployedAs.Name;
                    }
                }
                if (sb.Length > 0)
                {
                    MessageDialog.ShowError(this, sb.ToString());
                    // Find searches recursively, which is needed because both option sets sit
                    // inside panel1 and panel2 within groupBox1. nextControl is never empty here,
                    // since the first appended message always sets it.
                    this.groupBox1.Controls.Find(nextControl, true)[0].Select();
                    return false;
                }
            }
            return true;
        }

        private void EmploymentStateDialog_Load(object sender, EventArgs e)
        {
            rbEmployed.Select();
        }

        private void RbEmployed_ValueChanged(object sender, EventArgs e)
        {
            // Enabled only for index 0 ("Ja"); no choice or "Nein" disables the details.
            groupBox1.Enabled = (rbEmployed.CheckedItem != null) ? (rbEmployed.CheckedItem.ValueList.SelectedIndex == 0) : false;
            lEmployed.ForeColor = (rbEmployed.CheckedItem == null) ? Color.Red : Color.Black;
            // For no choice or "Nein", the details are emptied and their labels turned black,
            // since they are no longer required.
            if (rbEmployed.CheckedItem == null || rbEmployed.CheckedItem.ValueList.SelectedIndex == 1)
            {
                this.tbWeeklyWorkingHours.Text = string.Empty;
                this.tbEmployedAs.Text = string.Empty;
                rbEmploymentType.CheckedItem = null;
                rbEmploymentCondition.CheckedItem = null;
                lEmployment.ForeColor = lEmployedAs.ForeColor = lWeeklyWorkingHours.ForeColor = Color.Black;
            }
            else
            {
                // For "Ja", the label handlers run again so that each label reflects the current
                // contents.
                TbWeeklyWorkingHours_TextChanged(sender, e);
                TbEmployedAs_TextChanged(sender, e);
                RbEmploymentType_ValueChanged(sender, e);
                RbEmploymentCondition_ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Both option sets share one label, so it stays red until both have a choice; the
        /// condition handler repeats this rule.
        /// </summary>
        private void RbEmploymentType_ValueChanged(object sender, EventArgs e)
        {
            lEmployment.ForeColor = ((rbEmploymentType.CheckedItem == null) || (rbEmploymentCondition.CheckedItem == null)) ? Color.Red : Color.Black;
        }

        private void RbEmploymentCondition_ValueChanged(object sender, EventArgs e)
        {
            lEmployment.ForeColor = ((rbEmploymentType.CheckedItem == null) || (rbEmploymentCondition.CheckedItem == null)) ? Color.Red : Color.Black;
        }

        private void tbWeeklyWorkingHours_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes in the hours box. Only digits, backspace (char 8) and a single
            // decimal separator of the current culture pass; any other key is swallowed through
            // Handled. The culture's group separator is first turned into a comma. Under a German
            // culture, where the group separator is "." and the decimal separator is ",", a typed
            // "." becomes "," and is accepted unless a comma is already present.
            NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            if (e.KeyChar.ToString().Equals(groupSeparator)) e.KeyChar = ',';
            string strKeyPressed = e.KeyChar.ToString();

            if ((!Char.IsDigit(e.KeyChar)) && //numbers
                 (e.KeyChar != 8) &&          //backspaces
                 (strKeyPressed != decimalSeparator)//.
                 || ((tbWeeklyWorkingHours.Text.Contains(strKeyPressed)) && (strKeyPressed == decimalSeparator)))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            this.lEmployed = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbWeeklyWorkingHours = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbEmploymentCondition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbEmploymentType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lEmployment = new System.Windows.Forms.Label();
            this.lEmployedAs = new System.Windows.Forms.Label();
            this.tbEmployedAs = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lWeeklyWorkingHours = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbSpecifics = new System.Windows.Forms.TextBox();
            this.rbEmployed = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbEmploymentCondition)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbEmploymentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbEmployed)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.rbEmployed);
            this.ContentPanel.Controls.Add(this.tbSpecifics);
            this.ContentPanel.Controls.Add(this.label8);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this.lEmployed);
            this.ContentPanel.Size = new System.Drawing.Size(519, 213);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(375, 36);
            // 
            // lEmployed
            // 
            this.lEmployed.AutoSize = true;
            this.lEmployed.Location = new System.Drawing.Point(12, 14);
            this.lEmployed.Name = "lEmployed";
            this.lEmployed.Size = new System.Drawing.Size(68, 13);
            this.lEmployed.TabIndex = 0;
            this.lEmployed.Text = "Erwerbstätig:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbWeeklyWorkingHours);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.lEmployment);
            this.groupBox1.Controls.Add(this.lEmployedAs);
            this.groupBox1.Controls.Add(this.tbEmployedAs);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lWeeklyWorkingHours);
            this.groupBox1.Location = new System.Drawing.Point(3, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(509, 149);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Falls ja:";
            // 
            // tbWeeklyWorkingHours
            // 
            this.tbWeeklyWorkingHours.Location = new System.Drawing.Point(150, 26);
            this.tbWeeklyWorkingHours.MaxLength = 5;
            this.tbWeeklyWorkingHours.Name = "tbWeeklyWorkingHours";
            this.tbWeeklyWorkingHours.Size = new System.Drawing.Size(44, 20);
            this.tbWeeklyWorkingHours.TabIndex = 2;
            this.tbWeeklyWorkingHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbWeeklyWorkingHours.TextChanged += new System.EventHandler(this.TbWeeklyWorkingHours_TextChanged);
            this.tbWeeklyWorkingHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbWeeklyWorkingHours_KeyPress);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbEmploymentCondition);
            this.panel2.Location = new System.Drawing.Point(150, 87);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 25);
            this.panel2.TabIndex = 5;
            // 
            // rbEmploymentCondition
            // 
            this.rbEmploymentCondition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "stehend";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "sitzend";
            this.rbEmploymentCondition.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rbEmploymentCondition.ItemSpacingHorizontal = 29;
            this.rbEmploymentCondition.Location = new System.Drawing.Point(0, 6);
            this.rbEmploymentCondition.Name = "rbEmploymentCondition";
            this.rbEmploymentCondition.Size = new System.Drawing.Size(238, 17);
            this.rbEmploymentCondition.TabIndex = 4;
            this.rbEmploymentCondition.ValueChanged += new System.EventHandler(this.RbEmploymentCondition_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbEmploymentType);
            this.panel1.Location = new System.Drawing.Point(150, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(241, 25);
            this.panel1.TabIndex = 4;
            // 
            // rbEmploymentType
            // 
            this.rbEmploymentType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem3.DataValue = "Default Item";
            valueListItem3.DisplayText = "körperlich";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = "geistig";
            this.rbEmploymentType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.rbEmploymentType.ItemSpacingHorizontal = 20;
            this.rbEmploymentType.Location = new System.Drawing.Point(0, 6);
            this.rbEmploymentType.Name = "rbEmploymentType";
            this.rbEmploymentType.Size = new System.Drawing.Size(238, 17);
            this.rbEmploymentType.TabIndex = 3;
            this.rbEmploymentType.ValueChanged += new System.EventHandler(this.RbEmploymentType_ValueChanged);
            // 
            // lEmployment
            // 
            this.lEmployment.AutoSize = true;
            this.lEmployment.Location = new System.Drawing.Point(6, 66);
            this.lEmployment.Name = "lEmployment";
            this.lEmployment.Size = new System.Drawing.Size(115, 13);
            this.lEmployment.TabIndex = 3;
            this.lEmployment.Text = "Tätigkeit überwiegend:";
            // 
            // lEmployedAs
            // 
            this.lEmployedAs.AutoSize = true;
            this.lEmployedAs.Location = new System.Drawing.Point(6, 125);
            this.lEmployedAs.Name = "lEmployedAs";
            this.lEmployedAs.Size = new System.Drawing.Size(67, 13);
            this.lEmployedAs.TabIndex = 6;
            this.lEmployedAs.Text = "Tätigkeit als:";
            // 
            // tbEmployedAs
            // 
            this.tbEmployedAs.Location = new System.Drawing.Point(150, 122);
            this.tbEmployedAs.MaxLength = 100;
            this.tbEmployedAs.Name = "tbEmployedAs";
            this.tbEmployedAs.Size = new System.Drawing.Size(356, 20);
            this.tbEmployedAs.TabIndex = 5;
            this.tbEmployedAs.TextChanged += new System.EventHandler(this.TbEmployedAs_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Stunden";
            // 
            // lWeeklyWorkingHours
            // 
            this.lWeeklyWorkingHours.AutoSize = true;
            this.lWeeklyWorkingHours.Location = new System.Drawing.Point(6, 29);
            this.lWeeklyWorkingHours.Name = "lWeeklyWorkingHours";
            this.lWeeklyWorkingHours.Size = new System.Drawing.Size(127, 13);
            this.lWeeklyWorkingHours.TabIndex = 0;
            this.lWeeklyWorkingHours.Text = "Wöchentliche Arbeitszeit:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 193);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Besonderheiten:";
            // 
            // tbSpecifics
            // 
            this.tbSpecifics.Location = new System.Drawing.Point(153, 190);
            this.tbSpecifics.MaxLength = 200;
            this.tbSpecifics.Name = "tbSpecifics";
            this.tbSpecifics.Size = new System.Drawing.Size(356, 20);
            this.tbSpecifics.TabIndex = 6;
            // 
            // rbEmployed
            // 
            this.rbEmployed.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem5.DataValue = "Default Item";
            valueListItem5.DisplayText = "Ja";
            valueListItem6.DataValue = "ValueListItem1";
            valueListItem6.DisplayText = "Nein";
            this.rbEmployed.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.rbEmployed.ItemSpacingHorizontal = 20;
            this.rbEmployed.Location = new System.Drawing.Point(153, 14);
            this.rbEmployed.Name = "rbEmployed";
            this.rbEmployed.Size = new System.Drawing.Size(157, 15);
            this.rbEmployed.TabIndex = 1;
            this.rbEmployed.ValueChanged += new System.EventHandler(this.RbEmployed_ValueChanged);
            // 
            // EmploymentStateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 260);
            this.Name = "EmploymentStateDialog";
            this.Text = "Beschäftigungsstatus und Beschäftigungsart";
            this.Load += new System.EventHandler(this.EmploymentStateDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbEmploymentCondition)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbEmploymentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbEmployed)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
