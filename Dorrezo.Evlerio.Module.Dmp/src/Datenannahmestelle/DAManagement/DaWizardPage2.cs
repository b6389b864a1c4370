/*
 * Shows the KV areas supplied by the presenter as a column of checkboxes inside KVGroupBox, headed
 * by an 'All' box, and turns the user's choice into KV areas on a DAData. The checkboxes exist
 * only after SetPresenter has run, so it has to come before any other use of the page. Every later
 * method finds the area boxes by scanning KVGroupBox.Controls for a CheckBox whose Tag is a
 * DmpKvArea. The two change handlers keep the 'All' box and the area boxes in step, but only for
 * changes the user makes. SetDAResult pre-checks areas from an earlier result, FillDA and
 * SelectedKVs read the checked areas back, and ValidateInput requires at least one of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    /// <summary>
    /// Second page in DA wizard.
    /// </summary>
    [ToolboxItem(false)]
    public class DaWizardPage2 : DaWizardPageBase
    {
        #region class-global fields

        /// <summary>
        /// Created in PopulateKVBereiche rather than by the designer, so it stays null until
        /// SetPresenter has run. Its Tag is left null, which is how the scans over
        /// KVGroupBox.Controls tell it apart from the area boxes.
        /// </summary>
        private CheckBox _AllCB;
        private System.ComponentModel.IContainer components;
        private GroupBox KVGroupBox;
        private Label ChooseLabel;
        private Panel GroupPanel;

        #endregion class-global fields

        /// <summary>
        /// Constructor.
        /// </summary>
        public DaWizardPage2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load event. Sets the captions.
        /// </summary>
        /// <param name="sender"> The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DaWizardPage2_Load(object sender, EventArgs e)
        {
            CaptionLabel.Text = SR.DA_Wizard_Caption_Page2;
            // With false, ValidateInput shows nothing and its result is discarded here.
            ValidateInput(false);
            ErrorMessageFormSize = new System.Drawing.Size(400, 170);
        }
        /// <summary>
        /// Handles every area checkbox. The Focused test lets only a change the user makes through.
        /// When _AllCB_CheckStateChanged sets the area boxes in code, those boxes are not focused,
        /// so this handler returns at once instead of recomputing the 'All' box once per area.
        /// </summary>
        private void KvCb_CheckStateChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                if (!((CheckBox)sender).Focused)
                {
                    return;
                }
                if ((_AllCB != null))
                {
                    // Setting _AllCB here does not cascade back to the area boxes, because _AllCB
                    // is not focused and its own handler returns. Example: with three areas all
                    // checked, unchecking one sets 'All' to false and leaves the other two
                    // checked.
                    _AllCB.Checked = AreAllKVAreasChecked();
                }
            }
        }
        /// <summary>
        /// Copies the 'All' state to every other checkbox in KVGroupBox. For example, checking
        /// 'All' while area A is unchecked and B is checked leaves both checked. The focus guard
        /// keeps programmatic changes, such as the one KvCb_CheckStateChanged makes, from
        /// overwriting the user's individual choices.
        /// </summary>
        private void _AllCB_CheckStateChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox cb = (CheckBox)sender;
                if (!cb.Focused)
                {
                    return;
                }
                foreach (System.Windows.Forms.Control ctrl in KVGroupBox.Controls)
                {
                    if (ctrl != sender && ctrl is CheckBox)
                    {
                        ((CheckBox)ctrl).Checked = cb.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if all KV Areas are checked.
        /// </summary>
        private bool AreAllKVAreasChecked()
        {
            // The 'All' box is skipped because its Tag is null; with no area boxes at all the
            // result is true.
            foreach (System.Windows.Forms.Control ctrl in KVGroupBox.Controls)
            {
                if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKvArea && !(((CheckBox)ctrl).Checked))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the 'All' checkbox and one checkbox per KV area.
        /// </summary>
        private void PopulateKVBereiche()
        {
            // Each box is docked to the top and then brought to the front. WinForms docks the
            // front-most control last, so each new box lands below the ones already there. The
            // list therefore reads top to bottom in the order added: 'All' first, then the areas
            // in presenter order.
            Padding padding = new Padding(15, 2, 0, 0);
            _AllCB = new CheckBox();
            _AllCB.Padding = padding;
            _AllCB.CheckStateChanged += new EventHandler(_AllCB_CheckStateChanged);
            _AllCB.Text = SR.All;
            _AllCB.Dock = DockStyle.Top;
            KVGroupBox.Controls.Add((System.Windows.Forms.Control)_AllCB);
            _AllCB.BringToFront();
            foreach (DmpKvArea kvA in _Presenter.DmpKvBereiche)
            {
                CheckBox cb = new CheckBox();
                cb.Padding = padding;
                cb.CheckStateChanged += new EventHandler(KvCb_CheckStateChanged);
                cb.Text = kvA.ToString();
                cb.Tag = kvA;
                cb.Dock = DockStyle.Top;
                KVGroupBox.Controls.Add((System.Windows.Forms.Control)cb);
                cb.BringToFront();
            }
        }

        /// <summary>
        /// Gets called after creation.
        /// </summary>
        public override void SetPresenter(DAManagementPresenter presenter)
        {
            // PopulateKVBereiche reads _Presenter.DmpKvBereiche, so the presenter is handed to the
            // base first.
            base.SetPresenter(presenter);
            PopulateKVBereiche();
        }

        /// <summary>
        /// Fills the '(With)DAData' with values from user input.
        /// </summary>
        public override void FillDA(ref DAData da)
        {
            // Throws rather than fill da while HasErrors reports a problem with the page.
            if (HasErrors)
            {
                throw new InvalidOperationException("Wizard page 1 contains errors.");
            }
            // Only checked boxes contribute. Each one adds a fresh DmpKvArea carrying just KvCode
            // and Name, appended to da.KvAreas without clearing what it already holds.
            foreach (System.Windows.Forms.Control ctrl in KVGroupBox.Controls)
            {
                if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKvArea && ((CheckBox)ctrl).Checked)
                {
                    DmpKvArea kvA = (DmpKvArea)ctrl.Tag;
                    da.KvAreas.Add(new DmpKvArea(kvA.KvCode, kvA.Name));
                }
            }
        }

        /// <summary>
        /// Sets the DA.
        /// </summary>
        public override void SetDAResult(DAData searchResult)
        {
            // Only ever checks boxes and never unchecks them, so boxes checked earlier stay
            // checked. The inner break stops at the first box whose area equals the result's area.
            // The 'All' box is not updated, since the area handler ignores changes to unfocused
            // boxes.
            foreach (DmpKvArea da in searchResult.KvAreas)
            {
                foreach (System.Windows.Forms.Control ctrl in KVGroupBox.Controls)
                {
                    if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKvArea)
                    {
                        CheckBox cb = (CheckBox)ctrl;
                        DmpKvArea kvA = (DmpKvArea)cb.Tag;
                        if (da.Equals(kvA))
                        {
                            cb.Checked = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets called after user input.
        /// </summary>
        public override bool ValidateInput(bool showErrorMessage)
        {
            List<string> missingRequiredFields = new List<string>();
            List<string> invalidFormatFields = new List<string>();
            List<string> invalidChoices = new List<string>();
            bool isValid = false;

            // Valid as soon as one area box is checked; the 'All' box alone does not count because
            // its Tag is null.
            foreach (System.Windows.Forms.Control ctrl in KVGroupBox.Controls)
            {
                if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKvArea && ((CheckBox)ctrl).Checked)
                {
                    isValid = true;
                    break;
                }
            }
            if (!isValid)
            {
                invalidChoices.Add("KV");
            }

            // Without showErrorMessage the method returns true even when no area is checked, so a
            // caller that needs the real outcome passes true.
            if (showErrorMessage)
            {
                if (missingRequiredFields.Count > 0 || invalidFormatFields.Count > 0 || invalidChoices.Count > 0)
                {
                    ShowErrorMessage(missingRequiredFields, ErrorKind.RequiredField);
                    ShowErrorMessage(invalidFormatFields, ErrorKind.InvalidFormat);
                    ShowErrorMessage(invalidChoices, ErrorKind.ChoiceRequired);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Gets a list of the selected KVs.
        /// </summary>
        public List<DmpKvArea> SelectedKVs
        {
            get
            {
                // Unlike FillDA, this returns the Tag objects themselves rather than copies,
                // sorted with DmpKvArea's default comparer.
                List<DmpKvArea> kvAreaList = new List<DmpKvArea>();
                foreach (System.Windows.Forms.Control ctrl in KVGroupBox.Controls)
                {
                    if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKvArea)
                    {
                        CheckBox cb = (CheckBox)ctrl;
                        if (cb.Checked)
                        {
                            DmpKvArea kvA = (DmpKvArea)cb.Tag;
                            kvAreaList.Add(kvA);
                        }
                    }
                }
                kvAreaList.Sort();
                return kvAreaList;
            }
        }

        /// <summary>
        /// Wizard page cleanup.
        /// </summary>
        /// <param name="disposing"> the disposing parameter.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.KVGroupBox = new System.Windows.Forms.GroupBox();
            this.ChooseLabel = new System.Windows.Forms.Label();
            this.GroupPanel = new System.Windows.Forms.Panel();
            this.GroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // KVGroupBox
            // 
            this.KVGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.KVGroupBox.AutoSize = true;
            this.KVGroupBox.Location = new System.Drawing.Point(3, 3);
            this.KVGroupBox.Name = "KVGroupBox";
            this.KVGroupBox.Size = new System.Drawing.Size(399, 343);
            this.KVGroupBox.TabIndex = 6;
            this.KVGroupBox.TabStop = false;
            this.KVGroupBox.Text = "Gültige KV-Bezirke";
            // 
            // ChooseLabel
            // 
            this.ChooseLabel.AutoSize = true;
            this.ChooseLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChooseLabel.Location = new System.Drawing.Point(0, 25);
            this.ChooseLabel.Name = "ChooseLabel";
            this.ChooseLabel.Size = new System.Drawing.Size(74, 13);
            this.ChooseLabel.TabIndex = 7;
            this.ChooseLabel.Text = "Bitte wählen...";
            // 
            // GroupPanel
            // 
            this.GroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupPanel.AutoScroll = true;
            this.GroupPanel.Controls.Add(this.KVGroupBox);
            this.GroupPanel.Location = new System.Drawing.Point(0, 41);
            this.GroupPanel.Name = "GroupPanel";
            this.GroupPanel.Size = new System.Drawing.Size(405, 349);
            this.GroupPanel.TabIndex = 8;
            // 
            // DaWizardPage2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.GroupPanel);
            this.Controls.Add(this.ChooseLabel);
            this.Name = "DaWizardPage2";
            this.Load += new System.EventHandler(this.DaWizardPage2_Load);
            this.Controls.SetChildIndex(
              this.ChooseLabel, 0);
            this.Controls.SetChildIndex(
              this.GroupPanel, 0);
            this.GroupPanel.ResumeLayout(false);
            this.GroupPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }
}
