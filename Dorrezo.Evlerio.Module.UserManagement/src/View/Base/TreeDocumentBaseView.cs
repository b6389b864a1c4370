/*
 * Runs the user management editor: a tree of organisation objects (users, groups, care providers,
 * cost centers and annexes) on the left, and on the right, in panelGrp1, a tab control of
 * ViewPageUMBase pages built for the selected node. A selection change passes through
 * BeforeSelect, which offers to save pending edits and can cancel the move, then AfterSelect,
 * which builds and validates the pages and updates the context menu and New command. OnShowUI
 * binds ribbon Save, Discard and New to handlers here. Delete, deactivate and reactivate call the
 * domain objects and move nodes between active and deactivated group nodes. The handlers share the
 * selected node, LastTreeNode and the _IsRefreshing flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Module.UserManagement.CacheControl;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Base
{
    /// <summary>
    /// Provides basic functionality for an UserManagement object view.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class TreeDocumentBaseView : SubView
    {
        #region Fields

        /// <summary>
        /// Each id names a command reached two ways: through the _UIService indexer, to set
        /// Enabled, and through AppRuntime.GetApplicationCommand, to set its handler or state.
        /// </summary>
        private const string SaveCommandId = "UserManagement.RootData.Save";
        private const string DiscardCommandId = "UserManagement.RootData.Discard";
        private const string NewCommandId = "UserManagement.RootData.New";

        /// <summary>
        /// Set once in the constructor; true only when the helper reports an administrator and the
        /// current user's name is exactly "Administrator". OnShowUI reads it to grey out central
        /// print.
        /// </summary>
        private bool _IsAdmin;
        /// <summary>
        /// Starts as true in the constructor; derived views can read or change it.
        /// </summary>
        protected bool readOnly;

        private TripleOfSBOD _TripleOfSBOD;
        /// <summary>
        /// The last selected node whose text was not empty. New, unsaved nodes have empty text, so
        /// this still points at the previous real node while one of them is selected;
        /// RefreshCurrentSelection and SaveButtonClicked use it to go back to that node or to spot
        /// a new one.
        /// </summary>
        protected TreeNode LastTreeNode;
        /// <summary>
        /// These four group nodes are built once and kept outside the tree. DeActivateSelected adds
        /// one at root level when its first member arrives, and ReActivateSelected removes it again
        /// once it is empty.
        /// </summary>
        private TreeNode _TNDectiveCostCenter;
        private TreeNode _TNDectiveCostCenterAnnex;
        private TreeNode _TNDectiveCareProvider;
        private TreeNode _TNDectiveUser;
        /// <summary>
        /// One delegate instance kept for the life of the view, so the remove-then-add on each
        /// page's Changed event matches this same handler each time.
        /// </summary>
        private EventHandler _OnUserManPageChangedEventHandler;
        /// <summary>
        /// True only while RefreshCurrentSelection replays the selection events; BeforeSelect
        /// checks it so the replay neither prompts nor saves.
        /// </summary>
        private bool _IsRefreshing;

        /// <summary>
        /// Fetched once when the view is created and used for ribbon buttons and the Enabled state
        /// of commands.
        /// </summary>
        private readonly IUIService _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUIService>();

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public TreeDocumentBaseView()
        {
            // The designer controls must exist before anything below touches the tree nodes or the
            // menu items.
            InitializeComponent();
            readOnly = true;

            _TripleOfSBOD = new TripleOfSBOD();
            // The deactivated group nodes read treeViewUserMan.Font for their bold font, so they
            // are built after InitializeComponent.
            InitDeactivateTreeNodes();
            this._OnUserManPageChangedEventHandler = new EventHandler(OnUserManagementPagesChanged);
            // Delete starts disabled. UpdateContextMenuDisplayStrings can only turn it off for
            // user nodes and never turns it on.
            this.tsiDelete.Enabled = false;

            // Both conditions must hold: the helper check alone is not enough, the login name must
            // also be "Administrator".
            _IsAdmin = UserManagementHelper.IsCurrentUserAdministrator && Security.World.Instance.CurrentUser.Name == "Administrator";

            // Registers a CacheControl instance as the ICacheControlKVBereiche service. OnClosing
            // looks it up again to call RemoveKVBereicheData.
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICacheControlKVBereiche), new CacheControl.CacheControl()));
        }

        /// <summary>
        /// Each node's Name is its type's short key plus SR.UM_Deactive_Short. EnableNewButton and
        /// UpdateContextMenuDisplayStrings spot a deactivated group by that suffix, and the add and
        /// remove code finds the node at root level by this Name.
        /// </summary>
        private void InitDeactivateTreeNodes()
        {
            // The tag is a container, not a TripleOfSBOD, so AfterSelect shows no pages for this
            // node and only clears the panel.
            _TNDectiveCostCenter = new TreeNode(SR.UM_Deactivated + " " + SR.UM_CostCenters)
            {
                Name = SR.UM_CostCenter_Short + SR.UM_Deactive_Short,
                Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenter)
            };
            SetTreeNodeFontStyle(_TNDectiveCostCenter, System.Drawing.FontStyle.Bold);

            _TNDectiveCostCenterAnnex = new TreeNode(SR.UM_Deactivated + " " + SR.UM_CostCenter_Annexes)
            {
                Name = SR.UM_CostCenterAnnex_Short + SR.UM_Deactive_Short,
                Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenterAnnex)
            };
            SetTreeNodeFontStyle(_TNDectiveCostCenterAnnex, System.Drawing.FontStyle.Bold);

            _TNDectiveCareProvider = new TreeNode(SR.UM_Deactivated + " " + SR.UM_CareProvider)
            {
                Name = SR.UM_CareProvider_Short + SR.UM_Deactive_Short,
                Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CareProvider)
            };
            SetTreeNodeFontStyle(_TNDectiveCareProvider, System.Drawing.FontStyle.Bold);

            _TNDectiveUser = new TreeNode(SR.UM_Deactivated + " " + SR.UM_User)
            {
                Name = SR.UM_User_Short + SR.UM_Deactive_Short,
                Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.User)
            };
            SetTreeNodeFontStyle(_TNDectiveUser, System.Drawing.FontStyle.Bold);
        }

        #region Methods
        /// <summary>
        /// Enables or disables the available actions
        /// </summary>
        /// <param name="e">Event arguments object</param>
        protected override void OnShowUI(EventArgs e)
        {
            // Links the shared ribbon buttons to this view's commands each time the view is shown,
            // since other views may have linked them to their own commands.
            _UIService.GetButton("ribbon.save").LinkedCommand = _UIService[SaveCommandId];
            _UIService.GetButton("ribbon.cancel").LinkedCommand = AppRuntime.GetApplicationCommand(DiscardCommandId);
            _UIService.GetButton("ribbon.edit.new").LinkedCommand = AppRuntime.GetApplicationCommand(NewCommandId);

            // Only the strict administrator from the constructor gets central print disabled. The
            // button is not re-enabled here for other users.
            if (_IsAdmin)
            {
                _UIService.GetButton("ribbon.print.centralprint").Enabled = false;
            }

            // Assigning CommandHandler replaces the previous handler, so repeated OnShowUI calls
            // leave one handler per command.
            AppRuntime.GetApplicationCommand(SaveCommandId).CommandHandler = SaveButtonClicked;
            AppRuntime.GetApplicationCommand(DiscardCommandId).CommandHandler = DiscardButtonClicked;
            AppRuntime.GetApplicationCommand(NewCommandId).CommandHandler = TsiAdd_Click;
            // True when the cost center group holds exactly one child with empty text. That
            // matches an unsaved cost center placeholder from Add, for example right after "New"
            // on an empty cost center group.
            bool flagPatient = treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 1 && treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes[0].Text == string.Empty;
            // With two or more cost centers this block is skipped and New keeps its earlier state.
            // With zero or one it is enabled only when the user may add data and no unsaved
            // placeholder is pending.
            if (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count < 2)
            {
                _UIService[NewCommandId].Enabled =  RightsForCurrentUser.CanAddData && !flagPatient;
            }
            // Discard stays available whenever the view is shown, even with nothing to discard.
            _UIService[DiscardCommandId].Enabled = true;

            // Forces the selected node to repaint.
            RefreshTreeViewCurrentSelection();
        }

        #region Commands
        /// <summary>
        /// This method initializes all new commands
        /// </summary>
        public void InitCommands()
        {
        }
        #endregion

        /// <summary>
        /// This method registers a special method within the command handling.
        /// (The call to the base.OnRegisterHandlers() function has to be the first
        /// instruction within the override - the execution of the instructions would
        /// otherwise be processed in the wrong order.)
        /// </summary>
        /// <returns>A dictionary with command handlers.</returns>
        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // The base registration runs first, as the summary requires, and its result is not
            // merged in.
            base.OnRegisterHandlers();

            // The returned dictionary is empty, so no handlers are added this way; the Save,
            // Discard and New handlers are set in OnShowUI instead.
            return new Dictionary<string, CommandEventHandler>(1);
        }
        #endregion

        #region Events

        /// <summary>
        /// Builds the right-hand editor for the new selection. All page and panel work is skipped
        /// while the tree is disabled, which RemoveSelectedNode relies on so its temporary
        /// reselection does not rebuild pages.
        /// </summary>
        private void TreeViewUserMan_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The LastTreeNode, New button and focus steps further below run even when the tree is
            // disabled.
            if (treeViewUserMan.Enabled)
            {
                // A node with a non-container tag is handled as a data node, and its tag is cast
                // to TripleOfSBOD. Container nodes and tag-less nodes take the branches below.
                if (e.Node != null && e.Node.Tag != null && !(e.Node.Tag is TreeViewObjectTypeContainerView))
                {
                    // Gets a new tab control filled with the pages registered for this object's
                    // data type, each page already initialised from the node's TripleOfSBOD.
                    UltraTabControl tabControlGrp1 = GetUserManagementPagesTabControl((TripleOfSBOD)e.Node.Tag);
                    tabControlGrp1.TabOrientation = TabOrientation.BottomLeft;
                    tabControlGrp1.Width = 1;
                    tabControlGrp1.Height = 1;
                    // Setting Parent already places the new tab control inside panelGrp1, so the
                    // rights pass in ValidateUserRights reaches its controls. Clear then drops the
                    // old and new controls, and the new one is added back as the only child.
                    tabControlGrp1.Parent = panelGrp1;
                    tabControlGrp1.Dock = DockStyle.Fill;
                    ValidateUserRights();
                    panelGrp1.Controls.Clear();
                    panelGrp1.Controls.Add(tabControlGrp1);
                    // Brings the first tab into view.
                    tabControlGrp1.Tabs[0].EnsureTabInView();
                    // When the user moves from one data node to another, the previous node's first
                    // page gets SelectedPageIndex 0 before the new pages are validated.
                    if (LastTreeNode != null && e.Node != LastTreeNode && LastTreeNode.Tag is TripleOfSBOD)
                    {
                        GetUserManagementPages((TripleOfSBOD)LastTreeNode.Tag)[0].SelectedPageIndex = 0;
                    }
                    if (e.Node.Tag is TripleOfSBOD)
                    {
                        // GetUserManagementPagesTabControl set lt[0].Pages.AllPages to the whole
                        // set when there is more than one page, so this loop validates every page
                        // of the node. With one page it walks whatever that page's AllPages
                        // already holds.
                        ViewPageUMBase[] lt = GetUserManagementPages((TripleOfSBOD)e.Node.Tag);
                        foreach (ViewPageUMBase vp in lt[0].Pages.AllPages)
                        {
                            vp.ValidatePage();
                        }
                    }
                }
                else if (e.Node != null && e.Node.Tag != null)
                {
                    panelGrp1.Controls.Clear();
                }
                else
                {
                    // A node without a tag, or no node, also leaves the editor empty and sends
                    // entryListControl to the back.
                    panelGrp1.Controls.Clear();
                    entryListControl.SendToBack();
                }
                // Menu texts and states are refreshed on every handled selection. Right-clicking
                // also calls this again itself to decide whether to show the menu.
                UpdateContextMenuDisplayStrings();
            }
            // Nodes with empty text, the new placeholders from Add, are never remembered, so
            // RefreshCurrentSelection can drop such a node and return to the last real one.
            if (treeViewUserMan.SelectedNode != null && treeViewUserMan.SelectedNode.Text != string.Empty)
            {
                LastTreeNode = treeViewUserMan.SelectedNode;
            }
            EnableNewButton();

            // Focus moves into the page only for data nodes; containers leave focus in the tree.
            if (treeViewUserMan.SelectedNode != null && treeViewUserMan.SelectedNode.Tag is TripleOfSBOD)
            {
                SelectCurrentPage();
            }
        }

        /// <summary>
        /// Runs before the tree changes selection. If the current node has an editor with pending
        /// edits, the user is asked Yes/No/Cancel, and Cancel or a failed save keeps the current
        /// node selected.
        /// </summary>
        private void TreeViewUserMan_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            bool retValue;
            TreeNode treeNode;
            CancelEventArgs cea;
            treeNode = treeViewUserMan.SelectedNode;
            // Every condition must hold: the tree is enabled, the current node has a tag, an
            // editor is shown in panelGrp1, and no refresh replay is running. Otherwise the move
            // goes ahead with no prompt.
            if (treeViewUserMan.Enabled && treeNode != null && treeNode.Tag != null && panelGrp1.Controls.Count > 0 && !_IsRefreshing)
            {
                cea = new CancelEventArgs();
                // True only when changes were found and saved without being cancelled; "No" and
                // "no changes" both return false.
                retValue = SaveConditional(true, cea);
                if (retValue)
                {
                    // After a save the previous node's first page goes back to page 0 and gets
                    // RefreshingCount 1.
                    SetSelectedPageIndex();
                }
                // Copies Cancel from the save step. It is set when the user chose Cancel or when a
                // page's ApplyChangesInternal cancelled the save.
                e.Cancel = cea.Cancel;
            }
        }

        /// <summary>
        /// Focusing the tree moves focus on into the current page's first input field where one is
        /// found.
        /// </summary>
        private void TreeViewUserMan_Enter(object sender, EventArgs e)
        {
            SelectCurrentPage();
        }

        /// <summary>
        /// Right-click selects the node under the cursor and opens the context menu for it. Other
        /// buttons are ignored here.
        /// </summary>
        private void TreeViewUserMan_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            bool hideContextMenu = false;
            bool itemsEnabled = false;
            // Null when the click falls on empty space below the last node, in which case no menu
            // is shown.
            TreeNode node = treeViewUserMan.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                // Assigning SelectedNode raises BeforeSelect and AfterSelect, so a right-click can
                // itself bring up the save prompt for the previous node.
                treeViewUserMan.SelectedNode = node;
            }
            if (node != null)
            {
                // False only when the node's type matches none of the cases in
                // UpdateContextMenuDisplayStrings; such nodes get no menu.
                itemsEnabled = UpdateContextMenuDisplayStrings();
            }
            // The waiting room is spotted by comparing its object's ToString with a resource
            // string. It never gets a context menu.
            if (node != null && node.Tag is TripleOfSBOD && ((TripleOfSBOD)node.Tag).SecurityBusinessObject != null 
                && ((TripleOfSBOD)node.Tag).SecurityBusinessObject.ToString() == SR.UM_WaitingRoomTypeName)
            {
                hideContextMenu = true;
            }
            if (node != null && hideContextMenu == false && itemsEnabled)
            {
                // The menu opens at the click point, in tree coordinates.
                ctsUserManagementTree.Show(treeViewUserMan, e.Location);
            }
        }        
        #endregion
        #region Getter

        /// <summary>
        /// This method returns the UserManagement pages.
        /// </summary>
        /// <param name="tripleOfSBOD">Current userManage object</param>
        /// <returns>UserManagement pages</returns>
        private ViewPageUMBase[] GetUserManagementPages(TripleOfSBOD tripleOfSBOD)
        {
            // Fallback for a null tripleOfSBOD: a one-element array holding a new, unregistered
            // page, so callers can always index [0].
            ViewPageUMBase[] viewPageCollection = new ViewPageUMBase[1] { new ViewPageUMBase() };
            if (tripleOfSBOD != null)
            {
                // The waiting room is matched by comparing ToString with the WaitingRoom type's
                // full name, and its pages are looked up under typeof(WaitingRoom). Every other
                // object uses the runtime type of its SecurityBusinessObjectData.
                if (tripleOfSBOD.ToString() == typeof(WaitingRoom).FullName)
                {
                    viewPageCollection = UMDialogController.Instance.GetAllUserManagementPagesForType(typeof(WaitingRoom));
                }
                else
                {
                    viewPageCollection = UMDialogController.Instance.GetAllUserManagementPagesForType(tripleOfSBOD.SecurityBusinessObjectData.GetType());
                }
            }
            return viewPageCollection;
        }

        /// <summary>
        /// This method returns the UserManagement pages.
        /// </summary>
        /// <param name="tripleOfSBOD">Current userManage object</param>
        /// <returns>UserManagement pages</returns>
        private UltraTabControl GetUserManagementPagesTabControl(TripleOfSBOD tripleOfSBOD)
        {
            // Builds one tab per registered page for the object. Each tab holds an auto-scrolling
            // page control with a filled Panel holding the page. The local panelGrp1 hides the
            // field, so this.panelGrp1 is written out wherever the outer panel is meant.
            UltraTabControl tabControlGrp1 = new UltraTabControl();
            Panel panelGrp1 = null;
            Controls.SaveDiscardControl saveDiscardControlGrp1 = null;
            ViewPageUMBase[] viewPageCollection = new ViewPageUMBase[1] { new ViewPageUMBase() };

            viewPageCollection = GetUserManagementPages(tripleOfSBOD);
            // Mono's grid generates its bound columns again when its window is made, without the
            // headers and hidden columns a page sets after binding: every page's grids get their
            // windows before any page is filled (a page on a tab not shown would get them later).
            foreach (ViewPageUMBase page in viewPageCollection)
            {
                Dorrezo.Evlerio.Client.UI.PropertyTree.PropertyTree.CreateGridWindows(page);
            }

            // BeginInit and EndInit bracket the setup so the tab control applies its settings
            // together at EndInit.
            tabControlGrp1.BeginInit();
            tabControlGrp1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            UltraTabSharedControlsPage ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            // The shared controls page is set up before any tabs are added.
            tabControlGrp1.Controls.Add(ultraTabSharedControlsPage1);
            tabControlGrp1.SharedControlsPage = ultraTabSharedControlsPage1;
            // Sized from the outer panel's client area. AfterSelect then docks it to fill that
            // panel anyway.
            tabControlGrp1.Size = this.panelGrp1.ClientSize;
            // With more than one page the first page holds the whole set in AllPages, for example
            // [A, B, C] for pages A, B and C.
            if (viewPageCollection.Length > 1)
            {
                viewPageCollection[0].Pages.AllPages = viewPageCollection;
            }


            for (int i = 0; i < viewPageCollection.Length; i++)
            {
                // Pages after the first point back to it through AllPages[0]: with A, B, C, both
                // B.AllPages[0] and C.AllPages[0] become A. A page with an empty AllPages gets the
                // one-element array [A].
                if (i > 0)
                {
                    if (viewPageCollection[i].Pages.AllPages.Length > 0)
                        viewPageCollection[i].Pages.AllPages[0] = viewPageCollection[0];
                    else
                        viewPageCollection[i].Pages.AllPages = new ViewPageUMBase[] { viewPageCollection[0] };
                }
                UltraTabPageControl ultraTabPageControl1 = new UltraTabPageControl
                {
                    BackColor = this.panelGrp1.BackColor,
                    Parent = tabControlGrp1
                };

                panelGrp1 = new Panel
                {
                    Dock = DockStyle.Fill, 
                    BackColor = this.panelGrp1.BackColor,
                    Parent = ultraTabPageControl1
                };
                // The page is added first, so it sits at index 0 of this inner Panel.
                // UserManagementPagesHasChanged and ApplyChanges reach it by that index.
                panelGrp1.Controls.Add(viewPageCollection[i]);
                panelGrp1.Controls.Add(saveDiscardControlGrp1);

                ultraTabPageControl1.Controls.Add(panelGrp1);

                // Each page is initialised from the same TripleOfSBOD, after it is placed in its
                // container.
                viewPageCollection[i].InitializePageInternal(tripleOfSBOD);
                ultraTabPageControl1.AutoScroll = true;
                // The tab page scrolls once it is smaller than the page's GetMaxSize.
                ultraTabPageControl1.AutoScrollMinSize = viewPageCollection[i].GetMaxSize;

                // Removing before adding keeps at most one subscription of this view's handler on
                // a page, even when this method runs again for the same page objects.
                viewPageCollection[i].Changed -= this._OnUserManPageChangedEventHandler;
                viewPageCollection[i].Changed += this._OnUserManPageChangedEventHandler;
                tabControlGrp1.Controls.Add(ultraTabPageControl1);

                // The tab caption is the page's Description, and tab order follows the order of
                // the page array.
                UltraTab ultraTab1 = new UltraTab
                {
                    Text = viewPageCollection[i].Description,
                    TabPage = ultraTabPageControl1
                };
                tabControlGrp1.Tabs.Add(ultraTab1);
            }
            tabControlGrp1.EndInit();

            // Save starts enabled only if the first page already reports changes.
            AppRuntime.GetApplicationCommand(SaveCommandId).Enabled = viewPageCollection[0].HasSomeChanges;
            return tabControlGrp1;
        }

        /// <summary>
        /// This method returns a flag if the UserManagement page has changed. 
        /// </summary>
        /// <returns>Flag changed view or not</returns>
        private bool SaveConditional(bool showQuestionLannetor, CancelEventArgs cancelEventArgs)
        {
            // Checks for pending edits and, depending on the user's answer, saves them, drops them
            // or cancels. Returns true only when a save ran without being cancelled. With
            // showQuestionLannetor false the answer counts as Yes and changes are saved with no
            // prompt.
            bool retValue = false;
            DialogResult userChoice = DialogResult.Yes;
            bool hasChanges = UserManagementPagesHasChanged();

            // Nothing happens unless an editor has changes and the selected node holds a
            // TripleOfSBOD. Container nodes and an empty panel return false and leave
            // cancelEventArgs as it was.
            if (hasChanges && treeViewUserMan.SelectedNode != null && treeViewUserMan.SelectedNode.Tag is TripleOfSBOD)
            {
                if (showQuestionLannetor)
                {
                    // The prompt names the object through its SecurityBusinessObjectData's
                    // ToString.
                    userChoice = Client.UI.MessageDialog.YesNoCancel(this, string.Format(SR.UM_SavingChanges,((TripleOfSBOD)treeViewUserMan.SelectedNode.Tag).SecurityBusinessObjectData.ToString()), MessageBoxDefaultButton.Button1);
                }
                if (userChoice == DialogResult.Cancel)
                {
                    // Cancel stops whatever called this, such as a selection change or a close,
                    // and Save stays enabled because changes remain.
                    cancelEventArgs.Cancel = true;
                    retValue = false;
                    _UIService[SaveCommandId].Enabled = hasChanges;
                }
                else if (userChoice == DialogResult.Yes)
                {
                    // ApplyChanges stops at the first page whose apply is cancelled and passes
                    // that Cancel back through the same args.
                    ApplyChanges(cancelEventArgs);
                    retValue = !cancelEventArgs.Cancel;
                    // Save is disabled after a good save and stays enabled when a page cancelled,
                    // for example on a validation error.
                    UpdateSaveDiscardControlStatus(!retValue);
                }
                else
                {
                    // "No" runs the current selection again, so the pages are set up again from
                    // the node's object. A new, unsaved node with empty text is removed and
                    // LastTreeNode is reselected.
                    RefreshCurrentSelection();
                    retValue = false;
                }
            }
            // Discard is always re-enabled, whatever the answer.
            _UIService[DiscardCommandId].Enabled = true;
            return retValue;
        }

        /// <summary>
        /// This method updates the UserManagement tree structure after removing the current UserManagement tree object.
        /// </summary>
        private void RemoveSelectedNode()
        {
            // Disabling the tree makes BeforeSelect and AfterSelect skip their work, so moving the
            // selection off the node neither prompts nor builds pages.
            treeViewUserMan.Enabled = false;
            TreeNode node = treeViewUserMan.SelectedNode;

            // The new selection is the next sibling, else the previous sibling, else the first
            // root node. For a lone child of the cost center group that means Nodes[0].
            if (node.NextNode != null)
            {
                treeViewUserMan.SelectedNode = node.NextNode;
            }
            else if (node.PrevNode != null)
            {
                treeViewUserMan.SelectedNode = node.PrevNode;
            }
            else
            {
                treeViewUserMan.SelectedNode = treeViewUserMan.Nodes[0];
            }

            // The node is removed only after the selection has moved off it.
            node.Remove();
            treeViewUserMan.Enabled = true;
        }

        /// <summary>
        /// Moves focus into the shown editor.
        /// </summary>
        private void SelectCurrentPage()
        {
            // An empty panel means no editor, so there is nothing to focus.
            if (panelGrp1.Controls.Count == 0)
            {
                return;
            }

            // Selects the tab control as a fallback focus target.
            panelGrp1.Controls[0].Select();

            try
            {
                // The index chain follows the nesting built by GetUserManagementPagesTabControl,
                // from the tab control through a tab page and its inner panel to the view page. A
                // title box is preferred, then a name box, otherwise a fixed child control is
                // selected.
                if (panelGrp1.Controls[0].Controls[1].Controls[0].Controls.Count > 0)
                {
                    if (panelGrp1.Controls[0].Controls[1].Controls[0].Controls[0].Controls.Count > 0)
                    {
                        if (panelGrp1.Controls[0].Controls[1].Controls[0].Controls[0].Controls.IndexOfKey("txtTitel")
                            > -1)
                        {
                            panelGrp1.Controls[0].Controls[1].Controls[0].Controls[0].Controls["txtTitel"].Focus();
                        }
                        else if (
                            panelGrp1.Controls[0].Controls[1].Controls[0].Controls[0].Controls.IndexOfKey("txtName")
                            > -1)
                        {
                            panelGrp1.Controls[0].Controls[1].Controls[0].Controls[0].Controls["txtName"].Focus();
                        }
                        else
                        {
                            panelGrp1.Controls[0].Controls[1].Controls[0].Controls[0].Controls[0].Controls[1].Select();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method activate or disable the new button
        /// </summary>
        private void EnableNewButton()
        {
            // Without add rights New is off, whatever is selected.
            if (!RightsForCurrentUser.CanAddData)
            {
                _UIService[NewCommandId].Enabled = false;
                return;
            }

            // Works in two passes: the first sets New from the selected node's state (deactivated
            // or not, waiting room), the second adjusts it by the node's type and the number of
            // cost centers.
            object treeNodeTag = treeViewUserMan.SelectedNode != null ? treeViewUserMan.SelectedNode.Tag : null;
            bool enableButton = false, subItemPossible = false, containsNoData = false;
            bool isDeactivated = false;

            #region
            if (treeNodeTag != null)
            {
                string nodeName = treeViewUserMan.SelectedNode.Name;

                // The deactivated flag is read only for data nodes with an object and no node font
                // of their own. The object is cast to Party to get IsDeactivated.
                if ((nodeName != "WaitRoom") && (treeNodeTag is TripleOfSBOD)
                    && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject != null
                    && treeViewUserMan.SelectedNode.NodeFont == null)
                {
                    isDeactivated = ((Party)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).IsDeactivated;
                }

                // Off for a deactivated group node (Name ending in the deactive suffix), the
                // "WaitRoom" node, or a deactivated object. For example, selecting a deactivated
                // user gives New disabled.
                if ((nodeName.EndsWith(SR.UM_Deactive_Short) || nodeName == "WaitRoom")  || isDeactivated)
                {
                    _UIService[NewCommandId].Enabled = false;
                }
                else
                {
                    _UIService[NewCommandId].Enabled = true;
                }
            }
            else
            {
                // No node or no tag: New is disabled.
                _UIService[NewCommandId].Enabled = false;
            }

            // The cost center heading keeps the state from the first pass and returns at once, so
            // a first cost center can be created on an empty organisation.
            if (treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.CostCenter)
            {
                enableButton = true;
            }
            else if ((treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.CareProvider)
                || (treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is CareProvider))
            {                
                containsNoData = true;
            }
            else if ((treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.User)
                || (treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is Security.User))
            {
                if (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0)
                {
                    _UIService[NewCommandId].Enabled = false;
                }
            }
            else if ((treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.CostCenterAnnex)
                || (treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is CostCenterAnnex))
            {
                subItemPossible = true;
            }
            #endregion

            if (enableButton)
            {
                // The second operand of the OR is always true here, so the expression leaves the
                // first-pass state as it was.
                _UIService[NewCommandId].Enabled = _UIService[NewCommandId].Enabled && (enableButton || (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count > 0));
                return;
            }
            
            if (containsNoData)
            {
                if (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0)
                {
                    _UIService[NewCommandId].Enabled = false;
                }
                return;
            }

            if (subItemPossible)
            {
                if (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0)
                {
                    _UIService[NewCommandId].Enabled = false;
                }
            }
        }

        /// <summary>
        /// This method is used to show the user management contextmenu items correctly
        /// </summary>
        /// <returns>Flag for enabled context menu items</returns>
        private bool UpdateContextMenuDisplayStrings()
        {
            // Sets the text and state of the four menu items for the selected node and returns
            // false only for node types it does not know. Add, Deactivate and Reactivate start
            // from the add right, and the type branches below can only narrow them.
            object treeNodeTag = treeViewUserMan.SelectedNode != null ? treeViewUserMan.SelectedNode.Tag : null;
            string strOutput = "";
            string strOutputNew = SR.UM_New;
            bool enableReactivate;

            bool retValue = true;
            // The whole menu is disabled with no tagged node. In that case the items keep their
            // previous texts and states.
            this.ctsUserManagementTree.Enabled = treeNodeTag != null;
            if (treeNodeTag != null)
            {
                this.tsiAdd.Enabled = RightsForCurrentUser.CanAddData;
                this.tsiDeActivate.Enabled = RightsForCurrentUser.CanAddData;
                this.tsiReActivate.Enabled = RightsForCurrentUser.CanAddData;

                #region
                // Each type branch sets the item label noun and, for data nodes, reads
                // IsDeactivated from the object cast to Party. Despite its name, enableReactivate
                // holds "is active".
                if ((treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is Security.User)
                    || (treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.User))
                {
                    strOutput = SR.UM_User;

                    if (this.tsiDeActivate.Enabled == true && treeNodeTag is TripleOfSBOD)
                    {
                        enableReactivate = !((Party)(Security.User)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).IsDeactivated;
                        // Users: Deactivate needs an active user who is not of Administrator type;
                        // Add needs an active user and at least one cost center; Reactivate needs
                        // a deactivated user. For an active normal user with two cost centers:
                        // Deactivate on, Add on, Reactivate off.
                        this.tsiDeActivate.Enabled = (enableReactivate && ((Security.User)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).Type != UserTypes.Administrator);
                        this.tsiAdd.Enabled = (enableReactivate && treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count > 0);
                        this.tsiReActivate.Enabled = !enableReactivate;
                    }
                    else
                    {
                        // On a heading, or without add rights, both state items are off. Add is
                        // also off on the deactivated users group and when no cost center exists.
                        this.tsiDeActivate.Enabled = false;
                        this.tsiReActivate.Enabled = false;
                        if ((treeViewUserMan.SelectedNode.Name == (SR.UM_User_Short + SR.UM_Deactive_Short))
                            || (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0))
                        {
                            this.tsiAdd.Enabled = false;
                        }
                    }
                }
                else if ((treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is CostCenter)
                    || (treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.CostCenter))
                {
                    strOutput = SR.UM_CostCenter;
                    if (this.tsiDeActivate.Enabled == true && treeNodeTag is TripleOfSBOD)
                    {
                        enableReactivate = !((Party)(CostCenter)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).IsDeactivated;
                        // Cost centers can never be deactivated from this menu. Add follows the
                        // active state and Reactivate the deactivated state.
                        this.tsiDeActivate.Enabled = false;
                        this.tsiAdd.Enabled = enableReactivate;
                        this.tsiReActivate.Enabled = !enableReactivate;
                    }
                    else
                    {
                        this.tsiDeActivate.Enabled = false;
                        this.tsiReActivate.Enabled = false;
                        if (treeViewUserMan.SelectedNode.Name == (SR.UM_CostCenter_Short + SR.UM_Deactive_Short))
                        {
                            this.tsiAdd.Enabled = false;
                        }
                    }
                }
                else if ((treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is CareProvider)
                    || (treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.CareProvider))
                {
                    strOutput = SR.UM_CareProvider;
                    if (this.tsiDeActivate.Enabled == true && treeNodeTag is TripleOfSBOD)
                    {
                        // Care providers also require at least one cost center for every item.
                        // With none, Add, Deactivate and Reactivate are all off even for an active
                        // provider.
                        enableReactivate = (!((Party)(CareProvider)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).IsDeactivated
                            && treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count > 0);
                        this.tsiDeActivate.Enabled = enableReactivate;
                        this.tsiAdd.Enabled = (enableReactivate && treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count > 0);
                        this.tsiReActivate.Enabled = (((Party)(CareProvider)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).IsDeactivated
                            && treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count > 0);
                    }
                    else
                    {
                        this.tsiDeActivate.Enabled = false;
                        this.tsiReActivate.Enabled = false;
                        if ((treeViewUserMan.SelectedNode.Name == (SR.UM_CareProvider_Short + SR.UM_Deactive_Short))
                            || (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count == 0))
                        {
                            this.tsiAdd.Enabled = false;
                        }
                    }
                }
                else if (treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject != null && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject.ToString() == SR.UM_WaitingRoomTypeName) 
                {
                    this.tsiAdd.Enabled = false;
                    this.tsiDeActivate.Enabled = false;
                    this.tsiReActivate.Enabled = false;
                }
                else if ((treeNodeTag is TripleOfSBOD && ((TripleOfSBOD)treeNodeTag).SecurityBusinessObject is CostCenterAnnex)
                    || (treeNodeTag is TreeViewObjectTypeContainerView && ((TreeViewObjectTypeContainerView)treeNodeTag).TreeViewObjectType == TreeViewObjectTypesView.CostCenterAnnex))
                {
                    strOutput = SR.UM_CostCenter_Annex;
                    // Annexes use the female form of "new" in the Add label. The same rules as for
                    // cost centers follow.
                    strOutputNew = SR.UM_New_Female;
                    if (this.tsiDeActivate.Enabled == true && treeNodeTag is TripleOfSBOD)
                    {
                        enableReactivate = !((Party)(CostCenterAnnex)((TripleOfSBOD)treeNodeTag).SecurityBusinessObject).IsDeactivated;
                        this.tsiDeActivate.Enabled = false;
                        this.tsiAdd.Enabled = enableReactivate;
                        this.tsiReActivate.Enabled = !enableReactivate;
                    }
                    else
                    {
                        this.tsiDeActivate.Enabled = false;
                        this.tsiReActivate.Enabled = false;
                        if (treeViewUserMan.SelectedNode.Name == (SR.UM_CostCenterAnnex_Short + SR.UM_Deactive_Short))
                        {
                            this.tsiAdd.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Any other node, such as a group or organisation node, gets false, so
                    // TreeViewUserMan_MouseUp shows no menu.
                    retValue = false;
                }
                #endregion

                // Labels are built as "{new} {type}" for Add and "{type} {action}" for the others,
                // for example "{SR.UM_New} {SR.UM_User}".
                this.tsiAdd.Text = string.Format("{0} {1}", strOutputNew, strOutput);
                this.tsiDelete.Text = string.Format("{0} {1}", strOutput, SR.UM_Delete);
                this.tsiDeActivate.Text = string.Format("{0} {1}", strOutput, SR.UM_Deactivate);
                this.tsiReActivate.Text = string.Format("{0} {1}", strOutput, SR.UM_Reactivate);

                // Only user nodes change Delete here. The checks cover the logged-in user, the
                // "Administrator" entry and bold nodes.
                if (strOutput == SR.UM_User)
                {
                    if (treeViewUserMan.SelectedNode.Text == Security.World.Instance.CurrentUser.Name
                        || treeViewUserMan.SelectedNode.Text == "Administrator"
                        || (treeViewUserMan.SelectedNode.NodeFont != null && treeViewUserMan.SelectedNode.NodeFont.Bold == true))
                    {
                        this.tsiDelete.Enabled = false;
                    }                    
                    else
                    {
                        this.tsiDelete.Enabled = false;
                    }
                }
            }

            return retValue;
        }


        #endregion

        #region Setter

        /// <summary>
        /// Event handler which is called by the changed event of the viewpage object.
        /// This event resets the Menu item status of the save button.
        /// </summary>
        private void OnUserManagementPagesChanged(object sender, EventArgs e)
        {
            // Raised by any page's Changed event. All tabs are checked again, so one changed page
            // is enough to enable Save.
            bool flagChanged = UserManagementPagesHasChanged();
            UpdateSaveDiscardControlStatus(flagChanged);
        }

        /// <summary>
        /// This method updates the Status of each page . 
        /// </summary>
        public void RefreshCurrentSelection()
        {
            // Runs the selection events again for the current node so its pages are built afresh.
            // _IsRefreshing makes the BeforeSelect call return without prompting or saving.
            try
            {
                _IsRefreshing = true;
                if (treeViewUserMan.SelectedNode == null)
                {
                    // With no selection the method leaves here: finally still clears the flag, but
                    // the repaint after the try does not run.
                    return;
                }
                // An unsaved new node with empty text is removed, and the last real node becomes
                // the selection again.
                if (treeViewUserMan.SelectedNode.Text == string.Empty && LastTreeNode != null)
                {
                    RemoveSelectedNode();
                    treeViewUserMan.SelectedNode = LastTreeNode;
                }
                // Both calls take the selected node as their node, so panelGrp1 is rebuilt for it.
                TreeViewUserMan_BeforeSelect(this, new TreeViewCancelEventArgs(treeViewUserMan.SelectedNode, false, TreeViewAction.ByMouse));
                TreeViewUserMan_AfterSelect(this, new TreeViewEventArgs(treeViewUserMan.SelectedNode, TreeViewAction.ByMouse));
            }
            catch (Exception ex)
            {
                // Failures during the replay are only written to the trace output; the flag is
                // still cleared in finally.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                _IsRefreshing = false;
            }
            RefreshTreeViewCurrentSelection();
        }

        /// <summary>
        /// This method updates the TreeView Control after Saving with new descriptions. 
        /// </summary>
        protected void RefreshTreeViewCurrentSelection()
        {
            //simple trick to force redisplaying
            treeViewUserMan.SelectedNode.Text = treeViewUserMan.SelectedNode.Text;
            // Redraws the whole tree, so new node texts show at once.
            treeViewUserMan.Refresh();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Lets other code see whether a refresh replay is running.
        /// </summary>
        public bool IsRefreshing
        {
            get
            {
                return _IsRefreshing;
            }
        }
        /// <summary>
        /// This method returns a flag if the UserManagement page has changed. 
        /// </summary>
        /// <returns>Flag changed view or not</returns>
        private bool UserManagementPagesHasChanged()
        {
            // Walks the tabs of the shown tab control and stops at the first page reporting
            // HasSomeChanges. An empty panel means no changes.
            bool retValue = false;

            if (panelGrp1.Controls.Count > 0)
            {
                UltraTabControl tabControlGrp1 = (UltraTabControl)panelGrp1.Controls[0];
                for (int i = 0; retValue == false && i < tabControlGrp1.Tabs.Count; i++)
                {
                    UltraTabPageControl currPage = tabControlGrp1.Tabs[i].TabPage;
                    // A tab counts only when its page control holds the inner Panel and that Panel
                    // holds a control; index 0 of that Panel is the view page.
                    if (currPage.Controls.Count > 0 && currPage.Controls[0].Controls.Count > 0)
                    {
                        retValue = retValue || ((ViewPageUMBase)((Panel)currPage.Controls[0]).Controls[0]).HasSomeChanges;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// This method updates the enabled state of the save command. 
        /// </summary>
        private void UpdateSaveDiscardControlStatus(bool HasChanged)
        {
            // Writes HasChanged to the Save command once, at the first tab that holds a page. With
            // no editor, or no page in any tab, the command keeps its state.
            if (panelGrp1.Controls.Count > 0)
            {
                UltraTabControl tabControlGrp1 = (UltraTabControl)panelGrp1.Controls[0];
                for (int i = 0; i < tabControlGrp1.Tabs.Count; i++)
                {
                    UltraTabPageControl currPage = tabControlGrp1.Tabs[i].TabPage;
                    if (currPage.Controls.Count > 0 && currPage.Controls[0].Controls.Count > 0)
                    {
                        AppRuntime.GetApplicationCommand(SaveCommandId).Enabled = HasChanged;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the first page of LastTreeNode's object type to page 0 and sets its
        /// RefreshingCount to 1. When LastTreeNode is no data node, an unregistered new page is
        /// returned, so callers can use the result without a null check.
        /// </summary>
        private ViewPageUMBase SetSelectedPageIndex()
        {
            ViewPageUMBase[] ViewPageCollection = new ViewPageUMBase[1] { new ViewPageUMBase() };
            if (LastTreeNode != null && LastTreeNode.Tag is TripleOfSBOD)
            {
                ViewPageCollection = GetUserManagementPages((TripleOfSBOD)LastTreeNode.Tag);
                ViewPageCollection[0].SelectedPageIndex = 0;
                ViewPageCollection[0].RefreshingCount = 1;
            }
            return ViewPageCollection[0];
        }

        #endregion

        #region Private Generic Methods

        private void SaveButtonClicked(object sender, CommandEventArgs e)
        {
            // The page from SetSelectedPageIndex has RefreshingCount 1. It goes to 2 during a good
            // save's refresh, and is always reset to 0 at the end.
            ViewPageUMBase viewPageUMBase = SetSelectedPageIndex();
            CancelEventArgs cea = new CancelEventArgs();
            // No prompt: pending changes are saved directly, and a cancel from a page is read back
            // from cea.
            SaveConditional(false, cea);
            if (cea.Cancel == false)
            {
                // Sorting reorders the tree, so the selected node is kept and set again to stay on
                // the saved object.
                TreeNode selectedTreeNode = treeViewUserMan.SelectedNode;
                treeViewUserMan.Sort();
                treeViewUserMan.SelectedNode = selectedTreeNode;
                viewPageUMBase.RefreshingCount++;
                // After a new object is saved, LastTreeNode still points to the node selected
                // before it, because the new node had empty text. A full refresh then rebuilds its
                // pages and records it; otherwise a repaint is enough.
                if (LastTreeNode != selectedTreeNode)
                {
                    RefreshCurrentSelection();
                }
                else
                {
                    RefreshTreeViewCurrentSelection();
                }
                // New is enabled after any good save, without the per-type checks of
                // EnableNewButton.
                _UIService[NewCommandId].Enabled = true;
            }
            viewPageUMBase.RefreshingCount = 0;
        }

        private void DiscardButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Closes whichever child window is active in the layout manager.
                AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ApplyChanges(CancelEventArgs e)
        {
            // Applies pending edits page by page and reports a cancel through e. retValue holds
            // the last page's Cancel, so the loop stops at the first page that cancels and later
            // pages are not applied.
            bool retValue = false;
            TreeNode returnNode = null;

            if (panelGrp1.Controls.Count > 0 && treeViewUserMan.SelectedNode != null && treeViewUserMan.SelectedNode.Tag != null)
            {
                UltraTabControl tabControlGrp1 = (UltraTabControl)panelGrp1.Controls[0];
                for (int i = 0; retValue == false && i < tabControlGrp1.Tabs.Count; i++)
                {
                    // Reaches the view page at index 0 of the tab page's inner Panel, as built in
                    // GetUserManagementPagesTabControl.
                    ViewPageUMBase viewPageUMBase = (ViewPageUMBase)((Panel)((UltraTabPageControl)tabControlGrp1.Tabs[i].TabPage).Controls[0]).Controls[0];
                    CancelEventArgs cancelEventArgs = new CancelEventArgs();
                    if (viewPageUMBase.Enabled && viewPageUMBase.HasSomeChanges)
                    {
                        // Only enabled pages with changes are saved. Other pages are simply
                        // enabled, so pages disabled by the rights pass become enabled again here.
                        viewPageUMBase.ApplyChangesInternal(cancelEventArgs);
                        if (!cancelEventArgs.Cancel)
                        {
                            // After a good save the node text becomes the tag's ToString, which
                            // gives a new node its name; LastTreeNode logic and FindOrganisation
                            // use that text.
                            treeViewUserMan.SelectedNode.Text = treeViewUserMan.SelectedNode.Tag.ToString();
                            treeViewUserMan.Refresh();
                            returnNode = treeViewUserMan.SelectedNode;
                        }
                        retValue = cancelEventArgs.Cancel;
                    }
                    else
                    {
                        viewPageUMBase.Enabled = true;
                    }
                }
                // Only when the saved node holds new organisation data: listeners rebuild the
                // tree, the organisation is selected again by name, and the initial password of
                // the organisation's "Administrator" account is shown.
                if (returnNode != null && returnNode.Tag.GetType() == typeof(TripleOfSBOD) && ((TripleOfSBOD)returnNode.Tag).SecurityBusinessObjectData.GetType() == typeof(OrganisationData))
                {
                    FireRefreshTreeView();
                    // FindOrganisation looks only at the direct children of the first root node.
                    FindOrganisation(returnNode, treeViewUserMan.Nodes[0].Nodes);
                    Client.UI.MessageDialog.Show(this, string.Format(SR.UM_Password_FromOrganisationAdmin, "Administrator", UserManagementHelper.OrganizationAdminInitialPassword));
                }
            }
            e.Cancel = retValue;
        }

        /// <summary>
        /// Raises RefreshTreeView if anything is subscribed; with no subscriber nothing happens.
        /// </summary>
        private void FireRefreshTreeView()
        {
            if (RefreshTreeView != null)
                this.RefreshTreeView();
        }

        /// <summary>
        /// Deletes the selected data node's object through its parent and removes the node. The
        /// selected tag is cast to TripleOfSBOD, so this is meant for data nodes only.
        /// RefreshCurrentSelection runs at the end even when the user answers No.
        /// </summary>
        private void DeleteSelected(bool showQuestionDialog)
        {
            DialogResult userChoice = DialogResult.Yes;
            if (showQuestionDialog)
            {
                userChoice = Client.UI.MessageDialog.YesNo(this, string.Format(SR.GUI_Message_DeleteEntry, this.treeViewUserMan.SelectedNode.Text), MessageBoxDefaultButton.Button1);
            }
            if (userChoice == DialogResult.Yes)
            {
                TripleOfSBOD tripleOfSBOD = (TripleOfSBOD)this.treeViewUserMan.SelectedNode.Tag;
                object currentSBO = tripleOfSBOD.SecurityBusinessObject;
                object parentSBO = tripleOfSBOD.ParentSecurityBusinessObject;

                // Dispatch is on the parent first, then on the current object's type: root
                // organisations go to World, objects under an organisation to that organisation's
                // Delete methods, groups under a care provider to the care provider.
                if (parentSBO == null)
                {
                    if (currentSBO is Organisation)
                    {
                        World.Instance.DeleteOrganisation((Organisation)currentSBO);
                    }
                }
                else if (parentSBO is Organisation)
                {
                    if (currentSBO is User)
                    {
                        try
                        {
                            ((Organisation)parentSBO).DeleteUser((User)currentSBO, true);
                        }
                        catch (Exception ex)
                        {
                            // A failed user deletion only shows the error, and the node is still
                            // removed below.
                            Client.UI.MessageDialog.ShowError(ex.Message);
                        }

                    }
                    else if (currentSBO is CostCenter)
                    {
                        ((Organisation)parentSBO).DeleteCostCenter((CostCenter)currentSBO, true);
                    }
                    else if (currentSBO is CostCenterAnnex)
                    {
                        ((Organisation)parentSBO).DeleteCostCenterAnnex((CostCenterAnnex)currentSBO, true);
                    }
                    else
                    {
                        ((Organisation)parentSBO).DeleteGroup((Group)currentSBO);
                    }
                }
                else if (parentSBO is CareProvider)
                {
                    ((CareProvider)parentSBO).DeleteGroup((Group)currentSBO);
                }
                else if (parentSBO is Organisation)
                {
                    ((Organisation)parentSBO).DeleteGroup((Group)currentSBO);
                }

                // Moves the selection to a neighbour before removing the node.
                RemoveSelectedNode();

                // For groups under a care provider, the path of the new selection is recorded,
                // listeners rebuild the tree, and that path is selected again in the new tree.
                if (parentSBO is CareProvider)
                {
                    string FullPathNode = this.treeViewUserMan.SelectedNode.FullPath;
                    FireRefreshTreeView();
                    SelectTreeNodeByFullPath(FullPathNode);
                }
            }
            RefreshCurrentSelection();
        }

        /// <summary>
        /// Selects the first direct child of nodes whose text equals findNode's text, leaving the
        /// selection as it is if none matches. Only one level is searched.
        /// </summary>
        private void FindOrganisation(TreeNode findNode, TreeNodeCollection nodes)
        {
            foreach (TreeNode subNode in nodes)
            {
                if (subNode.Text == findNode.Text)
                {
                    treeViewUserMan.SelectedNode = subNode;
                    break;
                }
            }
        }

        /// <summary>
        /// This method selects a tree node
        /// </summary>
        /// <param name="FullPath">Path to tree node</param>
        private void SelectTreeNodeByFullPath(string FullPath)
        {
            // Die Eingabe z.B.: Test_CareProvider;Subtrees\SubTree1
            TreeNode treeNode = LocateNodeByFullPath(FullPath, this.treeViewUserMan.Nodes);
            // If no node matches the path, the selection stays unchanged.
            if (treeNode != null)
            {
                this.treeViewUserMan.SelectedNode = treeNode;
            }
        }

        /// <summary>
        /// Method to lacate a tree node
        /// </summary>
        /// <param name="FullPath">Path to tree node</param>
        /// <param name="TreeCol">TreeNodeCollection</param>
        /// <returns>Requested tree node</returns>
        private TreeNode LocateNodeByFullPath(string FullPath, TreeNodeCollection TreeCol)
        {
            // Matches the first backslash-separated segment among the nodes of TreeCol, then
            // searches the rest of the path in the matched node's children. For "A\B\C" it finds
            // "A", then searches "B\C" among A's children.
            TreeNode foundTreeNode = null;

            // Den Pfad an der Backslash aufsplitten
            string[] FullPathTmp = FullPath.Split(new char[] { '\\' });
            for (int i = 0; i < TreeCol.Count; i++)
            {
                if (TreeCol[i].Text == FullPathTmp[0])
                {
                    // A match is returned when it is the last segment, or when it has no children
                    // even though more segments remain, so a partial path can return an upper
                    // node.
                    if (TreeCol[i].Nodes.Count == 0 || FullPathTmp.Length == 1)
                    {
                        // Parent oder Last Node
                        return TreeCol[i];
                    }
                    else
                    {
                        // Andernfalls weitersuchen
                        foundTreeNode = LocateNodeByFullPath(FullPath.Remove(0, FullPathTmp[0].Length + 1), TreeCol[i].Nodes);
                    }
                }
            }
            // If several siblings share the segment text, the result from the last of them is
            // kept, and it may be null.
            return foundTreeNode;
        }

        /// <summary>
        /// This method searches the UserManagement TreeView Hierarchy upwards recursively for first node with an UserManagement object.
        /// </summary>
        /// <param name="treeNode">Current TreeView node.</param>
        /// <param name="startObject">SBO of the tripleOfSBOD item</param>
        /// <returns>Current UserManagement object</returns>
        private TreeNode GetParentObjectNode(TreeNode treeNode, object startObject)
        {
            // Climbs towards the root while a node holds a container tag, or data of the same
            // runtime type as the start object. The first other tagged node is returned, except
            // when the start object is an Organisation, which gives null.
            if (treeNode.Tag != null
                && ((treeNode.Tag is TripleOfSBOD
                    && startObject is TripleOfSBOD
                    && ((TripleOfSBOD)treeNode.Tag).SecurityBusinessObjectData.GetType() == ((TripleOfSBOD)startObject).SecurityBusinessObjectData.GetType())
                || treeNode.Tag is TreeViewObjectTypeContainerView))
            {
                // Each step goes to Parent, so the climb ends at the first node outside the start
                // type.
                return GetParentObjectNode(treeNode.Parent, startObject);
            }
            else if (treeNode.Tag != null && !(startObject is TripleOfSBOD && ((TripleOfSBOD)startObject).SecurityBusinessObject is Organisation))
            {
                return treeNode;
            }
            return null;
        }

        /// <summary>
        /// This method activates a tree node
        /// <param name="showQuestionDialog">Flag showing messagebox</param>
        /// </summary>
        private void ReActivateSelected(bool showQuestionDialog)
        {
            // Reactivates the selected object: its node moves back from the deactivated group to
            // the active group at root level, and the organisation's Delete method runs with false
            // as its second argument. A deactivated group left empty is removed from the tree.
            DialogResult userChoice = DialogResult.Yes;
            if (showQuestionDialog)
            {
                userChoice = Client.UI.MessageDialog.YesNo(this, string.Format(SR.GUI_Message_ReActivateEntry, this.treeViewUserMan.SelectedNode.Text), MessageBoxDefaultButton.Button1);
            }

            if (userChoice == DialogResult.Yes)
            {
                TripleOfSBOD tripleOfSBOD = (TripleOfSBOD)this.treeViewUserMan.SelectedNode.Tag;
                object currentSBO = tripleOfSBOD.SecurityBusinessObject;
                object parentSBO = tripleOfSBOD.ParentSecurityBusinessObject;
                TreeNode newNode = null;

                if (parentSBO == null)
                {
                    if (currentSBO is Organisation)
                    {
                        World.Instance.DeleteOrganisation((Organisation)currentSBO);
                    }
                }
                else if (parentSBO is Organisation)
                {
                    if (currentSBO is User)
                    {
                        try
                        {
                            newNode = treeViewUserMan.SelectedNode;
                            treeViewUserMan.SelectedNode.Remove();

                            // The active groups are found by their short-key Name at root level,
                            // so a missing group would make the indexer return null.
                            treeViewUserMan.Nodes[SR.UM_User_Short].Nodes.Add(newNode);
                            ((Organisation)parentSBO).DeleteUser((User)currentSBO, false);
                            // The group is found by the Name of its stored field node and removed
                            // once empty; DeActivateSelected adds it again when needed.
                            if (treeViewUserMan.Nodes[_TNDectiveUser.Name].Nodes.Count == 0)
                            {
                                treeViewUserMan.Nodes[_TNDectiveUser.Name].Remove();
                            }
                        }
                        catch (Exception ex)
                        {
                            Client.UI.MessageDialog.ShowError(ex.Message);
                        }
                    }
                    if (currentSBO is CostCenter)
                    {
                        newNode = treeViewUserMan.SelectedNode;
                        treeViewUserMan.SelectedNode.Remove();

                        treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Add(newNode);
                        ((Organisation)parentSBO).DeleteCostCenter((CostCenter)currentSBO, false);
                        if (treeViewUserMan.Nodes[_TNDectiveCostCenter.Name].Nodes.Count == 0)
                        {
                            treeViewUserMan.Nodes[_TNDectiveCostCenter.Name].Remove();
                        }
                    }
                    else if (currentSBO is CostCenterAnnex)
                    {
                        newNode = treeViewUserMan.SelectedNode;
                        treeViewUserMan.SelectedNode.Remove();

                        treeViewUserMan.Nodes[SR.UM_CostCenterAnnex_Short].Nodes.Add(newNode);
                        ((Organisation)parentSBO).DeleteCostCenterAnnex((CostCenterAnnex)currentSBO, false);
                        if (treeViewUserMan.Nodes[_TNDectiveCostCenterAnnex.Name].Nodes.Count == 0)
                        {
                            treeViewUserMan.Nodes[_TNDectiveCostCenterAnnex.Name].Remove();
                        }
                    }
                    else if (currentSBO is CareProvider)
                    {
                        newNode = treeViewUserMan.SelectedNode;
                        treeViewUserMan.SelectedNode.Remove();

                        treeViewUserMan.Nodes[SR.UM_CareProvider_Short].Nodes.Add(newNode);
                        ((Organisation)parentSBO).DeleteCareProvider((CareProvider)currentSBO, false);
                        if (treeViewUserMan.Nodes[_TNDectiveCareProvider.Name].Nodes.Count == 0)
                        {
                            treeViewUserMan.Nodes[_TNDectiveCareProvider.Name].Remove();
                        }
                    }
                }
            }
            // Runs the current selection again, whatever the answer.
            RefreshCurrentSelection();
        }

        /// <summary>
        /// This method deactivates a tree node with dialog
        /// <param name="showQuestionDialog">Flag showing messagebox</param>
        /// </summary>
        private void DeActivateSelected(bool showQuestionDialog)
        {
            // Deactivates the selected object: its node moves into the matching deactivated group,
            // which is added at root level the first time, then the object's relations are removed
            // and the organisation's Delete method runs with true as its second argument.
            DialogResult userChoice = DialogResult.Yes;
            if (showQuestionDialog)
            {
                userChoice = Client.UI.MessageDialog.YesNo(this, string.Format(SR.GUI_Message_DeActivateEntry, this.treeViewUserMan.SelectedNode.Text), MessageBoxDefaultButton.Button1);
            }

            if (userChoice == DialogResult.Yes)
            {
                TripleOfSBOD tripleOfSBOD = (TripleOfSBOD)this.treeViewUserMan.SelectedNode.Tag;
                object currentSBO = tripleOfSBOD.SecurityBusinessObject;
                object parentSBO = tripleOfSBOD.ParentSecurityBusinessObject;
                TreeNode newNode = null;

                if (parentSBO == null)
                {
                    if (currentSBO is Organisation)
                    {
                        World.Instance.DeleteOrganisation((Organisation)currentSBO);
                    }
                }
                else if (parentSBO is Organisation)
                {
                    if (currentSBO is User)
                    {
                        try
                        {
                            newNode = treeViewUserMan.SelectedNode;
                            treeViewUserMan.SelectedNode.Remove();
                            // Find with false searches only root nodes, the same level where the
                            // group nodes are added.
                            if (treeViewUserMan.Nodes.Find(_TNDectiveUser.Name, false).Length == 0)
                            {
                                treeViewUserMan.Nodes.Add(_TNDectiveUser);
                            }
                            treeViewUserMan.Nodes[_TNDectiveUser.Name].Nodes.Add(newNode);

                            // Relations are removed before the user itself, so the cost centers no
                            // longer refer to it.
                            DeleteAllUserRelation((User)currentSBO);

                            ((Organisation)parentSBO).DeleteUser((User)currentSBO, true);
                        }
                        catch (Exception ex)
                        {
                            Client.UI.MessageDialog.ShowError(ex.Message);
                        }
                    }
                    if (currentSBO is CostCenter)
                    {
                        newNode = treeViewUserMan.SelectedNode;
                        treeViewUserMan.SelectedNode.Remove();
                        if (treeViewUserMan.Nodes.Find(_TNDectiveCostCenter.Name, false).Length == 0)
                        {
                            treeViewUserMan.Nodes.Add(_TNDectiveCostCenter);
                        }
                        treeViewUserMan.Nodes[_TNDectiveCostCenter.Name].Nodes.Add(newNode);

                        // The relation removal runs before the cost center deletion, in the same
                        // order as for users.
                        DeleteAllCostCenterRelation((CostCenter)currentSBO);

                        ((Organisation)parentSBO).DeleteCostCenter((CostCenter)currentSBO, true);
                    }
                    else if (currentSBO is CostCenterAnnex)
                    {
                        newNode = treeViewUserMan.SelectedNode;
                        treeViewUserMan.SelectedNode.Remove();
                        if (treeViewUserMan.Nodes.Find(_TNDectiveCostCenterAnnex.Name, false).Length == 0)
                        {
                            treeViewUserMan.Nodes.Add(_TNDectiveCostCenterAnnex);
                        }
                        treeViewUserMan.Nodes[_TNDectiveCostCenterAnnex.Name].Nodes.Add(newNode);
                        DeleteAllCostCenterAnnexRelation((CostCenterAnnex)currentSBO);

                        ((Organisation)parentSBO).DeleteCostCenterAnnex((CostCenterAnnex)currentSBO, true);
                    }
                    else if (currentSBO is CareProvider)
                    {
                        newNode = treeViewUserMan.SelectedNode;
                        treeViewUserMan.SelectedNode.Remove();
                        if (treeViewUserMan.Nodes.Find(_TNDectiveCareProvider.Name, false).Length == 0)
                        {
                            treeViewUserMan.Nodes.Add(_TNDectiveCareProvider);
                        }
                        treeViewUserMan.Nodes[_TNDectiveCareProvider.Name].Nodes.Add(newNode);
                        DeleteAllCareProviderRelation((CareProvider)currentSBO);
                        ((Organisation)parentSBO).DeleteCareProvider((CareProvider)currentSBO, true);
                    }
                }
            }
            // The refresh rebuilds the editor for whichever node is now selected.
            RefreshCurrentSelection();
        }
        #endregion
        #region Private Methods for deleting all relations
        /// <summary>
        /// Clears a cost center: first all its user relations, then every AbrechnungsInfo entry of
        /// each CareProviderAccounting it returns.
        /// </summary>
        private void DeleteAllCostCenterRelation(CostCenter cc)
        {
            foreach (CostCenterUserRelation item in cc.GetAllCostCenterUserRelations())
            {
                cc.DeleteCostCenterUserRelation(item.Data);
            }
            foreach (CareProviderAccounting cpAcc in cc.GetAllAbrechnungsInfos())
            {
                // Entries are taken from an array made before the loop and deleted one by one
                // through their Data.
                foreach (AbrechnungsInfo item in cpAcc.AbrechnungsInfos.ToArray())
                {
                    cc.DeleteAbrechnungsInfo(item.Data);
                }
            }
        }

        /// <summary>
        /// Removes every care provider relation of the annex through its Data.
        /// </summary>
        private void DeleteAllCostCenterAnnexRelation(CostCenterAnnex cca)
        {
            foreach (CostCenterAnnexCareProviderRelation item in cca.GetAllCostCenterAnnexCareProviderRelations())
            {
                cca.DeleteCareProviderRelation(item.Data);
            }
        }

        /// <summary>
        /// Care providers are referenced from each cost center of the current user's organisation.
        /// Each of those cost centers drops the AbrechnungsInfo entries that GetAbrechnungsInfos
        /// returns for this provider.
        /// </summary>
        private void DeleteAllCareProviderRelation(CareProvider cp)
        {
            foreach (CostCenter curCC in World.Instance.CurrentUser.Organisation.CostCenters)
            {
                foreach (AbrechnungsInfo item in curCC.GetAbrechnungsInfos(cp))
                {
                    curCC.DeleteAbrechnungsInfo(item.Data);
                }
            }
        }

        /// <summary>
        /// Walks all cost centers of the current user's organisation and removes only the user
        /// relations whose RelatedUser is this user.
        /// </summary>
        private void DeleteAllUserRelation(User usr)
        {
            foreach (CostCenter curCC in World.Instance.CurrentUser.Organisation.CostCenters)
            {
                foreach (CostCenterUserRelation item in curCC.GetAllCostCenterUserRelations())
                {
                    if (item.RelatedUser == usr)
                    {
                        curCC.DeleteCostCenterUserRelation(item.Data);
                    }
                }
            }
        }
        #endregion


        #region ContextMenu for Tree events

        /// <summary>
        /// This method activates a tree node
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Evnet arguments object</param>
        private void TsiReActivate_Click(object sender, EventArgs e)
        {
            // Shows the confirmation before reactivating.
            ReActivateSelected(true);
        }

        /// <summary>
        /// This method deactivates a tree node
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Evnet arguments object</param>
        private void TsiDeActivate_Click(object sender, EventArgs e)
        {
            // Shows the confirmation before deactivating.
            DeActivateSelected(true);
        }

        /// <summary>
        /// This method starts the dialog for deleting a tree node
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Evnet arguments object</param>
        private void TsiDelete_Click(object sender, EventArgs e)
        {
            // Shows the confirmation before deleting.
            DeleteSelected(true);
        }

        /// <summary>
        /// This method starts the dialog for creating a new object in case of new command on the tree node, 
        /// create a new tree node element with all sub elements
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Evnet arguments object</param>
        private void TsiAdd_Click(object sender, EventArgs e)
        {
            // Handles the context menu Add and the ribbon New command (bound in OnShowUI, and
            // called through AddNewTreeSubItem). The type to create is the heading's type, or the
            // selected object's own type, for example a new user when a user is selected.
            bool buttonStatus;

            // Damit keine Subitems angezeigt werden wenn man auf die TreeClass Objekte rechts klickt
            if (treeViewUserMan.SelectedNode.Tag is TreeViewObjectTypeContainerView)
            {
                // isSubItem is false in both calls, so Add always takes the current user's
                // organisation as parent.
                buttonStatus = this.Add(((TreeViewObjectTypeContainerView)treeViewUserMan.SelectedNode.Tag).TreeViewObjectType, false);
            }
            // Enthält SBO und somit Steuerbar durch Rechte, also Subitems zulässig
            else
            {
                buttonStatus = this.Add(GetTreeViewObjectTypes(((TripleOfSBOD)treeViewUserMan.SelectedNode.Tag).SecurityBusinessObject), false);
            }

            // Add returns false after creating a node, so New is off while the new entry is
            // unsaved. It returns true only when the user declines a further cost center.
            _UIService[NewCommandId].Enabled = buttonStatus;
            // The new node was selected inside Add, so this focuses its first input field, such as
            // the title or name box.
            SelectCurrentPage();
        }


        /// <summary>
        /// This method adds a new tree node (UserManagement tree element)
        /// </summary>
        protected void AddNewTreeSubItem()
        {
            // Lets derived views trigger the same Add path; the handler does not use its
            // arguments.
            TsiAdd_Click(null, null);
        }

        /// <summary>
        /// This method creates a new tree node (UserManagement tree element)
        /// </summary>
        /// <param name="objectType">Object type of the node</param>
        /// <param name="isSubItem">Flag if it is a sub node</param>
        /// <returns>true if the add command is successfull</returns>
        private bool Add(TreeViewObjectTypesView objectType, bool isSubItem)
        {
            // Creates an unsaved, empty-named node of the given type under its top-level group and
            // selects it, which builds the editor for the new data. Returns true only when the
            // user declines another cost center, otherwise false.
            TreeNode currentNode = null;
            object parentSBO = null;
            TreeNode newTreeNode = null;
            TreeNode newSubTreeNode = null;

            // A node that is never added to the tree, made only to supply the current user's
            // organisation as parentSBO.
            TreeNode newOrganisationTreeNode = new TreeNode(World.Instance.CurrentUser.Organisation.Name);
            newOrganisationTreeNode.Tag = new TripleOfSBOD(World.Instance.CurrentUser.Organisation, World.Instance.CurrentUser.Organisation.Data);

            // Damit nicht eine Organisation erstellt werden kann
            if (objectType != TreeViewObjectTypesView.Organisation)
            {
                // Wenn man zur letztgewähltem Treeview Knoten jemanden hinzufügt
                if (!isSubItem)
                {
                    // For any type other than Organisation with isSubItem false, the parent is the
                    // current user's organisation.
                    currentNode = newOrganisationTreeNode;
                }
                // Wenn man neuen Treeview Knoten jemanden hinzufügt
                else
                {
                    currentNode = treeViewUserMan.SelectedNode;
                }
            }
            // For Organisation, currentNode is still null here, so parentSBO is null, as for a
            // root organisation in DeleteSelected.
            parentSBO = currentNode != null ? ((TripleOfSBOD)currentNode.Tag).SecurityBusinessObject : null;

            switch (objectType)
            {
                case TreeViewObjectTypesView.User:
                    {
                        // Each case finds its top-level group by short-key Name and builds default
                        // data with an empty name. The tag gets no security object, so the new
                        // node has empty text until ApplyChanges names it after saving.
                        newTreeNode = treeViewUserMan.Nodes[SR.UM_User_Short];
                        UserData userData = UserData.Default;
                        userData.Name = string.Empty;
                        // Users and groups get image index 2 and 5 for both the normal and the
                        // selected image. The other types set no image.
                        newSubTreeNode = new TreeNode(userData.Name, 2, 2);
                        newSubTreeNode.Tag = new TripleOfSBOD(parentSBO, null, userData);
                        break;
                    }
                case TreeViewObjectTypesView.Group:
                    {
                        newTreeNode = treeViewUserMan.Nodes[SR.UM_Group_Short];
                        GroupData groupData = GroupData.Default;
                        groupData.Name = string.Empty;
                        newSubTreeNode = new TreeNode(groupData.Name, 5, 5);
                        newSubTreeNode.Tag = new TripleOfSBOD(parentSBO, null, groupData);
                        break;
                    }
                case TreeViewObjectTypesView.CareProvider:
                    {
                        newTreeNode = treeViewUserMan.Nodes[SR.UM_CareProvider_Short];
                        CareProviderData careProviderData = CareProviderData.Default;
                        careProviderData.Name = string.Empty;
                        newSubTreeNode = new TreeNode(careProviderData.Name);
                        newSubTreeNode.Tag = new TripleOfSBOD(parentSBO, null, careProviderData);
                        break;
                    }
                case TreeViewObjectTypesView.CostCenter:
                    {
                        // With one or more cost centers, a Yes/No warning is shown first. No
                        // returns true without adding anything.
                        if (treeViewUserMan.Nodes[SR.UM_CostCenter_Short].Nodes.Count >= 1)
                        {
                            if (Client.UI.MessageDialog.YesNo(this, SR.GUI_Message_WarningForMultipleCostCenter) ==
                                DialogResult.No)
                                return true;
                        }
                        newTreeNode = treeViewUserMan.Nodes[SR.UM_CostCenter_Short];
                        CostCenterData costCenterData = CostCenterData.Default;
                        costCenterData.Name = string.Empty;
                        newSubTreeNode = new TreeNode(costCenterData.Name);
                        newSubTreeNode.Tag = new TripleOfSBOD(parentSBO, null, costCenterData);
                        break;
                    }
                case TreeViewObjectTypesView.Organisation:
                    {
                        newTreeNode = treeViewUserMan.Nodes[SR.UM_Organization_Short];
                        OrganisationData organisationData = OrganisationData.Default;
                        organisationData.Name = string.Empty;
                        newSubTreeNode = new TreeNode(organisationData.Name);
                        newSubTreeNode.Tag = new TripleOfSBOD(parentSBO, null, organisationData);
                        // The new organisation node itself becomes currentNode, and its default
                        // child groups are added below.
                        currentNode = newSubTreeNode;
                        break;
                    }
                case TreeViewObjectTypesView.CostCenterAnnex:
                    {
                        newTreeNode = treeViewUserMan.Nodes[SR.UM_CostCenterAnnex_Short];
                        CostCenterAnnexData costCenterAnnexData = CostCenterAnnexData.Default;
                        costCenterAnnexData.Name = string.Empty;
                        newSubTreeNode = new TreeNode(costCenterAnnexData.Name);
                        newSubTreeNode.Tag = new TripleOfSBOD(parentSBO, null, costCenterAnnexData);
                        break;
                    }

            }

            // Nothing is added when the type's top-level group does not exist.
            if (newSubTreeNode != null && newTreeNode != null)
            {
                newTreeNode.Nodes.Add(newSubTreeNode);
                // Selecting the new node raises AfterSelect, which builds the editor. Its empty
                // text keeps it out of LastTreeNode.
                treeViewUserMan.SelectedNode = newSubTreeNode;

                if (objectType == TreeViewObjectTypesView.Organisation)
                {
                    // currentNode is the new organisation node, which has no children yet, so each
                    // of these checks finds no key and the group is added.
                    if (!currentNode.Nodes.ContainsKey(SR.UM_User_Short))
                    {
                        TreeNode newSubSubNode = new TreeNode(SR.UM_User) { Name = SR.UM_User_Short, Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.User) };
                        SetTreeNodeFontStyle(newSubSubNode, System.Drawing.FontStyle.Bold);
                        newSubTreeNode.Nodes.Add(newSubSubNode);
                    }
                    if (!currentNode.Nodes.ContainsKey(SR.UM_Group_Short))
                    {
                        TreeNode newSubSubNode = new TreeNode(SR.UM_Groups) { Name = SR.UM_Group_Short, Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.Group) };
                        SetTreeNodeFontStyle(newSubSubNode, System.Drawing.FontStyle.Bold);
                        newSubTreeNode.Nodes.Add(newSubSubNode);
                    }
                    // Users of Administrator type get no cost center group under a new
                    // organisation.
                    if (Security.World.Instance.CurrentUser.Type != UserTypes.Administrator)
                    {
                        if (!currentNode.Nodes.ContainsKey(SR.UM_CostCenter_Short))
                        {
                            TreeNode newSubSubNode = new TreeNode();
                            SetTreeNodeFontStyle(newSubSubNode, System.Drawing.FontStyle.Bold);
                            newSubSubNode.Text = SR.UM_CostCenters;
                            newSubSubNode.Name = SR.UM_CostCenter_Short;
                            newSubSubNode.Tag = new TreeViewObjectTypeContainerView(TreeViewObjectTypesView.CostCenter);
                            newSubTreeNode.Nodes.Add(newSubSubNode);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Method to get the UserManagement tree node type
        /// </summary>
        /// <param name="securityBusinessObject">SecurityBusinessObject</param>
        /// <returns>Found node type</returns>  
        private TreeViewObjectTypesView GetTreeViewObjectTypes(object securityBusinessObject)
        {
            // Maps an object to a node type by its runtime type's Name. Names not listed,
            // including any waiting room type, give Organisation.
            TreeViewObjectTypesView objectType = TreeViewObjectTypesView.Organisation;
            switch (securityBusinessObject.GetType().Name)
            {
                case "User":
                    {
                        objectType = TreeViewObjectTypesView.User;
                        break;
                    }
                case "Group":
                    {
                        objectType = TreeViewObjectTypesView.Group;
                        break;
                    }
                case "CareProvider":
                    {
                        objectType = TreeViewObjectTypesView.CareProvider;
                        break;
                    }
                case "CostCenter":
                    {
                        objectType = TreeViewObjectTypesView.CostCenter;
                        break;
                    }
                case "CostCenterAnnex":
                    {
                        objectType = TreeViewObjectTypesView.CostCenterAnnex;
                        break;
                    }
                case "Organisation":
                    {
                        objectType = TreeViewObjectTypesView.Organisation;
                        break;
                    }
            }
            return objectType;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Method to get the tree node style
        /// </summary>
        /// <param name="treeNode">Current tree node</param>
        /// <param name="fontStyle">Required style</param>
        internal void SetTreeNodeFontStyle(TreeNode treeNode, System.Drawing.FontStyle fontStyle)
        {
            // Builds a new font from the tree's font with the given style. A node with its own
            // NodeFont is treated as a group heading by EnableNewButton and the delete check.
            treeNode.NodeFont = new System.Drawing.Font(treeViewUserMan.Font, fontStyle);
        }


        /// <summary>
        /// Method to validate user's rights
        /// </summary>
        private void ValidateUserRights()
        {
            // A user whose node sits directly under the Users heading and bears their own name
            // keeps the controls as they are, so they can edit their own entry without change
            // rights.
            if (treeViewUserMan.SelectedNode.Parent != null
                && treeViewUserMan.SelectedNode.Parent.Text == SR.UM_User
                && treeViewUserMan.SelectedNode.Text == Security.World.Instance.CurrentUser.Name)
            {
                return;
            }
            // Everyone else gets every control in the panel enabled or disabled by CanChangeData.
            DisableControlsWithUserRight(panelGrp1.Controls, RightsForCurrentUser.CanChangeData);
        }

        /// <summary>
        /// Enable or disable controls with disable tag
        /// </summary>
        /// <param name="col"></param>
        /// <param name="enabled"></param>
        private void DisableControlsWithUserRight(ControlCollection col, bool enabled)
        {
            // Recursion stops at null or empty collections.
            if (col == null || col.Count == 0)
            {
                return;
            }

            foreach (Control ctrl in col)
            {
                // User controls, tab controls and tab pages keep their state and are only walked
                // into, so only the leaf inputs change and a disabled container does not grey out
                // all its children.
                if (!(ctrl is UserControl ||
                    ctrl is UltraTabControlBase ||
                    ctrl is UltraTabPageControl ||
                    ctrl is TabControl ||
                    ctrl is TabPage))
                {
                    ctrl.Enabled = enabled;
                }
                DisableControlsWithUserRight(ctrl.Controls, enabled);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Method to check user's rights at TCP level
        /// </summary>
        /// <param name="e">Event args</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            //Check error if there are any changes left and return if the user cancels the save dialog
            this.SaveConditional(true, e);
            // Continues only when the save prompt was not cancelled and any save went through.
            if (e.Cancel == false)
            {
                string crlf = "\n";
                string strDialogText = string.Empty;
                Dorrezo.Evlerio.Security.SecurityHelper securityHelper = new SecurityHelper(AppRuntime.FeatureProvider.ClientType);
                // Checks the user management settings as a whole. Each conflict text becomes one
                // line of the error message.
                securityHelper.ValidateUMConflicts();
                if (securityHelper.HasUserManagementConflicts)
                {
                    foreach (String strVal in securityHelper.UMConflictsText)
                    {
                        strDialogText += strVal + crlf;
                    }
                    // Leaves New disabled when an unsaved new node is selected at close time.
                    if (treeViewUserMan.SelectedNode != null && treeViewUserMan.SelectedNode.Text == string.Empty)
                        _UIService[NewCommandId].Enabled = false;
                    Client.UI.MessageDialog.ShowError(this, strDialogText);
                    // For application exit, task manager, Windows shutdown and MDI parent closing
                    // the conflicts are shown but the close goes ahead. For any other reason, such
                    // as the user closing the view, the close is cancelled.
                    if (e.CloseReason == CloseReason.ApplicationExitCall
                        || e.CloseReason == CloseReason.TaskManagerClosing
                        || e.CloseReason == CloseReason.WindowsShutDown
                        || e.CloseReason == CloseReason.MdiFormClosing
                        )
                    {

                    }
                    else
                        e.Cancel = true;
                }
            }
            if (e.Cancel == false && UserManagementHelper.IsCurrentUserAdministrator)
            {
                    // For administrators the care provider check decides the outcome: its result
                    // becomes Cancel.
                    e.Cancel = UserConfiguration.Instance.ValidateCareProviderLANRsNoNeeds(true);
            }
            //Clear Tree and content page
            if (e.Cancel == false)
            {
                // Only a close that goes ahead clears the editor and disables the three commands.
                panelGrp1.Controls.Clear();
                _UIService[DiscardCommandId].Enabled = false;
                _UIService[NewCommandId].Enabled = false;
                _UIService[SaveCommandId].Enabled = false;

                //Clear the already used UserManagement pages
                this.ClearIndexPages();
                
                // Gets the cache service registered in the constructor and clears its data if it
                // is there.
                ICacheControlKVBereiche cache = Dorrezo.Common.Services.ServiceManager.GetService<ICacheControlKVBereiche>();
                if (cache != null)
                {
                    cache.RemoveKVBereicheData();
                }

                // Unregistering comes after ClearIndexPages, which still asks the controller for
                // the registered pages.
                UMDialogController.Instance.UnregisterAllUserManagementPages();
            }
        }

        protected override void OnDeactivateView(CancelEventArgs e)
        {
            // The base handling runs first; its Cancel is carried into the selection args below.
            base.OnDeactivateView(e);

            //Check error if there are any changes left and return in case of cancel
            if (UserManagementPagesHasChanged())
            {
                // Runs the same save prompt as a selection change, with the selected node's parent
                // as target. _IsRefreshing or an empty panel skips the prompt, and then the
                // original Cancel value is kept.
                TreeViewCancelEventArgs tvcea =
                    new TreeViewCancelEventArgs(treeViewUserMan.SelectedNode.Parent, e.Cancel, TreeViewAction.ByMouse);
                this.TreeViewUserMan_BeforeSelect(this.treeViewUserMan, tvcea);

                // Unless cancelled, the current node's editor is rebuilt, which also drops an
                // unsaved new node.
                if (!tvcea.Cancel)
                {
                    this.RefreshCurrentSelection();
                }

                // Cancel from the prompt keeps this view active.
                e.Cancel = tvcea.Cancel;
            }
        }

        /// <summary>
        /// Clears the index pages of the already loaded pages.
        /// This is complete necessary because the document has already a cache.
        /// </summary>
        private void ClearIndexPages()
        {
            // Clears the AllPages links of the cached pages for cost centers, annexes, care
            // providers and users, since the same page objects are handed out again next time.
            ViewPageUMBase[] viewPageSet = new ViewPageUMBase[1] { new ViewPageUMBase() };

            foreach (ViewPageUMBase vpu in UMDialogController.Instance.GetAllUserManagementPagesForType(typeof(CostCenterData)))
            {
                vpu.Pages.ClearPages();
            }
            foreach (ViewPageUMBase vpu in UMDialogController.Instance.GetAllUserManagementPagesForType(typeof(CostCenterAnnexData)))
            {
                vpu.Pages.ClearPages();
            }
            foreach (ViewPageUMBase vpu in UMDialogController.Instance.GetAllUserManagementPagesForType(typeof(CareProviderData)))
            {
                vpu.Pages.ClearPages();
            }
            foreach (ViewPageUMBase vpu in UMDialogController.Instance.GetAllUserManagementPagesForType(typeof(UserData)))
            {
                vpu.Pages.ClearPages();
            }
        }
        #endregion

        #region Nested
        /// <summary>
        /// Enumeration of the UserManagement tree element types
        /// </summary>
        public enum TreeViewObjectTypesView
        {
            /// <summary>
            /// The order of the members sets their numeric values.
            /// </summary>
            Organisation,
            User,
            CostCenter,
            CareProvider,
            Group,
            /// <summary>
            /// The Organisation node type is never made by GetTreeViewObjectTypes for a waiting
            /// room; it maps unknown names to Organisation.
            /// </summary>
            WaitingRoom,
            CostCenterAnnex
        }

        /// <summary>
        /// Tag for heading and deactivated group nodes. AfterSelect, EnableNewButton and
        /// UpdateContextMenuDisplayStrings tell headings from data nodes by this type.
        /// </summary>
        internal struct TreeViewObjectTypeContainerView
        {
            public TreeViewObjectTypesView TreeViewObjectType;

            #region Methods

            public TreeViewObjectTypeContainerView(TreeViewObjectTypesView treeViewObjectType)
            {
                TreeViewObjectType = treeViewObjectType;
            }

            #endregion

            #region Overrides

            /// <summary>
            /// Maps each node type to its resource text. CostCenterAnnex has no case and gives an
            /// empty string.
            /// </summary>
            public override string ToString()
            {
                string strOutput = string.Empty;
                switch (TreeViewObjectType)
                {
                    case TreeViewObjectTypesView.Organisation:
                        {
                            strOutput = SR.UM_Organization;
                            break;
                        }
                    case TreeViewObjectTypesView.User:
                        {
                            strOutput = SR.UM_User;
                            break;
                        }
                    case TreeViewObjectTypesView.CostCenter:
                        {
                            strOutput = SR.UM_CostCenter;
                            break;
                        }
                    case TreeViewObjectTypesView.CareProvider:
                        {
                            strOutput = SR.UM_CareProvider;
                            break;
                        }
                    case TreeViewObjectTypesView.Group:
                        {
                            strOutput = SR.UM_Group;
                            break;
                        }
                    case TreeViewObjectTypesView.WaitingRoom:
                        {
                            strOutput = SR.WaitingRoomEditUserManagementPage_WaitingRoom;
                            break;
                        }
                }

                return strOutput;
            }
            #endregion
        }

        /// <summary>
        /// Raised through FireRefreshTreeView after a new organisation is saved and after a group
        /// under a care provider is deleted. In both cases the selection is set again afterwards,
        /// by name or by path.
        /// </summary>
        public delegate void RefreshTreeViewDelegate();
        public event RefreshTreeViewDelegate RefreshTreeView;

        #endregion
    }
}
