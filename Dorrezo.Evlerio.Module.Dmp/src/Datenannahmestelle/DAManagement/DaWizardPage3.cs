/*
 * Builds one group box per selected KV area, each holding an 'All' checkbox and one checkbox per
 * DmpKbvIdentifier value other than None, and turns the checked identifiers into KT entries on the
 * matching KV areas. SetSelectedKVAreas keeps the group boxes in step with a list of areas.
 * AddKVAreaGroupBox pre-checks identifiers from the result stored by SetDAResult, so that call has
 * to come first to have any effect. Areas are recognised by the DmpKvArea in each group box's Tag
 * and identifiers by the DmpKbvIdentifier in each checkbox's Tag; the 'All' box has no Tag.
 * ValidateInput demands at least one identifier per area, and FillDA and SelectedKVs read the
 * checked identifiers back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    /// <summary>
    /// Third page in DA Wizard
    /// </summary>
    [ToolboxItem(false)]
    public class DaWizardPage3 : DaWizardPageBase
    {
        #region class-global fields

        /// <summary>
        /// Set only by SetDAResult and read only when a group box is built, so it affects just the
        /// boxes added after it is set.
        /// </summary>
        private DAData _DaSearchResult;
        private System.ComponentModel.IContainer components;
        private Panel GroupPanel;

        #endregion class-global fields
        /// <summary>
        /// Constructor.
        /// </summary>
        public DaWizardPage3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets selected KV areas.
        /// </summary>
        public void SetSelectedKVAreas(List<DmpKvArea> kvAreaList)
        {
            // When boxes already exist, the sync runs in two passes. The first removes and
            // disposes the group box of every area no longer in kvAreaList, and the second adds a
            // box for each listed area that has none. Boxes for areas that stay keep their current
            // check states, so calling this again does not wipe those choices. Membership is
            // decided by DmpKvArea.Equals through Contains.
            if (GroupPanel.Controls.Count > 0)
            {
                for (int i = 0; i < GroupPanel.Controls.Count; i++)
                {
                    Control ct = (GroupPanel.Controls[i]);
                    if (ct is GroupBox && ct.Tag != null && ct.Tag is DmpKvArea)
                    {
                        DmpKvArea kvA = (DmpKvArea)(ct.Tag);
                        if (!kvAreaList.Contains(kvA))
                        {
                            GroupPanel.Controls.Remove(ct);
                            ct.Dispose();
                            // Removing a control shifts the later ones down one index, so without
                            // stepping back the control after the removed one would be skipped.
                            // Example: with boxes A, B, C and only C listed, A is removed at index
                            // 0, i drops to -1, the loop moves to 0 and finds B there.
                            i--;// since we deleted one
                        }
                    }
                }
                // Scans the whole panel for each listed area; only an area with no box gets a new
                // one, appended below the existing boxes.
                foreach (DmpKvArea kvA in kvAreaList)
                {
                    bool match = false;
                    for (int i = 0; i < GroupPanel.Controls.Count; i++)
                    {
                        Control ct = (GroupPanel.Controls[i]);

                        if (ct is GroupBox && ct.Tag != null && ct.Tag is DmpKvArea)
                        {
                            DmpKvArea kvA2 = (DmpKvArea)(ct.Tag);
                            if (kvA.Equals(kvA2))
                            {
                                match = true;
                            }
                        }
                    }
                    if (!match)
                    {
                        AddKVAreaGroupBox(kvA);
                        match = false;
                    }
                }
            }
            else
            {
                // With an empty panel, every area in the list gets a box, in list order.
                foreach (DmpKvArea kvArea in kvAreaList)
                {
                    AddKVAreaGroupBox(kvArea);
                }
            }
        }

        /// <summary>
        /// Adds the KV Area groupbox.
        /// </summary>
        private void AddKVAreaGroupBox(DmpKvArea kvArea)
        {
            // test holds every name of DmpKbvIdentifier including None, so its length minus one is
            // the number of identifier checkboxes built below. The 'All' pre-check further down
            // relies on that count.
            string[] test = Enum.GetNames(typeof(DmpKbvIdentifier));
            Padding padding = new Padding(15, 2, 0, 0);
            GroupBox groupBox = new GroupBox();
            groupBox.Tag = kvArea;
            // With AutoSize the group box grows to fit its checkboxes, while its width follows the
            // panel.
            groupBox.AutoSize = true;
            groupBox.Text = string.Format(SR.DA_Wizard_KV_Caption, kvArea.ToString());
            groupBox.Width = GroupPanel.Width;
            groupBox.Dock = DockStyle.Top;
            CheckBox _AllIndicationCB = new CheckBox();
            _AllIndicationCB.CheckedChanged += new EventHandler(AllCb_CheckedChanged);
            _AllIndicationCB.Padding = padding;
            _AllIndicationCB.Dock = DockStyle.Top;
            _AllIndicationCB.Text = SR.All;
            groupBox.Controls.Add(_AllIndicationCB);
            _AllIndicationCB.BringToFront();
            // cbDict maps each identifier to its checkbox so the pre-checking below can find a box
            // by value. The 'All' box, added first, stays at the top because each later box is
            // brought to the front and docks below it.
            SortedList<DmpKbvIdentifier, CheckBox> cbDict = new SortedList<DmpKbvIdentifier, CheckBox>();
            foreach (string ident in test)
            {
                DmpKbvIdentifier dmpI = (DmpKbvIdentifier)(Enum.Parse(typeof(DmpKbvIdentifier), ident));
                // None gets no checkbox.
                if (dmpI != DmpKbvIdentifier.None)
                {
                    CheckBox cb = new CheckBox();
                    cb.CheckedChanged += new EventHandler(IdentifierCb_CheckedChanged);
                    cb.Padding = padding;
                    cb.Dock = DockStyle.Top;
                    cb.Text = DAManagementPresenter.LocalizeIndication(dmpI);
                    cb.Tag = dmpI;
                    groupBox.Controls.Add(cb);
                    cb.BringToFront();
                    // fill dictionary sorted.
                    cbDict.Add(dmpI, cb);
                }
            }
            // Gathers, without duplicates, the identifiers of every area in the stored result
            // whose KvCode matches this box's area. Codes are compared rather than whole areas.
            if (_DaSearchResult != null)
            {
                List<DmpKbvIdentifier> kbvIdents = new List<DmpKbvIdentifier>();
                foreach (DmpKvArea kvA in _DaSearchResult.KvAreas)
                {
                    if (kvA.KvCode == kvArea.KvCode)
                    {
                        foreach (DmpKbvIdentifier kbvI in kvA.DmpIdentifiers)
                        {
                            if (!kbvIdents.Contains(kbvI))
                            {
                                kbvIdents.Add(kbvI);
                            }
                        }
                    }
                }
                foreach (DmpKbvIdentifier kbvI in kbvIdents)
                {
                    // These boxes are not focused, so IdentifierCb_CheckedChanged ignores the
                    // change and the 'All' box is not recomputed; it is set separately below.
                    cbDict[kbvI].Checked = true;
                }
                // 'All' is checked only when every identifier except None was found. For example,
                // if the enum had None plus four identifiers, test.Length is 5 and all four must
                // be present.
                if (kbvIdents.Count == (test.Length - 1))
                {
                    _AllIndicationCB.Checked = true;
                }
            }
            // Brought to the front after being added, so the new box docks below the group boxes
            // already in the panel.
            GroupPanel.Controls.Add(groupBox);
            groupBox.BringToFront();
        }

        /// <summary>
        /// Returns true if all indications are checked.
        /// </summary>
        private bool AreAllIndicationsChecked(GroupBox kvGb)
        {
            // The 'All' box has no Tag and is skipped; a group with no identifier boxes counts as
            // all checked.
            foreach (Control ctrl in kvGb.Controls)
            {
                if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKbvIdentifier && !(((CheckBox)ctrl).Checked))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Only user changes on a focused box go further; programmatic changes from
        /// AllCb_CheckedChanged or AddKVAreaGroupBox return here. Each group box has its own 'All'
        /// box, so it is found by text equal to SR.All within the sender's parent rather than
        /// through a field.
        /// </summary>
        private void IdentifierCb_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox cb = (CheckBox)sender;
                if (!cb.Focused)
                {
                    return;
                }
                if (cb.Parent is GroupBox)
                {
                    CheckBox _AllCb = null;
                    GroupBox gb = (GroupBox)(cb.Parent);
                    foreach (Control ctrl in gb.Controls)
                    {
                        if (ctrl is CheckBox && ctrl.Text == SR.All)
                        {
                            _AllCb = (CheckBox)ctrl;
                        }
                    }
                    if (_AllCb != null)
                    {
                        _AllCb.Checked = AreAllIndicationsChecked(gb);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the 'All' state to every identifier box in the same group box only, leaving other
        /// areas untouched. The focus guard stops this from running when
        /// IdentifierCb_CheckedChanged sets 'All' in code, which would otherwise overwrite the
        /// individual choices.
        /// </summary>
        private void AllCb_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox cb = (CheckBox)sender;
                if (!cb.Focused)
                {
                    return;
                }
                if (cb.Parent is GroupBox)
                {
                    GroupBox gb = (GroupBox)(cb.Parent);
                    foreach (Control ctrl in gb.Controls)
                    {
                        if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKbvIdentifier)
                        {
                            ((CheckBox)ctrl).Checked = cb.Checked;
                        }
                    }
                }
            }
        }

        private void DaWizardPage3_Load(object sender, EventArgs e)
        {
            CaptionLabel.Text = SR.DA_Wizard_Caption_Page3;
            // With false, nothing is shown and the result is discarded.
            ValidateInput(false);
            ErrorMessageFormSize = new System.Drawing.Size(400, 170);
        }

        /// <summary>
        /// Gets called after user action.
        /// </summary>
        public override bool ValidateInput(bool showErrorMessage)
        {
            List<string> missingRequiredFields = new List<string>();
            bool isValid = false;
            // Each group box is judged on its own. isValid is set by the first checked identifier
            // and reset afterwards, so an area with a choice cannot mask one without. Example:
            // area A with one identifier checked and area B with none produce a list holding only
            // B's caption.
            foreach (Control ctrl in GroupPanel.Controls)
            {
                if (ctrl is GroupBox)
                {
                    GroupBox gb = (GroupBox)ctrl;
                    foreach (Control gbCtrl in gb.Controls)
                    {
                        if (gbCtrl is CheckBox && gbCtrl.Tag != null && gbCtrl.Tag is DmpKbvIdentifier && ((CheckBox)gbCtrl).Checked)
                        {
                            isValid = true;
                            break;
                        }
                    }
                    if (!isValid)
                    {
                        missingRequiredFields.Add(gb.Text);
                    }
                    else
                    {
                        isValid = false;
                    }
                }
            }
            // Without showErrorMessage, or with no group boxes at all, the result is true.
            if (showErrorMessage && missingRequiredFields.Count > 0)
            {
                ShowErrorMessage(missingRequiredFields, ErrorKind.ChoiceRequired);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills the DA with gui values.
        /// </summary>
        public override void FillDA(ref DAData da)
        {
            if (HasErrors)
            {
                throw new InvalidOperationException("Wizard page 1 contains errors.");
            }
            // For each area group box, every checked identifier is appended as a new
            // DmpKtIdentifier to the KTs of the area that da's indexer returns for the box's
            // KvCode. DaWizardPage2.FillDA is what adds the checked areas to da.KvAreas before
            // this lookup.
            foreach (Control ct in GroupPanel.Controls)
            {
                if (ct is GroupBox && ct.Tag != null && ct.Tag is DmpKvArea)
                {
                    DmpKvArea kvAGui = (DmpKvArea)(ct.Tag);
                    DmpKvArea kvA = da[kvAGui.KvCode];
                    foreach (Control ctrl in ct.Controls)
                    {
                        if (ctrl is CheckBox && ctrl.Tag != null && ctrl.Tag is DmpKbvIdentifier && ((CheckBox)ctrl).Checked)
                        {
                            DmpKtIdentifier ident = new DmpKtIdentifier((DmpKbvIdentifier)(ctrl.Tag));
                            kvA.KTs.Add(ident);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the data to know about what should be checked.
        /// </summary>
        public override void SetDAResult(DAData searchResult)
        {
            // Only stored here. Existing group boxes are not re-checked; the value takes effect
            // when AddKVAreaGroupBox next builds a box.
            _DaSearchResult = searchResult;
        }

        /// <summary>
        /// Returns the selected KV areas.
        /// </summary>
        public List<DmpKvArea> SelectedKVs
        {
            get
            {
                // Returns a new DmpKvArea per group box, carrying code, name and the checked
                // identifiers as KTs, in panel order and unsorted. An area with nothing checked is
                // still listed, with empty KTs.
                List<DmpKvArea> kvAreaList = new List<DmpKvArea>();
                foreach (Control ctrl in GroupPanel.Controls)
                {
                    if (ctrl is GroupBox && ctrl.Tag != null && ctrl.Tag is DmpKvArea)
                    {
                        DmpKvArea kvA = (DmpKvArea)ctrl.Tag;
                        DmpKvArea newKvA = new DmpKvArea(kvA.KvCode, kvA.Name);

                        foreach (Control childCtrl in ctrl.Controls)
                        {
                            if (childCtrl is CheckBox && childCtrl.Tag != null && childCtrl.Tag is DmpKbvIdentifier && ((CheckBox)childCtrl).Checked)
                            {
                                DmpKbvIdentifier ident = (DmpKbvIdentifier)childCtrl.Tag;
                                newKvA.KTs.Add(new DmpKtIdentifier(ident));
                            }
                        }
                        kvAreaList.Add(newKvA);
                    }
                }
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
        /// Initializes the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // GroupPanel
            // 
            this.GroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupPanel.AutoScroll = true;
            this.GroupPanel.Location = new System.Drawing.Point(0, 22);
            this.GroupPanel.Name = "GroupPanel";
            this.GroupPanel.Size = new System.Drawing.Size(425, 250);
            this.GroupPanel.TabIndex = 6;
            // 
            // DaWizardPage3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.GroupPanel);
            this.Name = "DaWizardPage3";
            this.Size = new System.Drawing.Size(425, 275);
            this.Load += new System.EventHandler(this.DaWizardPage3_Load);
            this.Controls.SetChildIndex(
              this.GroupPanel, 0);
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code
    }
}
