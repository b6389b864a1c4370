/*
 * Builds a wizard page with one group box for each pair of KV area and DMP identifier. Each box
 * holds an "All" checkbox and one checkbox per KT group that the presenter supplies.
 * SetSelectedKVAreas keeps these boxes in line with the chosen KV areas: it removes boxes that are
 * no longer needed and adds missing ones, so boxes that stay keep their checked state. A result
 * passed earlier through SetDAResult pre-checks the matching groups when a box is built.
 * ValidateInput names the boxes that have nothing checked, and FillDA copies the checked groups
 * into a DAData, creating KV areas and KT identifiers as needed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    [ToolboxItem(false)]
    public class DaWizardPage4 : DaWizardPageBase
    {
        /// <summary>
        /// Result stored by SetDAResult. AddKvKtTag reads it only when it builds a box, so it has
        /// to be set before SetSelectedKVAreas creates the boxes it should pre-check.
        /// </summary>
        private DAData _DaSearchResult;
        private IContainer components;
        /// <summary>
        /// Holds one top-docked group box per KvKtTag. Every other method finds its data by walking
        /// these controls and their Tags.
        /// </summary>
        private Panel GroupPanel;

        public DaWizardPage4()
        {
            InitializeComponent();
        }

        public void SetSelectedKVAreas(List<DmpKvArea> kvAreaList)
        {
            // With no boxes yet, every KT of every KV area simply gets a box, in list order.
            // Otherwise the existing boxes are reconciled, which keeps the user's selections.
            if (GroupPanel.Controls.Count > 0)
            {
                // Contains on this list relies on KvKtTag.Equals, which compares KV area and KT
                // identifier by value rather than by tag instance.
                List<KvKtTag> listRequiredKvKtTags = new List<KvKtTag>();
                foreach (DmpKvArea kv in kvAreaList)
                {
                    foreach (DmpKtIdentifier kt in kv.KTs)
                    {
                        KvKtTag kvKtTag = new KvKtTag(kv, kt);
                        listRequiredKvKtTags.Add(kvKtTag);
                    }
                }
                // clean up nonrequired kv/kt tags
                for (int i = 0; i < GroupPanel.Controls.Count; i++)
                {
                    Control ctl = GroupPanel.Controls[i];
                    if (ctl is GroupBox && ctl.Tag != null && ctl.Tag is KvKtTag)
                    {
                        KvKtTag kvKtTag = (KvKtTag)ctl.Tag;
                        if (!listRequiredKvKtTags.Contains(kvKtTag))
                        {
                            GroupPanel.Controls.Remove(ctl);
                            // The panel no longer owns a removed box, so it is disposed here
                            // together with its checkboxes.
                            ctl.Dispose();
                            // Removing shifts later controls down one index, so the index steps
                            // back to recheck the same slot. For example, removing the control at
                            // index 2 moves the former index 3 into slot 2.
                            i--;
                        }
                    }
                }

                // add missing required kv/kt tags
                List<KvKtTag> existingKvKtTags = new List<KvKtTag>();
                // Collected after the removal pass, so this list holds only tags that are still
                // required.
                foreach (DmpKvArea kv in kvAreaList)
                {
                    foreach (Control ctl in GroupPanel.Controls)
                    {
                        if (ctl is GroupBox && ctl.Tag != null && ctl.Tag is KvKtTag)
                        {
                            existingKvKtTags.Add((KvKtTag)ctl.Tag);
                        }
                    }
                }
                // Only required tags without a box get one. New boxes are added after the existing
                // boxes, which keep their checkbox states.
                foreach (KvKtTag kvKtTag in listRequiredKvKtTags)
                {
                    if (!existingKvKtTags.Contains(kvKtTag))
                    {
                        AddKvKtTag(kvKtTag);
                    }
                }
            }
            else
            {
                // we don't have controls yet
                foreach (DmpKvArea kv in kvAreaList)
                {
                    foreach (DmpKtIdentifier kt in kv.KTs)
                    {
                        KvKtTag kvKtTag = new KvKtTag(kv, kt);
                        AddKvKtTag(kvKtTag);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the group box for one KV/DMP pair, with the "All" checkbox followed by one
        /// checkbox per presenter KT group, and pre-checks groups from the stored result.
        /// </summary>
        private void AddKvKtTag(KvKtTag kvKtTag)
        {
            // The left padding of 15 indents the checkboxes under the group box caption.
            Padding cbPadding = new Padding(15, 2, 0, 0);

            // ValidateInput also lists this caption in its error message when the box has nothing
            // checked.
            string kvKtGbCaption = string.Format("Gültige Kostenträgergruppen für KV {0}, DMP {1}", kvKtTag.KvArea.ToString(), DAManagementPresenter.LocalizeIndication(kvKtTag.KtArea.DmpIdentifier));

            GroupBox kvSubGroupBox = new GroupBox();
            // SetSelectedKVAreas, ValidateInput and FillDA identify the box by this tag.
            kvSubGroupBox.Tag = kvKtTag;
            kvSubGroupBox.AutoSize = true;
            kvSubGroupBox.Text = kvKtGbCaption;
            kvSubGroupBox.Dock = DockStyle.Top;
            GroupPanel.Controls.Add(kvSubGroupBox);

            //Adding the kv gb checkbox, which will select/unselect all kt group checkboxes inside the kv gb
            CheckBox allCb = new CheckBox();
            allCb.CheckedChanged += AllCb_CheckedChanged;
            allCb.Padding = cbPadding;
            allCb.Dock = DockStyle.Top;
            // The "All" checkbox has no Tag, so loops that look for DmpKtGroup tags skip it, and
            // KtCb_CheckedChanged finds it by this text instead.
            allCb.Text = SR.All;
            kvSubGroupBox.Controls.Add(allCb);
            allCb.BringToFront();

            //Adding the kt group checkboxes (if any)
            foreach (DmpKtGroup ktGroup in _Presenter.DmpKtGroups)
            {
                CheckBox ktGroupCb = new CheckBox();
                ktGroupCb.CheckedChanged += KtCb_CheckedChanged;
                ktGroupCb.Padding = cbPadding;
                ktGroupCb.Dock = DockStyle.Top;
                ktGroupCb.Text = ktGroup.ToString();
                // The group object in the Tag is the one FillDA adds to the DAData when the
                // checkbox is checked.
                ktGroupCb.Tag = ktGroup;
                kvSubGroupBox.Controls.Add(ktGroupCb);
                
                //because earlier controls should be above 
                kvSubGroupBox.Controls.Add(ktGroupCb);
                // BringToFront moves the checkbox to child index 0. Top-docked controls are
                // stacked from the highest index downward, so each new checkbox lands below the
                // ones before it: "All" first, then the groups in presenter order.
                ktGroupCb.BringToFront();

                //In Edit/Correct mode we should mark checkboxes of previously selected kt group identifiers (if any)
                if (this._DaSearchResult != null)
                {
                    // A null result means the stored result has no area for this KV code, and the
                    // box stays unchecked.
                    DmpKvArea kvArea = this._DaSearchResult[kvKtTag.KvArea.KvCode];
                    if (kvArea != null)
                    {
                        List<DmpKtGroup> dmpKtGroupList = kvArea[kvKtTag.KtArea.DmpIdentifier];
                        if (dmpKtGroupList != null)
                        {
                            foreach (DmpKtGroup kt in dmpKtGroupList)
                            {
                                // Groups are matched by their KTGruppe value, not by object
                                // identity.
                                if (ktGroup.KTGruppe == kt.KTGruppe)
                                {
                                    // This raises CheckedChanged, but the handler returns at once
                                    // because the checkbox is not focused.
                                    ktGroupCb.Checked = true;
                                }
                            }
                        }
                    }
                }
            }


            // This is true when every group was pre-checked, and also when the presenter supplies
            // no KT groups at all.
            if (AreAllKtGroupsChecked(kvSubGroupBox))
            {
                allCb.Checked = true;
            }

        }

        /// <summary>
        /// After the user toggles a group checkbox, the box's "All" checkbox becomes checked
        /// exactly when every group checkbox in that box is checked.
        /// </summary>
        private void KtCb_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox ktCb = (CheckBox)sender;
                //Only user action is relevant, the wizard's checkboxes are not included in this behaviour
                if (ktCb.Focused == false)
                {
                    return;
                }
                if (ktCb.Parent is GroupBox)
                {
                    CheckBox allCb = null;
                    GroupBox gb = (GroupBox)ktCb.Parent;
                    foreach (Control ctl in gb.Controls)
                    {
                        if (ctl is CheckBox && ctl.Text == SR.All)
                        {
                            // If several children carry that text, the last one found is used.
                            allCb = (CheckBox)ctl;
                        }
                    }
                    if (allCb != null)
                    {
                        // This raises AllCb_CheckedChanged, which returns because focus is on the
                        // group checkbox the user clicked, so the groups are not overwritten.
                        allCb.Checked = AreAllKtGroupsChecked(gb);
                    }
                }
            }
        }

        /// <summary>
        /// When the user toggles "All", its state is copied to every checkbox in the same box that
        /// carries a DmpKtGroup tag.
        /// </summary>
        private void AllCb_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox allCb = (CheckBox)sender;
                //Only user action is relevant, the wizard's checkboxes are not included in this behaviour
                if (allCb.Focused == false)
                {
                    return;
                }
                if (allCb.Parent is GroupBox)
                {
                    foreach (Control ctl in ((GroupBox)allCb.Parent).Controls)
                    {
                        if (ctl is CheckBox && ctl.Tag != null && ctl.Tag is DmpKtGroup)
                        {
                            ((CheckBox)ctl).Checked = allCb.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false at the first unchecked group checkbox. With no group checkboxes it returns
        /// true, and the untagged "All" checkbox is never inspected.
        /// </summary>
        private bool AreAllKtGroupsChecked(GroupBox kvGb)
        {
            foreach (Control ctl in kvGb.Controls)
            {
                if(ctl is CheckBox && ctl.Tag != null && ctl.Tag is DmpKtGroup)
                {
                    if(((CheckBox)ctl).Checked == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void DaWizardPage4_Load(object sender, EventArgs e)
        {
            CaptionLabel.Text = SR.DA_Wizard_Caption_Page4;
            ValidateInput(false);
            // ShowErrorMessage in the base class uses this size for the error dialog.
            ErrorMessageFormSize = new Size(525, 270);
        }

        #region DaWizardPageBase members...

        /// <summary>
        /// Collects the caption of every tagged box in which no checkbox is checked; a checked
        /// "All" checkbox also counts as a selection. It returns false only when showErrorMessage
        /// is true and at least one caption was collected.
        /// </summary>
        public override bool ValidateInput(bool showErrorMessage)
        {
            List<string> listRequired = new List<string>();
            bool gotSelectedOne = false;
            foreach (Control ctl in GroupPanel.Controls)
            {
                if (ctl is GroupBox && ctl.Tag != null && ctl.Tag is KvKtTag)
                {
                    GroupBox gb = (GroupBox)ctl;
                    foreach (Control cb in ctl.Controls)
                    {
                        // The cast expects every child of a tagged box to be a CheckBox, which is
                        // how AddKvKtTag builds them.
                        if (((CheckBox)cb).Checked)
                        {
                            gotSelectedOne = true;
                            break;
                        }
                    }
                    if (!gotSelectedOne)
                    {
                        listRequired.Add(gb.Text);
                    }
                    else
                    {
                        // Resets the flag so the next box is judged on its own checkboxes.
                        gotSelectedOne = false;
                    }
                }
            }
            if (showErrorMessage == true && listRequired.Count > 0)
            {
                ShowErrorMessage(listRequired, ErrorKind.ChoiceRequired);
                return false;
            }
            return true;
        }

        /// <summary>
        /// This page will:
        /// - select and fill KvArea
        /// - fill KTs
        /// </summary>
        /// <param name="da"></param>
        public override void FillDA(ref DAData da)
        {
            // HasErrors runs ValidateInput(false) without showing any message.
            if (HasErrors)
            {
                throw new InvalidOperationException("Wizard page 1 contains errors.");
            }
            // iterate on groupboxes, the Control.Tag should be a KvKtTag
            foreach (Control ctl in GroupPanel.Controls)
            {
                if (ctl is GroupBox && ctl.Tag != null && ctl.Tag is KvKtTag)
                {
                    KvKtTag tag = (KvKtTag)ctl.Tag;

                    // The area is looked up by KV code, so several boxes with the same KV code but
                    // different DMP identifiers fill one shared area.
                    DmpKvArea kvArea = da[tag.KvArea.KvCode];

                    if (kvArea == null)
                    {
                        // The new KvArea should be a clone of the one in the tag 
                        // to not refer the original data
                        kvArea = new DmpKvArea(tag.KvArea.KvCode, tag.KvArea.Name);
                        da.KvAreas.Add(kvArea);
                    }



                    DmpKtIdentifier ktArea = null;

                    // A linear search by DMP identifier finds a KT entry that was already created
                    // for this area.
                    foreach (DmpKtIdentifier item in kvArea.KTs)
                    {
                        if (item.DmpIdentifier == tag.KtArea.DmpIdentifier)
                        {
                            ktArea = item;
                            break;
                        }
                    }

                    if (ktArea == null)
                    {
                        // The new KtArea should be a clone of the one in the tag 
                        // to not refer the original data
                        ktArea = new DmpKtIdentifier(tag.KtArea.DmpIdentifier);
                        kvArea.KTs.Add(ktArea);
                    }

                    // Each checked group checkbox adds its Tag object, the same instance that came
                    // from the presenter's list, to this KT entry.
                    foreach (Control innerCtl in ctl.Controls)
                    {
                        if (innerCtl is CheckBox && innerCtl.Tag != null && innerCtl.Tag is DmpKtGroup)
                        {
                            if (((CheckBox)innerCtl).Checked)
                            {
                                DmpKtGroup group = (DmpKtGroup)innerCtl.Tag;
                                ktArea.KtGroups.Add(group);
                            }
                        }
                    }
                }
            }
        }

        public override void SetDAResult(DAData searchResult)
        {
            // The stored result only affects boxes built afterwards by AddKvKtTag; boxes that
            // already exist are left unchanged.
            this._DaSearchResult = searchResult;
        }
        #endregion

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
            this.GroupPanel = new Panel();
            this.SuspendLayout();
            // 
            // GroupPanel
            // 
            this.GroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GroupPanel.AutoScroll = true;
            this.GroupPanel.Location = new Point(0, 22);
            this.GroupPanel.Name = "GroupPanel";
            this.GroupPanel.Size = new Size(332, 201);
            this.GroupPanel.TabIndex = 7;
            // 
            // DaWizardPage4
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.GroupPanel);
            this.Name = "DaWizardPage4";
            this.Size = new Size(332, 223);
            this.Load += new EventHandler(this.DaWizardPage4_Load);
            this.Controls.SetChildIndex(this.GroupPanel, 0);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs a KV area with a KT identifier to serve as a group box Tag. Equals compares both parts
    /// with their own Equals, which is what lets the list Contains checks in SetSelectedKVAreas
    /// work, and it requires both properties of the compared tag to be non-null.
    /// </summary>
    internal class KvKtTag
    {
        public KvKtTag(DmpKvArea kvArea, DmpKtIdentifier ktArea)
        {
            KvArea = kvArea;
            KtArea = ktArea;
        }

        public DmpKvArea KvArea { get; set; }

        public DmpKtIdentifier KtArea { get; set; }

        public override bool Equals(object obj)
        {
            if (obj is KvKtTag)
            {
                KvKtTag kt = (KvKtTag)obj;
                if (kt.KvArea.Equals(this.KvArea) && kt.KtArea.Equals(this.KtArea))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
