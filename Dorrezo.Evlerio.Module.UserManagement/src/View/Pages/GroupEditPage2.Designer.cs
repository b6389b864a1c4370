namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    partial class GroupEditPage2
    {
        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupEditPage2));
            this.gpcGroups = new Dorrezo.Evlerio.Module.UserManagement.Controls.GroupAssignControl();
            this.gpcUsers = new Dorrezo.Evlerio.Module.UserManagement.Controls.GroupAssignControl();
            this.SuspendLayout();
            // 
            // gpcGroups
            // 
            this.gpcGroups.AssignedObjectType = Dorrezo.Evlerio.Module.UserManagement.Controls.GroupAssignControl.AssignedObjectsType.Group;
            this.gpcGroups.CheckedListBoxSize = new System.Drawing.Size(230, 139);
            this.gpcGroups.CheckListBoxLocation = new System.Drawing.Point(150, 6);
            resources.ApplyResources(this.gpcGroups, "gpcGroups");
            this.gpcGroups.Name = "gpcGroups";
            this.gpcGroups.ShowCheckedOnly = false;
            this.gpcGroups.SelectedItemsChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // gpcUsers
            // 
            this.gpcUsers.AssignedObjectType = Dorrezo.Evlerio.Module.UserManagement.Controls.GroupAssignControl.AssignedObjectsType.User;
            this.gpcUsers.CheckedListBoxSize = new System.Drawing.Size(230, 139);
            this.gpcUsers.CheckListBoxLocation = new System.Drawing.Point(150, 6);
            resources.ApplyResources(this.gpcUsers, "gpcUsers");
            this.gpcUsers.Name = "gpcUsers";
            this.gpcUsers.ShowCheckedOnly = false;
            this.gpcUsers.SelectedItemsChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // GroupEditPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gpcUsers);
            this.Controls.Add(this.gpcGroups);
            this.Name = "GroupEditPage";
            this.ResumeLayout(false);

        }

        #endregion

        private Dorrezo.Evlerio.Module.UserManagement.Controls.GroupAssignControl gpcGroups;
        private Dorrezo.Evlerio.Module.UserManagement.Controls.GroupAssignControl gpcUsers;
    }
}
