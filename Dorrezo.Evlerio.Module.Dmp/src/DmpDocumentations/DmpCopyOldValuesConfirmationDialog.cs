/*
 * A modal Windows Forms dialog that asks which previously recorded values should be copied, with
 * one checkbox per value group. The constructors set the indication text and show or hide
 * checkboxes for the given indication or indications. Callers may then hide more groups through
 * the two Show methods before displaying it. When the form closes, each checkbox is read into a
 * nullable field, which the read-only properties expose: null for a hidden box, otherwise its
 * checked state. The Yes and No buttons set the dialog result, and Enter or Escape trigger them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{

    public class DmpCopyOldValuesConfirmationDialog : Form
    {
        /// <summary>
        /// Stays null until the form closes. After that, null means the matching checkbox was
        /// hidden, so the caller should treat that group as not offered rather than declined.
        /// </summary>
        private bool? _Height;
        private bool? _Weight;
        private bool? _FootStatus;
        private bool? _LongtermConsequences;
        private bool? _Medication;
        private bool? _SecondaryDisorders;
        private bool? _Smoker;

        private System.ComponentModel.IContainer components;
        private Label indicationsLabel;
        private PictureBox _IconPictureBox;
        private Label _IndicationLabel;
        private Label label2;
        private CheckBox _HeightCheckbox;
        private CheckBox _WeightCheckbox;
        private CheckBox _SmokerCheckbox;
        private CheckBox _SecondaryDisordersCheckbox;
        private CheckBox _MedicationCheckbox;
        private CheckBox _LongtermConsequencesCheckbox;
        private CheckBox _FootStatusCheckbox;
        private Button _YesButton;
        private Button _NoButton;
        private FlowLayoutPanel flowLayoutPanel;

        public DmpCopyOldValuesConfirmationDialog()
        {
            InitializeComponent();

            // Shows the system question icon in the picture box.
            _IconPictureBox.Image = SystemIcons.Question.ToBitmap();
        }

        /// <summary>
        /// Takes a single indication as display text and compares it with resource strings. Only
        /// exact matches for DM1, DM2 or COPD change the checkboxes; any other text keeps the
        /// designer defaults.
        /// </summary>
        public DmpCopyOldValuesConfirmationDialog(string indication)
            : this()
        {
            _IndicationLabel.Text = indication;
            indicationsLabel.Text = SR.DmpCopyOldValuesConfirmationDialog_Indication;
            if (indication == SR.DmpDocumentationTypeDm2 || indication == SR.DmpDocumentationTypeDm1)
            {
                _LongtermConsequencesCheckbox.Visible = true;
                // The foot status box is visible only when DmpUtilities.IsPreQ32017() returns
                // true.
                if (DmpUtilities.IsPreQ32017())
                {
                    _FootStatusCheckbox.Visible = true;
                }
                else
                {
                    _FootStatusCheckbox.Visible = false;
                }
                // Diabetes hides the medication box in this constructor only; the list constructor
                // leaves it as it is.
                _MedicationCheckbox.Visible = false;
            }
            else if (indication == SR.DmpDocumentationTypeCopd)
            {
                MakeChangesForCOPD(true);
            }
        }

        /// <summary>
        /// Takes a list of identifiers. With more than one entry, the label uses the plural caption
        /// and the names are joined with commas. Calling Contains and Count on a null list throws.
        /// </summary>
        public DmpCopyOldValuesConfirmationDialog(List<DmpKbvIdentifier> identifiers)
            : this()
        {
            if (identifiers.Contains(DmpKbvIdentifier.DM2) || identifiers.Contains(DmpKbvIdentifier.DM1))
            {
                _LongtermConsequencesCheckbox.Visible = true;
                if (DmpUtilities.IsPreQ32017())
                {
                    _FootStatusCheckbox.Visible = true;
                }
                else
                {
                    _FootStatusCheckbox.Visible = false;
                }
            }

            indicationsLabel.Text = identifiers.Count > 1
                ? SR.DmpCopyOldValuesConfirmationDialog_Indications
                : SR.DmpCopyOldValuesConfirmationDialog_Indication;

            _IndicationLabel.Text = FormatIndications(identifiers);
            // With several indications the name label moves 12 pixels to the right, to fit the
            // longer plural caption beside it.
            if (identifiers.Count > 1)
            {
                _IndicationLabel.Location = new System.Drawing.Point(_IndicationLabel.Location.X + 12, _IndicationLabel.Location.Y);
            }

            if (identifiers.Contains(DmpKbvIdentifier.COPD))
            {
                // The smoker box stays visible when COPD appears together with other indications;
                // it is hidden only when COPD is the sole entry.
                MakeChangesForCOPD(identifiers.Count == 1);
            }
        }

        /// <summary>
        /// Replaces the medication and smoker captions with COPD-specific texts. It hides the
        /// smoker box only when the flag is true.
        /// </summary>
        private void MakeChangesForCOPD(bool COPDIsOnlyIndication)
        {
            _MedicationCheckbox.Text = "Medikamente (COPD nur kurz/lang wirksame Beta-2-Sympathomimetika und Anticholinergika)";
            _SmokerCheckbox.Text = "Raucher (nicht bei COPD)";

            if(COPDIsOnlyIndication)
                _SmokerCheckbox.Visible = false;
        }

        public bool? BodyHeight
        {
            get { return _Height; }
        }

        public bool? Weight
        {
            get { return _Weight; }
        }

        public bool? FootStatus
        {
            get { return _FootStatus; }
        }

        public bool? LongtermConsequences
        {
            get { return _LongtermConsequences; }
        }

        public bool? Medication
        {
            get { return _Medication; }
        }

        public bool? SecondaryDisorders
        {
            get { return _SecondaryDisorders; }
        }

        public bool? Smoker
        {
            get { return _Smoker; }
        }


        /// <summary>
        /// Joins the display names in list order. An identifier not covered by the switch adds no
        /// text but still gets a separator. For example, [DM2, COPD] gives the DM2 name, then ", ",
        /// then the COPD name.
        /// </summary>
        private string FormatIndications(List<DmpKbvIdentifier> identifiers)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < identifiers.Count; i++)
            {
                switch (identifiers[i])
                {
                    case DmpKbvIdentifier.DM1:
                        builder.Append(SR.Dmp_IndicationNameDM1);
                        break;
                    case DmpKbvIdentifier.DM2:
                        builder.Append(SR.Dmp_IndicationNameDM2);
                        break;
                    case DmpKbvIdentifier.KHK:
                        builder.Append(SR.Dmp_IndicationNameKHK);
                        break;
                    case DmpKbvIdentifier.Osteoporose:
                        builder.Append(SR.Dmp_IndicationNameOST);
                        break;
                    case DmpKbvIdentifier.Asthma:
                        builder.Append(SR.Dmp_IndicationNameASTHMA);
                        break;
                    case DmpKbvIdentifier.COPD:
                        builder.Append(SR.Dmp_IndicationNameCOPD);
                        break;
                }

                if (i < identifiers.Count - 1)
                {
                    builder.Append(", ");
                }
            }

            return builder.ToString();
        }
        
        /// <summary>
        /// Hiding removes four boxes: height, weight, secondary disorders and smoker. It shrinks
        /// the panel and the form by the space those rows took, so no gap is left.
        /// </summary>
        public void ShowOverallIndicationParameters(bool show)
        {
            _HeightCheckbox.Visible = show;
            _WeightCheckbox.Visible = show;
            _SecondaryDisordersCheckbox.Visible = show;
            _SmokerCheckbox.Visible = show;
            
            if (!show)
            {
                // Each row is taken as the checkbox height plus 6 pixels of spacing. With a
                // 17-pixel box, that is 4 * 23 = 92 pixels removed from both the panel and the
                // form.
                int heightOfRemovedLines = 4*(_HeightCheckbox.Height + 6);
                flowLayoutPanel.Height = flowLayoutPanel.Height - heightOfRemovedLines;
                this.Height = this.Height - heightOfRemovedLines;
            }
        }

        /// <summary>
        /// Shows or hides the long-term consequences box. Foot status becomes visible only when
        /// show is true and IsPreQ32017 also holds; otherwise it is always hidden.
        /// </summary>
        public void ShowAdditionalDiabetesParameters(bool show)
        {
            _LongtermConsequencesCheckbox.Visible = show;
            if (show && DmpUtilities.IsPreQ32017())
            {
                _FootStatusCheckbox.Visible = show;
            }
            else
            {
                _FootStatusCheckbox.Visible = false;
            }

            if (!show)
            {
                // Two rows are removed here, so the same 17-pixel box gives 2 * 23 = 46 pixels.
                int heightOfRemovedLines = 2 * (_HeightCheckbox.Height + 6);
                flowLayoutPanel.Height = flowLayoutPanel.Height - heightOfRemovedLines;
                this.Height = this.Height - heightOfRemovedLines;
            }
        }


        /// <summary>
        /// Runs on every close, whether by Yes, No, Escape or the title bar. The result buttons,
        /// not these fields, tell whether the user agreed.
        /// </summary>
        private void DmpCopyOldValuesConfirmationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The cast to bool? is needed so that both branches of the conditional share the
            // nullable type.
            _Height = _HeightCheckbox.Visible ? _HeightCheckbox.Checked : (bool?)null;
            _Weight = _WeightCheckbox.Visible ? _WeightCheckbox.Checked : (bool?)null;
            _Smoker = _SmokerCheckbox.Visible ? _SmokerCheckbox.Checked : (bool?)null;
            _SecondaryDisorders = _SecondaryDisordersCheckbox.Visible ? _SecondaryDisordersCheckbox.Checked: (bool?)null;
            _Medication = _MedicationCheckbox.Visible ? _MedicationCheckbox.Checked : (bool?)null;
            _LongtermConsequences = _LongtermConsequencesCheckbox.Visible ? _LongtermConsequencesCheckbox.Checked: (bool?)null;
            _FootStatus = _FootStatusCheckbox.Visible ? _FootStatusCheckbox.Checked: (bool?)null;
        }

        /// <summary>
        /// Disposes the designer's component container when there is one, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All control texts, positions and sizes come from the form's resources. Every checkbox
        /// starts checked. The checkboxes go into a flow panel, so hiding one moves the boxes below
        /// it up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpCopyOldValuesConfirmationDialog));
            this.indicationsLabel = new Label();
            this._IconPictureBox = new PictureBox();
            this._IndicationLabel = new Label();
            this.label2 = new Label();
            this._HeightCheckbox = new CheckBox();
            this._WeightCheckbox = new CheckBox();
            this._SmokerCheckbox = new CheckBox();
            this._SecondaryDisordersCheckbox = new CheckBox();
            this._MedicationCheckbox = new CheckBox();
            this._LongtermConsequencesCheckbox = new CheckBox();
            this._FootStatusCheckbox = new CheckBox();
            this._YesButton = new Button();
            this._NoButton = new Button();
            this.flowLayoutPanel = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // indicationsLabel
            // 
            resources.ApplyResources(this.indicationsLabel, "indicationsLabel");
            this.indicationsLabel.Name = "indicationsLabel";
            // 
            // _IconPictureBox
            // 
            resources.ApplyResources(this._IconPictureBox, "_IconPictureBox");
            this._IconPictureBox.Name = "_IconPictureBox";
            this._IconPictureBox.TabStop = false;
            // 
            // _IndicationLabel
            // 
            resources.ApplyResources(this._IndicationLabel, "_IndicationLabel");
            this._IndicationLabel.Name = "_IndicationLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _HeightCheckbox
            // 
            resources.ApplyResources(this._HeightCheckbox, "_HeightCheckbox");
            this._HeightCheckbox.Checked = true;
            this._HeightCheckbox.CheckState = CheckState.Checked;
            this._HeightCheckbox.Name = "_HeightCheckbox";
            this._HeightCheckbox.UseVisualStyleBackColor = true;
            // 
            // _WeightCheckbox
            // 
            resources.ApplyResources(this._WeightCheckbox, "_WeightCheckbox");
            this._WeightCheckbox.Checked = true;
            this._WeightCheckbox.CheckState = CheckState.Checked;
            this._WeightCheckbox.Name = "_WeightCheckbox";
            this._WeightCheckbox.UseVisualStyleBackColor = true;
            // 
            // _SmokerCheckbox
            // 
            resources.ApplyResources(this._SmokerCheckbox, "_SmokerCheckbox");
            this._SmokerCheckbox.Checked = true;
            this._SmokerCheckbox.CheckState = CheckState.Checked;
            this._SmokerCheckbox.Name = "_SmokerCheckbox";
            this._SmokerCheckbox.UseVisualStyleBackColor = true;
            // 
            // _SecondaryDisordersCheckbox
            // 
            resources.ApplyResources(this._SecondaryDisordersCheckbox, "_SecondaryDisordersCheckbox");
            this._SecondaryDisordersCheckbox.Checked = true;
            this._SecondaryDisordersCheckbox.CheckState = CheckState.Checked;
            this._SecondaryDisordersCheckbox.Name = "_SecondaryDisordersCheckbox";
            this._SecondaryDisordersCheckbox.UseVisualStyleBackColor = true;
            // 
            // _MedicationCheckbox
            // 
            resources.ApplyResources(this._MedicationCheckbox, "_MedicationCheckbox");
            this._MedicationCheckbox.Checked = true;
            this._MedicationCheckbox.CheckState = CheckState.Checked;
            this._MedicationCheckbox.Name = "_MedicationCheckbox";
            this._MedicationCheckbox.UseVisualStyleBackColor = true;
            // 
            // _LongtermConsequencesCheckbox
            // 
            resources.ApplyResources(this._LongtermConsequencesCheckbox, "_LongtermConsequencesCheckbox");
            this._LongtermConsequencesCheckbox.Checked = true;
            this._LongtermConsequencesCheckbox.CheckState = CheckState.Checked;
            this._LongtermConsequencesCheckbox.Name = "_LongtermConsequencesCheckbox";
            this._LongtermConsequencesCheckbox.UseVisualStyleBackColor = true;
            // 
            // _FootStatusCheckbox
            // 
            resources.ApplyResources(this._FootStatusCheckbox, "_FootStatusCheckbox");
            this._FootStatusCheckbox.Checked = true;
            this._FootStatusCheckbox.CheckState = CheckState.Checked;
            this._FootStatusCheckbox.Name = "_FootStatusCheckbox";
            this._FootStatusCheckbox.UseVisualStyleBackColor = true;
            // 
            // _YesButton
            // 
            resources.ApplyResources(this._YesButton, "_YesButton");
            this._YesButton.DialogResult = DialogResult.Yes;
            this._YesButton.Name = "_YesButton";
            this._YesButton.UseVisualStyleBackColor = true;
            // 
            // _NoButton
            // 
            resources.ApplyResources(this._NoButton, "_NoButton");
            this._NoButton.DialogResult = DialogResult.No;
            this._NoButton.Name = "_NoButton";
            this._NoButton.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this._HeightCheckbox);
            this.flowLayoutPanel.Controls.Add(this._WeightCheckbox);
            this.flowLayoutPanel.Controls.Add(this._SmokerCheckbox);
            this.flowLayoutPanel.Controls.Add(this._SecondaryDisordersCheckbox);
            this.flowLayoutPanel.Controls.Add(this._MedicationCheckbox);
            this.flowLayoutPanel.Controls.Add(this._LongtermConsequencesCheckbox);
            this.flowLayoutPanel.Controls.Add(this._FootStatusCheckbox);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // DmpCopyOldValuesConfirmationDialog
            // 
            this.AcceptButton = this._YesButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._NoButton;
            this.Controls.Add(this.flowLayoutPanel);
            this.Controls.Add(this._NoButton);
            this.Controls.Add(this._YesButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._IndicationLabel);
            this.Controls.Add(this._IconPictureBox);
            this.Controls.Add(this.indicationsLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DmpCopyOldValuesConfirmationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.DmpCopyOldValuesConfirmationDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
