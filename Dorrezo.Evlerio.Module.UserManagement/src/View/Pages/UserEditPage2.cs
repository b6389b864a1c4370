using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    /// <summary>
    /// Second page of a user: the groups the user belongs to. UserEditPage saves it together with
    /// its own data (SaveChanges, once the user exists), hears of each change through WasChanged,
    /// and passes the accounting modes of the user's checked cost centres to
    /// SetGruopBoxEnabled, which enables the group box only while there is one.
    /// </summary>
    [ToolboxItem(false)]
    public class UserEditPage2 : ViewPageUMBase
    {
        private GroupBox _GroupBox;
        private GroupAssignControl _GroupAssignControl;

        public event EventHandler WasChanged;

        public UserEditPage2() : base()
        {
            _GroupAssignControl = new GroupAssignControl { Dock = DockStyle.Fill, AssignedObjectType = GroupAssignControl.AssignedObjectsType.Group, ShowCheckedOnly = false };
            _GroupBox = new GroupBox { Dock = DockStyle.Fill, Text = SR.UM_Groups };
            _GroupBox.Controls.Add(_GroupAssignControl);
            Controls.Add(_GroupBox);

            _GroupAssignControl.SelectedItemsChanged += OnSelectedItemsChanged;

            Description = SR.UM_UserPanelAddingName;
            Key = PageKeys.UserEditPage2;
        }

        protected override void InitializePage(TripleOfSBOD tripleOfSBOD)
        {
            base.InitializePage(tripleOfSBOD);

            Organisation organisation = TripleOfSBOD.ParentSecurityBusinessObject is CareProvider
                ? ((CareProvider)TripleOfSBOD.ParentSecurityBusinessObject).Organisation
                : (Organisation)TripleOfSBOD.ParentSecurityBusinessObject;

            User user = TripleOfSBOD.SecurityBusinessObject as User;
            _GroupAssignControl.InitializeControl(typeof(User), organisation, user != null ? user.Groups : null);
        }

        /// <summary>Enables the group box while at least one accounting mode is given.</summary>
        public void SetGruopBoxEnabled(List<AccountingMode> accountingModes)
        {
            _GroupBox.Enabled = accountingModes != null && accountingModes.Count > 0;
        }

        /// <summary>Writes the checked groups to the user.</summary>
        public void SaveChanges(User user)
        {
            CancelEventArgs e = new CancelEventArgs();
            _GroupAssignControl.ApplyChanges(user, e);
            if (!e.Cancel)
            {
                SetHasChanged(false);
            }
        }

        private void OnSelectedItemsChanged(object sender, EventArgs e)
        {
            ControlChanged(sender, e);
            if (WasChanged != null)
            {
                WasChanged(this, e);
            }
        }
    }
}
