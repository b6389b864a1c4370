/*
 * Builds the user-management tree view. At construction it registers edit pages for each data type
 * with the shared UMDialogController. It rebuilds the tree from World.Instance on layout, on F5
 * and whenever the RefreshTreeView event fires. FillTreeView picks the layout from the current
 * user's type: an ordinary user gets category nodes for their own organisation at the root, while
 * the super user gets a title node with one node per organisation beneath it. Item nodes carry a
 * TripleOfSBOD tag holding their organisation and object, and category nodes carry a
 * TreeViewObjectTypeContainerView tag naming the object type. After a rebuild for an ordinary
 * user, SelectCurrentUser selects that user's node or starts adding a cost center.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.UserManagement.View.Pages;
using Dorrezo.Evlerio.Module.UserManagement.Pages;
using static Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    /// <summary>
    /// Keeps this control out of the Visual Studio designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    internal class UserManagementView : TreeDocumentBaseView
    {
        /// <summary>
        /// A current user whose Type, cast to int, equals this value gets the super-user layout.
        /// That layout lists every organisation from World.Instance.Organisations under a title
        /// node instead of only the user's own organisation. It also shows no waiting room node.
        /// </summary>
        private const int SuperUserType = -65536;

        /// <summary>
        /// Registers every edit page before the tree exists, so that selecting a node can find its
        /// pages. Each registration is keyed by a name string plus a data type, and it is guarded
        /// by IsRegisteredUserManagementPage. Because the controller is reached through a shared
        /// Instance, a second view built in the same process skips pages already registered instead
        /// of adding them twice.
        /// </summary>
        public UserManagementView()
        {
            InitializeComponent();
            
            // Most keys start with a digit, so pages of one data type get distinct keys even when
            // the localized text repeats. For example, "1" + SR.UM_User and "2" +
            // SR.UM_UserPanelAddingName both belong to UserData.
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("1" + SR.UM_User, typeof(UserData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("1" + SR.UM_User, typeof(UserData), new UserEditPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("2" + SR.UM_UserPanelAddingName, typeof(UserData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("2" + SR.UM_UserPanelAddingName, typeof(UserData), new UserEditPage2());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("1" + SR.UM_Settings, typeof(GroupData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("1" + SR.UM_Settings, typeof(GroupData), new GroupEditPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("2Zugeordnete Benutzer", typeof(GroupData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("2Zugeordnete Benutzer", typeof(GroupData), new GroupEditPage2());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("1" + SR.UM_CostCenter, typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("1" + SR.UM_CostCenter, typeof(CostCenterData), new CostCenterEditPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("2xGesetzlich", typeof(CostCenterData)))
            {
                // The cost center pages from here to the KIM page all share the CostCenterData
                // type and differ only by key. Each registration gets a new page instance.
                UMDialogController.Instance.RegisterUserManagementPage("2xGesetzlich", typeof(CostCenterData), new CostCenterAccountingGesetzlichPage());
            }
            // The private accounting page is only registered when the license grants
            // PrivateBilling. Without it, CostCenterData has no page under "3yPrivat", and the
            // later keys keep their own prefixes.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.PrivateBilling))
            {
                if (!UMDialogController.Instance.IsRegisteredUserManagementPage("3yPrivat", typeof(CostCenterData)))
                {
                    UMDialogController.Instance.RegisterUserManagementPage("3yPrivat", typeof(CostCenterData), new CostCenterAccountingPrivatPage());
                }
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("4zIV", typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("4zIV", typeof(CostCenterData), new CostCenterAccountingIVPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("5zzReceiptOption", typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("5zzReceiptOption", typeof(CostCenterData), new CostCenterReceiptOptionPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("6zzComServerPage", typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("6zzComServerPage", typeof(CostCenterData), new CostCenterComServerPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("7zzRoundRobinPage", typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("7zzRoundRobinPage", typeof(CostCenterData), new CostCenterRoundRobinPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("8zzFileArchivePage", typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("8zzFileArchivePage", typeof(CostCenterData), new CostCenterFileArchivePage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("9zzKIMPage", typeof(CostCenterData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("9zzKIMPage", typeof(CostCenterData), new CostCenterKIMPage());
            }

            // Cost center annexes get their own CostCenterKIMPage instance under "2KIMPage". It is
            // separate from the one registered for CostCenterData under "9zzKIMPage".
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("1" + SR.UM_CostCenter_Annex, typeof(CostCenterAnnexData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("1" + SR.UM_CostCenter_Annex, typeof(CostCenterAnnexData), new CostCenterAnnexEditPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("2KIMPage", typeof(CostCenterAnnexData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("2KIMPage", typeof(CostCenterAnnexData), new CostCenterKIMPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("1CPEdit1", typeof(CareProviderData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("1CPEdit1", typeof(CareProviderData), new CareProviderEditPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("2LANR", typeof(CareProviderData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("2LANR", typeof(CareProviderData), new CareProviderLANRsPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("3xBankIV", typeof(CareProviderData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("3xBankIV", typeof(CareProviderData), new CareProviderIVPage());
            }
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage("4xCareProviderComServerPage", typeof(CareProviderData)))
            {
                UMDialogController.Instance.RegisterUserManagementPage("4xCareProviderComServerPage", typeof(CareProviderData), new CareProviderComServerPage());
            }
            // With BGBilling licensed, care providers get four more pages, and the additional
            // settings page is keyed "8x…". Without BGBilling, only the additional settings page
            // is added, keyed "5x…". The same page type therefore sits under a different key
            // depending on the license.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.BGBilling))
            {
                if (!UMDialogController.Instance.IsRegisteredUserManagementPage("5xCareProviderBGPage", typeof(CareProviderData)))
                {
                    UMDialogController.Instance.RegisterUserManagementPage("5xCareProviderBGPage", typeof(CareProviderData), new CareProviderBGPage());
                }
                if (!UMDialogController.Instance.IsRegisteredUserManagementPage("6xCareProviderKVConnectPage", typeof(CareProviderData)))
                {
                    UMDialogController.Instance.RegisterUserManagementPage("6xCareProviderKVConnectPage", typeof(CareProviderData), new CareProviderKVConnectPage());
                }
                if (!UMDialogController.Instance.IsRegisteredUserManagementPage("7xCareProviderKIMPage", typeof(CareProviderData)))
                {
                    UMDialogController.Instance.RegisterUserManagementPage("7xCareProviderKIMPage", typeof(CareProviderData), new CareProviderKIMPage());
                }
                if (!UMDialogController.Instance.IsRegisteredUserManagementPage("8xCareProviderAdditionSettingsPage", typeof(CareProviderData)))
                {
                    UMDialogController.Instance.RegisterUserManagementPage("8xCareProviderAdditionSettingsPage", typeof(CareProviderData), new CareProviderAdditionSettingsPage());
                }
            }
            else
            {
                if (!UMDialogController.Instance.IsRegisteredUserManagementPage("5xCareProviderAdditionSettingsPage", typeof(CareProviderData)))
                {
                    UMDialogController.Instance.RegisterUserManagementPage("5xCareProviderAdditionSettingsPage", typeof(CareProviderData), new CareProviderAdditionSettingsPage());
                }
            }
            // The waiting room page is keyed by the localized caption alone, with no prefix. It
            // pairs with the waiting room nodes that FillTreeView tags with typeof(WaitingRoom).
            if (!UMDialogController.Instance.IsRegisteredUserManagementPage(SR.WaitingRoomEditUserManagementPage_WaitingRoom, typeof(Beo.PatientManagement.WaitingRoom)))
            {
                UMDialogController.Instance.RegisterUserManagementPage(SR.WaitingRoomEditUserManagementPage_WaitingRoom, typeof(Beo.PatientManagement.WaitingRoom), new WaitingRoomEditUserManagementPage());
            }
            // Whenever the base view raises RefreshTreeView, the whole tree is rebuilt through
            // FillTreeView.
            RefreshTreeView += new RefreshTreeViewDelegate(FillTreeView);
        }

        /// <summary>
        /// Created by InitializeComponent as the designer component container.
        /// </summary>
        private IContainer _Components;
        /// <summary>
        /// Veranlasst die Grundeinstellungen der Dialogs
        /// </summary>
        protected override void InitLayout()
        {
            // The image list is removed before the first fill, so nodes are built without images
            // from a list.
            base.InitLayout();
            treeViewUserMan.ImageList = null;
            // The first build of the tree happens here, once the control's layout is initialised.
            FillTreeView();
        }

        /// <summary>
        /// Applies the designer resources to the tree, the panel and the view, and sets the line
        /// and background colours. It also wires KeyUp so that F5 triggers a rebuild. Layout is
        /// suspended while these are set and resumed afterwards without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            _Components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserManagementView));
            this.SuspendLayout();
            // 
            // treeViewUserMan
            // 
            resources.ApplyResources(this.treeViewUserMan, "treeViewUserMan");
            this.treeViewUserMan.LineColor = Color.Black;
            this.BackColor = Color.FromArgb(232, 246, 251);
            this.treeViewUserMan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeViewUserMan_KeyUp);
            // 
            // panelGrp1
            // 
            resources.ApplyResources(this.panelGrp1, "panelGrp1");
            // 
            // UserManagementView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "UserManagementView";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the entire tree from World.Instance; callers rely on it replacing, not
        /// appending. For each organisation in view it adds bold category nodes for cost centers,
        /// annexes, care providers and users, each holding the active objects. A deactivated group
        /// is added only when DeactivatedObjects returns entries for that organisation ID. A
        /// waiting room node follows only for ordinary users. Child order is left to the NodeSorter
        /// set on the tree.
        /// </summary>
        private void FillTreeView()
        {
            // Existing nodes are cleared first, so a refresh through F5 or RefreshTreeView does
            // not duplicate every category.
            if (treeViewUserMan.Nodes.Count > 0)
            {
                treeViewUserMan.CollapseAll();
                treeViewUserMan.Nodes.Clear();
            }
            treeViewUserMan.TreeViewNodeSorter = new NodeSorter();
            TreeNode nodeOrganization = null;
            Organisation[] organisations = null;
            TreeNodeCollection parentNodes = null;
            // An ordinary user sees a one-element organisation array holding only their own
            // organisation, with the categories directly at the root. The super user's
            // organisations hang under a bold title node whose Name is SR.UM_Organization_Short.
            if ((int)World.Instance.CurrentUser.Type != SuperUserType)
            {
                nodeOrganization = new TreeNode(World.Instance.CurrentUser.Name);
                organisations = new Organisation[1] { World.Instance.CurrentUser.Organisation };
                parentNodes = this.treeViewUserMan.Nodes;
            }
            else
            {
                nodeOrganization = new TreeNode(World.Instance.CurrentUser.Name);
                organisations = World.Instance.Organisations;
                TreeNode nodeOrgTitle = new TreeNode();
                this.SetTreeNodeFontStyle(nodeOrgTitle, FontStyle.Bold);
                nodeOrgTitle.Text = SR.UM_Organization + "     ";
                nodeOrgTitle.Name = SR.UM_Organization_Short;
                nodeOrgTitle.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.Organisation);
                treeViewUserMan.Nodes.Add(nodeOrgTitle);
                // parentNodes starts as the title node's children. The loop below moves it to each
                // organisation's node, while orgTitleNodes keeps the title collection.
                parentNodes = nodeOrgTitle.Nodes;
            }

            // For one user this loop runs once; for the super user every organisation gets its own
            // node under the title node, and its set of category nodes is added below that node.
            TreeNodeCollection orgTitleNodes = parentNodes;
            foreach (Organisation orgX in organisations)
            {
                if ((int)World.Instance.CurrentUser.Type == SuperUserType)
                {
                    nodeOrganization = new TreeNode(orgX.ToString());
                    // Organisation nodes use the two-argument TripleOfSBOD form with the
                    // organisation and its Data. Item nodes below use three arguments:
                    // organisation, object and the object's Data.
                    nodeOrganization.Tag = new TripleOfSBOD(orgX, orgX.Data);
                    SetTreeNodeFontStyle(nodeOrganization, FontStyle.Bold);
                    orgTitleNodes.Add(nodeOrganization);
                    parentNodes = nodeOrganization.Nodes;
                }
                // Category nodes carry a TreeViewObjectTypeContainerView tag naming the object
                // type. Their Name holds a short key, so they can be looked up with Nodes[key], as
                // SelectCurrentUser does for cost centers.
                TreeNode nodeCostCenter = new TreeNode(SR.UM_CostCenters);
                nodeCostCenter.Name = SR.UM_CostCenter_Short;
                nodeCostCenter.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenter);
                SetTreeNodeFontStyle(nodeCostCenter, FontStyle.Bold);
                parentNodes.Add(nodeCostCenter);
                TreeNode nodeCostCenterAnnex = new TreeNode(SR.UM_CostCenter_Annexes);
                nodeCostCenterAnnex.Name = SR.UM_CostCenterAnnex_Short;
                nodeCostCenterAnnex.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenterAnnex);
                SetTreeNodeFontStyle(nodeCostCenterAnnex, FontStyle.Bold);
                parentNodes.Add(nodeCostCenterAnnex);
                TreeNode nodeCareProvider = new TreeNode(SR.UM_CareProvider);
                nodeCareProvider.Name = SR.UM_CareProvider_Short;
                nodeCareProvider.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CareProvider);

                SetTreeNodeFontStyle(nodeCareProvider, FontStyle.Bold);
                parentNodes.Add(nodeCareProvider);
                TreeNode nodeUser;
                User[] usersX;
                CostCenter[] costCentersX;
                CostCenterAnnex[] costCenterAnnexX;
                CareProvider[] careProvidersX;

                // These loops read Length on CostCenters, CostCenterAnnexes, CareProviders and
                // Users, so every organisation must supply non-null arrays.
                if (orgX.CostCenters.Length != 0)
                {
                    foreach (CostCenter costCenterX in orgX.CostCenters)
                    {
                        TreeNode nodeCostCenterTemp = new TreeNode(costCenterX.Name);
                        nodeCostCenterTemp.Tag = new TripleOfSBOD(orgX, costCenterX, costCenterX.Data);
                        nodeCostCenter.Nodes.Add(nodeCostCenterTemp);

                    }
                }
                if (orgX.CostCenterAnnexes.Length != 0)
                {
                    foreach (CostCenterAnnex costCenterAnnexX1 in orgX.CostCenterAnnexes)
                    {
                        TreeNode nodeCostCenterAnnexTemp = new TreeNode(costCenterAnnexX1.Name);
                        nodeCostCenterAnnexTemp.Tag = new TripleOfSBOD(orgX, costCenterAnnexX1, costCenterAnnexX1.Data);
                        nodeCostCenterAnnex.Nodes.Add(nodeCostCenterAnnexTemp);

                    }
                }
                if (orgX.CareProviders.Length != 0)
                {
                    foreach (CareProvider careProviderX in orgX.CareProviders)
                    {
                        // Active care providers are labelled with ToString(), while deactivated
                        // ones are labelled with Name.
                        TreeNode nodeCareProviderTemp = new TreeNode(careProviderX.ToString());
                        nodeCareProviderTemp.Tag = new TripleOfSBOD(orgX, careProviderX, careProviderX.Data);
                        nodeCareProvider.Nodes.Add(nodeCareProviderTemp);

                    }
                }
                nodeUser = new TreeNode(SR.UM_User);
                nodeUser.Name = SR.UM_User_Short;
                nodeUser.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.User);

                SetTreeNodeFontStyle(nodeUser, FontStyle.Bold);
                parentNodes.Add(nodeUser);


                if (orgX.Users.Length != 0)
                {
                    foreach (User userX in orgX.Users)
                    {
                        TreeNode nodeUserTemp = new TreeNode(userX.Name);
                        nodeUserTemp.Tag = new TripleOfSBOD(orgX, userX, userX.Data);
                        nodeUser.Nodes.Add(nodeUserTemp);


                    }
                    // LastTreeNode is taken from the first user of the first organisation that has
                    // users. Once set, a later rebuild leaves it unchanged, because it is only
                    // assigned while null.
                    if (LastTreeNode == null)
                    {
                        LastTreeNode = nodeUser.Nodes[0];
                    }
                }
                // Deactivated users come from a separate lookup by organisation ID rather than
                // from orgX. They get their own group only when that lookup returns at least one
                // user.
                usersX = DeactivatedObjects.GetDeactivatedUserFromOrg(orgX.ID);
                if (usersX.Length != 0)
                {
                    TreeNode nodeUserX = new TreeNode(SR.UM_Deactivated
                        + " " + SR.UM_User);
                    // The group's Name is the category key followed by SR.UM_Deactive_Short, so a
                    // key lookup for the active category does not land on this group. Its tag
                    // still names the same User type as the active group.
                    nodeUserX.Name = SR.UM_User_Short + SR.UM_Deactive_Short;
                    nodeUserX.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.User);
                    SetTreeNodeFontStyle(nodeUserX, FontStyle.Bold);
                    parentNodes.Add(nodeUserX);
                    foreach (User userX in usersX)
                    {
                        TreeNode nodeUserTemp = new TreeNode(userX.Name);
                        nodeUserTemp.Tag = new TripleOfSBOD(orgX, userX, userX.Data);
                        nodeUserX.Nodes.Add(nodeUserTemp);


                    }
                }
                costCentersX = DeactivatedObjects.GetDeactivatedCostCenterFromOrg(orgX.ID);
                if (costCentersX.Length != 0)
                {
                    TreeNode nodeCostCenter1 = new TreeNode(SR.UM_Deactivated
                        + " " + SR.UM_CostCenters);
                    nodeCostCenter1.Name = SR.UM_CostCenter_Short + SR.UM_Deactive_Short;
                    nodeCostCenter1.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenter);
                    SetTreeNodeFontStyle(nodeCostCenter1, FontStyle.Bold);
                    parentNodes.Add(nodeCostCenter1);
                    foreach (CostCenter costCenterX in costCentersX)
                    {
                        TreeNode nodeCostCenterTemp = new TreeNode(costCenterX.Name);
                        nodeCostCenterTemp.Tag = new TripleOfSBOD(orgX, costCenterX, costCenterX.Data);
                        nodeCostCenter1.Nodes.Add(nodeCostCenterTemp);
                    }
                }
                costCenterAnnexX = DeactivatedObjects.GetDeactivatedCostCenterAnnexFromOrg(orgX.ID);
                if (costCenterAnnexX.Length != 0)
                {
                    TreeNode nodeCostCenterAnnex1 = new TreeNode(SR.UM_Deactivated
                        + " " + SR.UM_CostCenter_Annexes);
                    nodeCostCenterAnnex1.Name = SR.UM_CostCenterAnnex_Short + SR.UM_Deactive_Short;
                    nodeCostCenterAnnex1.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenterAnnex);
                    SetTreeNodeFontStyle(nodeCostCenterAnnex1, FontStyle.Bold);
                    parentNodes.Add(nodeCostCenterAnnex1);
                    foreach (CostCenterAnnex costCenterAnnexX1 in costCenterAnnexX)
                    {
                        TreeNode nodeCostCenterAnnexTemp = new TreeNode(costCenterAnnexX1.Name);
                        nodeCostCenterAnnexTemp.Tag = new TripleOfSBOD(orgX, costCenterAnnexX1, costCenterAnnexX1.Data);
                        nodeCostCenterAnnex1.Nodes.Add(nodeCostCenterAnnexTemp);


                    }

                }
                careProvidersX = DeactivatedObjects.GetDeactivatedCareProviderFromOrg(orgX.ID);
                if (careProvidersX.Length != 0)
                {
                    TreeNode nodeCareProvider1 = new TreeNode(SR.UM_Deactivated
                        + " " + SR.UM_CareProvider);
                    nodeCareProvider1.Name = SR.UM_CareProvider_Short + SR.UM_Deactive_Short;
                    nodeCareProvider1.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CareProvider);
                    SetTreeNodeFontStyle(nodeCareProvider1, FontStyle.Bold);
                    parentNodes.Add(nodeCareProvider1);
                    foreach (CareProvider careProviderX in careProvidersX)
                    {
                        TreeNode nodeCareProviderTemp = new TreeNode(careProviderX.Name);
                        nodeCareProviderTemp.Tag = new TripleOfSBOD(orgX, careProviderX, careProviderX.Data);
                        nodeCareProvider1.Nodes.Add(nodeCareProviderTemp);

                    }

                }
                // Only ordinary users get a waiting room node. It is built with image index 9 for
                // both normal and selected state. Its tag holds the organisation and
                // typeof(WaitingRoom) in place of an object, matching the page registered in the
                // constructor.
                if ((int)World.Instance.CurrentUser.Type != SuperUserType)
                {
                    TreeNode nodeWaitRoom = new TreeNode(SR.WaitingRoomEditUserManagementPage_WaitingRoom, 9, 9);
                    nodeWaitRoom.Name = "WaitRoom";
                    nodeWaitRoom.Tag = new TripleOfSBOD(orgX, typeof(Beo.PatientManagement.WaitingRoom), typeof(Beo.PatientManagement.WaitingRoom));
                    SetTreeNodeFontStyle(nodeWaitRoom, FontStyle.Bold);
                    parentNodes.Add(nodeWaitRoom);
                }
            }
            // Nodes[0] always exists here. The super-user branch always adds the title node, and
            // the ordinary branch always adds its categories at the root.
            treeViewUserMan.SelectedNode = treeViewUserMan.Nodes[0];
            treeViewUserMan.ExpandAll();
            treeViewUserMan.Update();

            // The super user's selection stays on the first root node. An ordinary user's
            // selection is then refined by SelectCurrentUser.
            if ((int)World.Instance.CurrentUser.Type != SuperUserType)
            {
                SelectCurrentUser(World.Instance.CurrentUser.Name, treeViewUserMan.Nodes);
            }
        }

        /// <summary>
        /// Called only for the ordinary-user layout, where the cost center category is a root node
        /// that Nodes[SR.UM_CostCenter_Short] can find. If that category is empty and the user may
        /// add data, it selects the category and starts adding a cost center. Otherwise it searches
        /// the tree depth-first for the current user's node.
        /// </summary>
        private void SelectCurrentUser(string currentUser, TreeNodeCollection nodes)
        {
            // Each recursive call evaluates this root-level test again. Since the first call took
            // the else branch, the test stays false during the search.
            if (this.treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0 && RightsForCurrentUser.CanAddData)
            {
                this.treeViewUserMan.SelectedNode = this.treeViewUserMan.Nodes[SR.UM_CostCenter_Short];
                this.AddNewTreeSubItem();
            }
            else
            {
                foreach (TreeNode nodeX in nodes)
                {
                    // Only children of a node whose Text is exactly SR.UM_User match. The
                    // deactivated users group has text SR.UM_Deactivated + " " + SR.UM_User, so a
                    // deactivated entry with the same name is never selected.
                    if (nodeX.Parent != null && nodeX.Parent.Text == SR.UM_User && nodeX.Text == currentUser)
                    {
                        this.treeViewUserMan.SelectedNode = nodeX;
                        // The break ends only the loop at this depth. Callers higher up keep
                        // walking their remaining siblings, so a later match in another branch
                        // replaces this selection.
                        break;
                    }

                    SelectCurrentUser(currentUser, nodeX.Nodes);

                }
            }
        }

        /// <summary>
        /// F5 rebuilds the tree and then resets the selection to the first root node, overriding
        /// any current-user selection made by FillTreeView. After that,
        /// RefreshTreeViewCurrentSelection runs for the new selection.
        /// </summary>
        private void TreeViewUserMan_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                this.FillTreeView();
                // Assigning a new sorter makes the TreeView sort its nodes again.
                treeViewUserMan.TreeViewNodeSorter = new NodeSorter();
                treeViewUserMan.SelectedNode = treeViewUserMan.Nodes[0];
                this.RefreshTreeViewCurrentSelection();
            }
        }

        /// <summary>
        /// Maps a category's TreeViewObjectTypesView value to the model type it lists, for example
        /// CostCenter to typeof(CostCenter). Any value without a case falls to default and returns
        /// null.
        /// </summary>
        private Type GetTypeByTreeViewObjectTypes(TreeViewObjectTypesView treeViewObjectTypes)
        {
            Type retType = null;

            switch (treeViewObjectTypes)
            {
                case TreeViewObjectTypesView.Organisation:
                    retType = typeof(Organisation);
                    break;
                case TreeViewObjectTypesView.CostCenter:
                    retType = typeof(CostCenter);
                    break;
                case TreeViewObjectTypesView.CostCenterAnnex:
                    retType = typeof(CostCenterAnnex);
                    break;
                case TreeViewObjectTypesView.CareProvider:
                    retType = typeof(CareProvider);
                    break;
                case TreeViewObjectTypesView.Group:
                    retType = typeof(Group);
                    break;
                case TreeViewObjectTypesView.User:
                    retType = typeof(User);
                    break;
                case TreeViewObjectTypesView.WaitingRoom:
                    retType = typeof(Beo.PatientManagement.WaitingRoom);
                    break;
                default:
                    break;
            }
            return retType;
        }

        /// <summary>
        /// Forwards activation to the base view with nothing added.
        /// </summary>
        protected override void OnActivateView(System.EventArgs e)
        {
            base.OnActivateView(e);
        }

        /// <summary>
        /// Forwards deactivation to the base view, including the CancelEventArgs, with nothing
        /// added.
        /// </summary>
        protected override void OnDeactivateView(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivateView(e);
        }
    }
}
