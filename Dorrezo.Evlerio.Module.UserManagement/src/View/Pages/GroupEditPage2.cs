/*
 * Shows which users and which groups are assigned to a group, each in its own GroupAssignControl,
 * and saves those assignments. InitializePage finds the organisation from the parent object, loads
 * both controls with the group's current members and then clears the changed state. Selection
 * changes in either control are forwarded to ControlChanged, and ApplyChanges writes both
 * controls' selections to the group.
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
	public partial class GroupEditPage2 : ViewPageUMBase
	{
		public GroupEditPage2() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The page title is the assigned-users resource text with its colons removed.
            Description = SR.GroupAssignControl_AssignedUsers.Replace(":", string.Empty);

            Key = PageKeys.GroupEditPage2;
		}

        protected override void InitializePage(TripleOfSBOD tripleOfSBOD)
        {
            base.InitializePage(tripleOfSBOD);

            Organisation organisation;

            // A CareProvider parent supplies its Organisation; any other parent is cast to
            // Organisation directly.
            if (TripleOfSBOD.ParentSecurityBusinessObject is CareProvider)
            {
                organisation = ((CareProvider)TripleOfSBOD.ParentSecurityBusinessObject).Organisation;
            }
            else
            {
                organisation = (Organisation)TripleOfSBOD.ParentSecurityBusinessObject;
            }

            Group group = TripleOfSBOD.SecurityBusinessObject as Group;

            // A new group has no object yet, so both controls start with null member lists.
            Group[] groups = group != null ? group.Groups : null;
            User[] users = group != null ? group.Users : null;

            if (TripleOfSBOD.SecurityBusinessObject != null)
            {
                // For an existing group the page is disabled while both controls load and is
                // enabled again afterwards.
                this.Enabled = false;
            }

            this.gpcUsers.InitializeControl(typeof(Group), organisation, users);
            this.gpcGroups.InitializeControl(typeof(Group), organisation, groups);

            if (TripleOfSBOD.SecurityBusinessObject != null)
            {
                this.Enabled = true;
            }

            // Loading is not an edit, so any changed state raised while the controls were filled
            // is cleared.
            this.SetHasChanged(false);
        }
        protected override void ApplyChanges(CancelEventArgs e)
        {
            base.ApplyChanges(e);

            // Users are applied before groups; an exception from validation or from either control
            // cancels the apply, shows its message and leaves the page marked as changed.
            if (this.HasSomeChanges && !e.Cancel)
            {
                try
                {
                    this.mandatoryFieldExtender.ValidateFields();

                    this.gpcUsers.ApplyChanges(TripleOfSBOD.SecurityBusinessObject, e);
                    this.gpcGroups.ApplyChanges(TripleOfSBOD.SecurityBusinessObject, e);
                    this.SetHasChanged(false);
                }
                catch (Exception me)
                {
                    e.Cancel = true;
                    MessageDialog.ShowError(this, me.Message);
                }
            }
        }

        #region Events
        private void LocalControlChanged(object sender, EventArgs e)
        {
            ControlChanged(sender, e);
        }
        #endregion
	}
}
