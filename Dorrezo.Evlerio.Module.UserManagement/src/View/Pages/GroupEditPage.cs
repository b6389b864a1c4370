/*
 * Edits a group's name and its rights on one page. InitializePage takes the group data either from
 * an existing Group or from the pending data object, fills the name box and sets up the rights
 * box, while the _PageInitializing flag holds back change handling as fields are filled. Each name
 * edit is copied into _GroupData and pushed back to TripleOfSBOD at once. ApplyChanges writes that
 * data to the existing group, or creates a new one, before the rights box saves its rights against
 * it. Discard refreshes the parent view's selection when an unsaved new group is dropped.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
	[
	ToolboxItem(false)
	]
	public partial class GroupEditPage : ViewPageUMBase
    {
        #region Private Fields
        /// <summary>
        /// Working copy of the group's data, set by InitializePage; LocalControlChanged writes into
        /// it, so it has to be set before any name edit is handled.
        /// </summary>
        private GroupData _GroupData;

        #endregion

        #region Constructor

        public GroupEditPage() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Every text edit goes through LocalControlChanged, which copies the name into
            // _GroupData.
            this.txtName.TextChanged += new EventHandler(this.LocalControlChanged);

            Description = SR.UM_User + " " + SR.UM_Settings;

            Key = PageKeys.GroupEditPage;
        }
        #endregion Constructor

        #region Initializing the Page

        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            // Setting txtName.Text below raises TextChanged; while this flag is set,
            // LocalControlChanged returns early, so loading neither writes data back nor marks the
            // page changed.
            this._PageInitializing = true;

            base.InitializePage (TripleOfBSOD);

 	    this.rsbMain.Enabled = false;
            // An existing group supplies its Data; a new group that is not yet created exists only
            // as SecurityBusinessObjectData, which then has to be a GroupData or the cast throws.
            if (this.TripleOfSBOD.SecurityBusinessObject is Group)
            {
                this._GroupData = ((Group) this.TripleOfSBOD.SecurityBusinessObject).Data;
            }
            else
            {
                this._GroupData = (GroupData) this.TripleOfSBOD.SecurityBusinessObjectData;
            }

            this.txtName.Text = this._GroupData.Name;
			
            if (TripleOfBSOD.SecurityBusinessObject != null)
            {
                this.rsbMain.InitializeControl((Group) TripleOfBSOD.SecurityBusinessObject);

                // The Administrator group and the two standard groups named by resource strings
                // keep their rights read-only; any other existing group can have its rights
                // edited.
                if (((Group) TripleOfBSOD.SecurityBusinessObject).Name == "Administrator" ||
                    ((Group) TripleOfBSOD.SecurityBusinessObject).Name == SR.UM_Group_Standard_Arzt ||
                    ((Group) TripleOfBSOD.SecurityBusinessObject).Name == SR.UM_Group_Standard_Praxispersonal)
                {
                    this.rsbMain.Enabled = false;
                }
                else
                {
                    this.rsbMain.Enabled = true;
                }
            }
            else
            {
                // With no object yet the page shows a new group, so the rights box starts fresh
                // through InitializeControlNew and stays editable.
                this.rsbMain.Enabled = true;
                this.rsbMain.InitializeControlNew();
            }

            // The same protected names also lock the name box; the check uses the text just
            // loaded, so it applies to new data carrying one of these names too.
            this.txtName.Enabled = txtName.Text != "Administrator" &&
                    txtName.Text != SR.UM_Group_Standard_Arzt &&
                    txtName.Text != SR.UM_Group_Standard_Praxispersonal;
            this.txtName.Focus();

            this._PageInitializing = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }
        #endregion Initializing the Page

        #region Abort/Apply Changes

        protected override void ApplyChanges(CancelEventArgs e)
        {
            base.ApplyChanges(e);

            // Saving happens only when something changed and base.ApplyChanges did not cancel; an
            // exception from validation or saving cancels the apply and shows its message.
            if (this.HasSomeChanges && !e.Cancel)
            {
                try
                {
                    this.mandatoryFieldExtender.ValidateFields();
                    if (TripleOfSBOD.SecurityBusinessObject != null)
                    {
                        ((Group) TripleOfSBOD.SecurityBusinessObject).Data = this._GroupData;
                        TripleOfSBOD.SecurityBusinessObjectData = this._GroupData;
                    }
                    else
                    {
                        TripleOfSBOD.SecurityBusinessObjectData = this._GroupData;
                        // For a new group the data is stored before CreateSecurityBusinessObject
                        // is called, and the next step reads SecurityBusinessObject as the group
                        // the rights box saves against.
                        TripleOfSBOD.CreateSecurityBusinessObject();
                    }

                    // The rights box is pointed at the saved or newly created group before it
                    // applies its own changes.
                    this.rsbMain.RightsGroup = (Group) TripleOfSBOD.SecurityBusinessObject;
                    rsbMain.ApplyChanges(e);

                    this.SetHasChanged(false);
                }
                catch (Exception me)
                {
                    e.Cancel = true;
                    MessageDialog.ShowError(this, me.Message);
                }
            }

            // Runs even after a cancel, so the page stays changed while the rights box still holds
            // unsaved changes or a cancel kept the page's own edits.
            this.SetHasChanged(this.rsbMain.HasChanged || (e.Cancel && this.HasSomeChanges));
        }
        #endregion Abort/Apply Changes

        #region Events

        private void LocalControlChanged(object sender, EventArgs e)
        {
            if (this._PageInitializing)
            {
                return;
            }

            this._GroupData.Name = this.txtName.Text;

            // TripleOfSBOD holds the current data after each keystroke, not only after an apply.
            TripleOfSBOD.SecurityBusinessObjectData = this._GroupData;

            ControlChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// The neue Gruppe wird wieder gelöscht
        /// </summary>
        /// <param name="e"></param>
        protected override void  Discard(EventArgs e)
        {
            // Only an unsaved new group has data but no object; in that case the parent, cast to
            // UserManagementView, refreshes its current selection.
            if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is GroupData)
            {
                ((UserManagementView)Parent).RefreshCurrentSelection();
            }
            base.Discard(e);
        }

        private void RadioButtonMain_Changed(object sender, EventArgs e)
        {
            // Edits made in the rights box mark the whole page as changed.
            this.SetHasChanged(true);
        }

	}
}
