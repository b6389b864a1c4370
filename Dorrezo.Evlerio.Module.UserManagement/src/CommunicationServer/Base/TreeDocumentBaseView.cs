/*
 * Hosts a split view with a tree of security objects on the left and an editing area on the right.
 * Selecting a node whose Tag is a TripleOfSBOD builds a tab control of pages for the node's data
 * type and puts it in the right-hand panel; each page's Changed event updates the enabled state of
 * the Save command. Changing the selected node, deactivating the view and closing the view all go
 * through SaveConditional, which can prompt Yes/No/Cancel, applies changed pages through
 * ApplyChanges, and uses Cancel to stop the node change or the close. OnShowUI links the ribbon
 * Save, Cancel and New buttons to application commands handled by SaveButtonClicked,
 * DiscardButtonClicked and TsiAdd_Click. New PXS server nodes go under the root node keyed
 * SR.CSM_PXSServerShort, and New is allowed only while that node has no children. Several methods
 * cast panel children by position, so the layout built in GetUserManagementPagesTabControl is a
 * shared contract.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Module.UserManagement.Controls;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base
{
    #region Public Class TreeDocumentBaseView: Triple Document View
    /// <summary>
    /// Triple Document View
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class TreeDocumentBaseView : SubView
    {
        #region Public Fields

        /// <summary>
        /// Signature of the RefreshTreeView event. FireRefreshTreeView raises it after an
        /// organisation's data is applied, and after a delete under a CareProvider parent, so that
        /// a subscriber can rebuild the tree.
        /// </summary>
        public delegate void RefreshTreeViewDelegate();

        #endregion

        #region Construction and Destruction

        public TreeDocumentBaseView()
        {
            InitializeComponent();

            if ( !DesignMode )
            {
                readOnly = true;
                _TripleOfSBOD = new TripleOfSBOD();
                // A single delegate instance is kept so that the unsubscribe-then-subscribe pair
                // in GetUserManagementPagesTabControl removes the same handler it adds, and a page
                // never gets it twice.
                _OnPxsLsPageChangedEventHandler = new EventHandler( OnPxsLsPagesChanged );

                _TsiDelete.Enabled = false;
                // Both conditions are needed: the helper's administrator check and a current user
                // name equal to the literal "Administrator". The flag is read only in OnShowUI, to
                // disable central print.
                _IsAdmin = UserManagementHelper.IsCurrentUserAdministrator && World.Instance.CurrentUser.Name == "Administrator";

                // Only the Add item stays visible in the context menu.
                // UpdateContextMenuDisplayStrings still sets the text and Enabled state of the
                // hidden items.
                _TsiDelete.Visible = false;
                _TsiReActivate.Visible = false;
                _TsiDeActivate.Visible = false;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Links the ribbon buttons to commands, then points the command handlers at this instance.
        /// It ends by redrawing the selected node, so a node must already be selected when the view
        /// is shown.
        /// </summary>
        protected override void OnShowUI( EventArgs e )
        {
            ( ( UIBase ) _UIService.GetButton( "ribbon.save" ) ).LinkedCommand = _UIService[ "UserManagement.RootData.Save" ];
            ( ( UIBase ) _UIService.GetButton( "ribbon.cancel" ) ).LinkedCommand = AppRuntime.GetApplicationCommand( "UserManagement.RootData.Discard" );
            ( ( UIBase ) _UIService.GetButton( "ribbon.edit.new" ) ).LinkedCommand = AppRuntime.GetApplicationCommand( "UserManagement.RootData.New" );

            if ( _IsAdmin )
            {
                ( ( UIBase ) _UIService.GetButton( "ribbon.print.centralprint" ) ).Enabled = false;
            }

            // The handlers are assigned on every show, not in the constructor, so the shared
            // commands act on the view that was shown.
            AppRuntime.GetApplicationCommand( "UserManagement.RootData.Save" ).CommandHandler = new CommandEventHandler( SaveButtonClicked );
            AppRuntime.GetApplicationCommand( "UserManagement.RootData.Discard" ).CommandHandler = new CommandEventHandler( DiscardButtonClicked );
            AppRuntime.GetApplicationCommand( "UserManagement.RootData.New" ).CommandHandler = new CommandEventHandler( TsiAdd_Click );

            _UIService[ "UserManagement.RootData.Discard" ].Enabled = true;

            RefreshTreeViewCurrentSelection();
        }

        public void InitCommands()
        {
        }

        /// <summary>
        /// The base result is discarded and an empty dictionary is returned, so no handlers are
        /// registered this way; the commands are wired in OnShowUI instead.
        /// </summary>
        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            base.OnRegisterHandlers();
            return new Dictionary<string, Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler>( 1 );
        }

        /// <summary>
        /// Runs on every real selection and on the replay in RefreshCurrentSelection. Page building
        /// is skipped while the tree is disabled, as RemoveSelectedNode disables it. Container
        /// nodes and untagged nodes only clear the panel.
        /// </summary>
        private void TreeViewCSM_AfterSelect( object sender, System.Windows.Forms.TreeViewEventArgs e )
        {
            if ( treeViewCSM.Enabled )
            {
                if ( e.Node.Tag != null )
                {
                    if ( !( e.Node.Tag is TreeViewObjectTypeContainerView ) )
                    {
                        if ( UserManagementHelper.IsCurrentUserAdministrator )
                        {
                            // For administrators the rights pass runs before the new tab control
                            // is attached, so it walks the controls still in the panel from the
                            // previous node.
                            ValidateUserRights();
                        }

                        // Any tag other than a container is cast to TripleOfSBOD, so other tag
                        // types would throw here.
                        Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl = GetUserManagementPagesTabControl( ( TripleOfSBOD ) e.Node.Tag );
                        tabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
                        tabControl.Width = 1;
                        tabControl.Height = 1;
                        tabControl.Parent = panelGrp1;
                        // Dock Fill sizes the control to the panel regardless of the 1x1 size set
                        // above.
                        tabControl.Dock = DockStyle.Fill;

                        if ( !UserManagementHelper.IsCurrentUserAdministrator )
                        {
                            // For other users the pass runs after Parent was set, so the new tab
                            // control is already in panelGrp1.Controls and its fields get enabled
                            // or disabled by CanChangeData.
                            ValidateUserRights();
                        }

                        // Clear also removes the tab control that setting Parent just added,
                        // together with the old page set. Re-adding it leaves it as the only child
                        // at index 0, the position that PxsLsPagesHasChanged, ApplyChanges and
                        // SelectCurrentPage read from.
                        panelGrp1.Controls.Clear();
                        panelGrp1.Controls.Add( tabControl );
                    }
                    else
                    {
                        panelGrp1.Controls.Clear();
                    }
                }
                else
                {
                    panelGrp1.Controls.Clear();
                }
                UpdateContextMenuDisplayStrings();
            }

            // New PXS nodes start with empty text, so this keeps the last named node.
            // RefreshCurrentSelection returns to it after removing an unsaved new node.
            if ( treeViewCSM.SelectedNode != null && treeViewCSM.SelectedNode.Text != string.Empty )
            {
                _LastTreeNode = treeViewCSM.SelectedNode;
            }

            // Runs even while the tree is disabled, so New is re-evaluated after
            // RemoveSelectedNode changes the selection.
            EnableNewButton();

            if ( treeViewCSM.SelectedNode.Tag is TripleOfSBOD )
            {
                // Focus page content, not the tree or tabs
                SelectCurrentPage();
            }
        }

        /// <summary>
        /// WinForms raises this before AfterSelect. It asks to save the outgoing node's pages, and
        /// Cancel keeps that node selected. The guard skips the work when there is no page content,
        /// while the tree is disabled, and during RefreshCurrentSelection.
        /// </summary>
        private void TreeViewCSM_BeforeSelect( object sender, TreeViewCancelEventArgs e )
        {
            TreeNode oldTreeNode = treeViewCSM.SelectedNode;

            // Important protection for refresh process
            if ( treeViewCSM.Enabled && oldTreeNode != null && oldTreeNode.Tag != null && panelGrp1.Controls.Count > 0 && !IsRefreshing )
            {
                CancelEventArgs sampleEvent = new CancelEventArgs();

                // SaveConditional returns false without cancelling when there were no changes or
                // the user answered No. In that case an outgoing node whose SecurityBusinessObject
                // is null is discarded rather than kept.
                if ( !SaveConditional( true, sampleEvent ) && oldTreeNode.Tag is TripleOfSBOD && ( ( TripleOfSBOD ) oldTreeNode.Tag ).SecurityBusinessObject == null && !sampleEvent.Cancel )
                {
                    RemoveSelectedNode();
                }

                e.Cancel = sampleEvent.Cancel;
            }
        }

        private void TreeViewCSM_Enter( object sender, EventArgs e )
        {
            SelectCurrentPage();
        }

        /// <summary>
        /// A right click first selects the node under the cursor, which fires the Before and After
        /// select handlers. The menu appears only if UpdateContextMenuDisplayStrings allows adding.
        /// If BeforeSelect cancels, the strings are computed for the node that stays selected.
        /// </summary>
        private void TreeViewCSM_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            if ( e.Button == System.Windows.Forms.MouseButtons.Right )
            {
                bool validNode = false;

                TreeNode treeNode = treeViewCSM.GetNodeAt( e.X, e.Y );

                if ( treeNode != null )
                {
                    treeViewCSM.SelectedNode = treeNode;
                }

                if ( treeNode != null )
                {
                    validNode = UpdateContextMenuDisplayStrings();
                }

                if ( treeNode != null & validNode )
                {
                    _CtsCSMTree.Show( treeViewCSM, e.Location );
                }
            }
        }

        /// <summary>
        /// Builds the tab control holding all pages for the given tree node object.
        /// </summary>
        /// <param name="tripleOfSBOD"></param>
        /// <returns></returns>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl GetUserManagementPagesTabControl( TripleOfSBOD tripleOfSBOD )
        {
            // Each page goes into its own Panel, which fills an UltraTabPageControl. The shared
            // controls page is added first, so tab page controls start at index 1 of
            // tabControl.Controls, which SelectCurrentPage relies on.
            Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            Panel panelForUserControls = null;
            SaveDiscardControl saveDiscardControl = null;
            // Used when the node carries no data: a single base page.
            ViewPageCSMBase[] pages = new ViewPageCSMBase[] { new ViewPageCSMBase() };

            if ( ( tripleOfSBOD != null ) && ( tripleOfSBOD.SecurityBusinessObjectData != null ) )
            {
                // Pages are chosen by the runtime type of the node's data object.
                pages = CSMDialogController.Instance.GetAllUserManagementPagesForType( tripleOfSBOD.SecurityBusinessObjectData.GetType() );
            }

            ( (System.ComponentModel.ISupportInitialize) ( tabControl ) ).BeginInit();
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            tabControl.Controls.Add( tabSharedPage );
            tabControl.SharedControlsPage = tabSharedPage;

            tabControl.Size = panelGrp1.ClientSize;

            // With several pages, the first page's Pages.AllPages receives the whole array.
            if ( pages.Length > 1 )
                pages[ 0 ].Pages.AllPages = pages;

            for ( int iPage = 0; iPage < pages.Length; iPage++ )
            {
                Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
                tabPageControl.BackColor = panelGrp1.BackColor;
                tabPageControl.Parent = tabControl;

                panelForUserControls = new Panel();
                panelForUserControls.Dock = DockStyle.Fill;
                panelForUserControls.BackColor = panelGrp1.BackColor;
                panelForUserControls.Parent = tabPageControl;
                panelForUserControls.Controls.Add( pages[ iPage ] );
                panelForUserControls.Controls.Add( saveDiscardControl );

                tabPageControl.Controls.Add( panelForUserControls );
                // The page is loaded from the node's triple before it is subscribed to, so changes
                // made during initialisation are not reported through the handler.
                pages[ iPage ].InitializePageInternal( tripleOfSBOD );

                pages[ iPage ].Changed -= _OnPxsLsPageChangedEventHandler;
                // Removing before adding keeps one subscription even if the controller returns a
                // page instance that was subscribed earlier.
                pages[ iPage ].Changed += _OnPxsLsPageChangedEventHandler;

                tabControl.Controls.Add( tabPageControl );

                Infragistics.Win.UltraWinTabControl.UltraTab tab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
                tab1.Text = pages[ iPage ].Description;
                tab1.TabPage = tabPageControl;
                tabControl.Tabs.Add( tab1 );
            }

            ( (System.ComponentModel.ISupportInitialize) ( tabControl ) ).EndInit();

            // Only the first page's state sets Save here. Later edits on any tab reach Save
            // through OnPxsLsPagesChanged.
            AppRuntime.GetApplicationCommand( "UserManagement.RootData.Save" ).Enabled = pages[ 0 ].HasSomeChanges;

            return tabControl;
        }

        /// <summary>
        /// Returns true only when changes were applied without being cancelled. With
        /// showQuestionLannetor false the answer counts as Yes and saving happens directly. Cancel sets
        /// cancelEventArgs.Cancel and keeps Save enabled. No applies nothing and returns false.
        /// </summary>
        private bool SaveConditional( bool showQuestionLannetor, CancelEventArgs cancelEventArgs )
        {
            // Nothing is prompted or applied unless some page has changes and the selected node's
            // tag is a TripleOfSBOD. In every other case the method returns false and leaves
            // Cancel untouched.
            bool changes = false;
            DialogResult dialogresult = DialogResult.Yes;
            bool ischanged = PxsLsPagesHasChanged( );

            if ( ischanged && ( treeViewCSM.SelectedNode != null ) && ( treeViewCSM.SelectedNode.Tag is TripleOfSBOD ) )
            {
                if ( showQuestionLannetor )
                {
                    dialogresult = MessageDialog.YesNoCancel( this,
                        string.Format( SR.UM_SavingChanges, ( ( TripleOfSBOD ) treeViewCSM.SelectedNode.Tag ).SecurityBusinessObjectData.ToString( ) ), MessageBoxDefaultButton.Button1 );
                }

                if ( dialogresult != DialogResult.Cancel )
                {
                    if ( dialogresult == DialogResult.Yes )
                    {
                        ApplyChanges( cancelEventArgs );

                        // Example: a page cancels in ApplyChanges, so changes is false and Save
                        // stays enabled; after a clean apply, changes is true and Save is
                        // disabled.
                        changes = !cancelEventArgs.Cancel;

                        UpdateSaveDiscardControlStatus( !changes );
                    }
                }
                else
                {
                    cancelEventArgs.Cancel = true;
                    changes = false;
                    // ischanged is always true on this path, so Save stays enabled for another
                    // attempt.
                    _UIService[ "UserManagement.RootData.Save" ].Enabled = ischanged;
                }
            }

            // Discard is re-enabled on every path, including when nothing changed.
            _UIService[ "UserManagement.RootData.Discard" ].Enabled = true;

            return changes;
        }

        /// <summary>
        /// Disabling the tree makes the selection change below skip page building in AfterSelect
        /// and the save prompt in BeforeSelect. It moves to the next sibling, then the previous
        /// one, then the first root node. SelectedNode must not be null.
        /// </summary>
        private void RemoveSelectedNode()
        {
            treeViewCSM.Enabled = false;

            TreeNode selectedNode = treeViewCSM.SelectedNode;

            if ( selectedNode.NextNode != null )
            {
                treeViewCSM.SelectedNode = selectedNode.NextNode;
            }
            else if ( selectedNode.PrevNode != null )
            {
                treeViewCSM.SelectedNode = selectedNode.PrevNode;
            }
            else
            {
                treeViewCSM.SelectedNode = treeViewCSM.Nodes[ 0 ];
            }

            selectedNode.Remove( );

            treeViewCSM.Enabled = true;
        }

        /// <summary>
        /// Focus page content
        /// </summary>
        private void SelectCurrentPage()
        {
            // The path used below is tab control, then its Controls[1] (the first tab page, after
            // the shared page), then its Panel, then the page, where a control keyed "txtName" is
            // looked for.
            if ( panelGrp1.Controls.Count == 0 )
            {
                // Ignore if there are no content pages
                return;
            }

            // This will cause the tabControl to get the Focus
            panelGrp1.Controls[ 0 ].Select( );

            // Here try to access the first textbox control
            try
            {
                // If the txtName check throws, the page's second child gets focus. If that throws
                // too, the outer catch tries one level deeper, and failures there are ignored.
                try
                {
                    if ( panelGrp1.Controls[ 0 ].Controls[ 1 ].Controls[ 0 ].Controls.Count > 0 &&
                        panelGrp1.Controls[ 0 ].Controls[ 1 ].Controls[ 0 ].Controls[ 0 ].Controls.Count > 0 &&
                        panelGrp1.Controls[ 0 ].Controls[ 1 ].Controls[ 0 ].Controls[ 0 ].Controls.IndexOfKey( "txtName" ) > -1 )
                    {
                        panelGrp1.Controls[ 0 ].Controls[ 1 ].Controls[ 0 ].Controls[ 0 ].Controls[ "txtName" ].Focus( );
                    }
                }
                catch
                {
                    panelGrp1.Controls[ 0 ].Controls[ 1 ].Controls[ 0 ].Controls[ 0 ].Controls[ 1 ].Focus( );
                }
            }
            catch
            {
                // Fall back to the nested page control
                try
                {
                    panelGrp1.Controls[ 0 ].Controls[ 1 ].Controls[ 0 ].Controls[ 0 ].Controls[ 0 ].Controls[ 1 ].Select( );
                }
                catch { }
            }
        }

        /// <summary>
        /// New needs both the add right and a PXS root node with no children.
        /// </summary>
        private void EnableNewButton()
        {
            _UIService[ "UserManagement.RootData.New" ].Enabled = ( RightsForCurrentUser.CanAddData ) && ( OnlyOnePxsServer( ) );
        }

        /// <summary>
        /// Sets context menu texts and states for the selected node and returns whether adding is
        /// allowed, starting from OnlyOnePxsServer. The case that passes is a PXS server object, a
        /// triple whose parent or object is the PXSServer type, or a PXSServer container. Example:
        /// a PXSServer container while the root has no children returns true; once a server child
        /// exists it returns false. With no tag the menu is disabled and the texts are left alone.
        /// </summary>
        private bool UpdateContextMenuDisplayStrings()
        {
            Object selectedTag = ( treeViewCSM.SelectedNode != null ) ? treeViewCSM.SelectedNode.Tag : null;
            System.String tag = string.Empty;
            bool enableAdd = OnlyOnePxsServer( );
            _CtsCSMTree.Enabled = selectedTag == null ? false : true;

            if ( selectedTag != null )
            {
                _TsiAdd.Enabled = RightsForCurrentUser.CanAddData;
                _TsiDeActivate.Enabled = false;
                _TsiReActivate.Enabled = false;
                _TsiDelete.Enabled = false;

                if ( ( selectedTag is TripleOfSBOD &&
                    ( ( ( TripleOfSBOD ) selectedTag ).SecurityBusinessObject != null && ( ( TripleOfSBOD ) selectedTag ).SecurityBusinessObject is PxsServerInfo || ( ( TripleOfSBOD ) selectedTag ).ParentSecurityBusinessObject is TreeViewObjectTypesView && ( TreeViewObjectTypesView ) ( ( TripleOfSBOD ) selectedTag ).ParentSecurityBusinessObject == TreeViewObjectTypesView.PXSServer ) )
                    || ( selectedTag is TreeViewObjectTypeContainerView && ( ( TreeViewObjectTypeContainerView ) selectedTag ).TreeViewObjectType == TreeViewObjectTypesView.PXSServer ) || ( selectedTag is TripleOfSBOD && ( ( TripleOfSBOD ) selectedTag ).SecurityBusinessObject is TreeViewObjectTypesView && ( TreeViewObjectTypesView ) ( ( TripleOfSBOD ) selectedTag ).SecurityBusinessObject == TreeViewObjectTypesView.PXSServer ) )
                {
                    tag = SR.CSM_PXSServer;
                    if ( selectedTag is TripleOfSBOD && ( ( TripleOfSBOD ) selectedTag ).SecurityBusinessObject == null )
                    {
                        // A triple with no business object is a placeholder, so Add is refused
                        // even though the text names PXS.
                        enableAdd = false;
                    }
                }
                else
                {
                    enableAdd = false;
                }

                // For nodes that do not pass, tag stays empty and the items show only the verbs.
                _TsiAdd.Text = string.Format( "{0} {1}", SR.UM_New, tag );
                _TsiDelete.Text = string.Format( "{0} {1}", tag, SR.UM_Delete );
                _TsiDeActivate.Text = string.Format( "{0} {1}", tag, SR.UM_Deactivate );
                _TsiReActivate.Text = string.Format( "{0} {1}", tag, SR.UM_Reactivate );
            }

            return enableAdd;
        }

        /// <summary>
        /// Re-scans every tab rather than trusting the sender, so Save reflects a change on any
        /// page.
        /// </summary>
        private void OnPxsLsPagesChanged( object sender, EventArgs e )
        {
            bool changed = PxsLsPagesHasChanged( );
            UpdateSaveDiscardControlStatus( changed );
        }

        #endregion
        
        #region RefreshCurrentSelection

        /// <summary>
        /// Rebuilds the pages for the current node by replaying the select handlers. _IsRefreshing
        /// makes BeforeSelect skip its prompt. Exceptions are only traced. The return inside try
        /// still resets the flag, and it skips the redraw below, which needs a selected node.
        /// </summary>
        public void RefreshCurrentSelection()
        {
            try
            {
                _IsRefreshing = true;

                if ( treeViewCSM.SelectedNode == null )
                {
                    return;
                }
                else if ( treeViewCSM.SelectedNode.Text == string.Empty && _LastTreeNode != null )
                {
                    // A node with empty text is an unsaved new node; it is dropped and the last
                    // named node is selected again.
                    RemoveSelectedNode();
                    treeViewCSM.SelectedNode = _LastTreeNode;
                }

                TreeViewCSM_BeforeSelect( this,
                    new TreeViewCancelEventArgs( treeViewCSM.SelectedNode, false, TreeViewAction.ByMouse ) );

                TreeViewCSM_AfterSelect( this,
                    new System.Windows.Forms.TreeViewEventArgs( treeViewCSM.SelectedNode, TreeViewAction.ByMouse ) );
            }
            catch ( Exception ex )
            {
                Trace.WriteLine( ex.Message );
            }
            finally
            {
                _IsRefreshing = false;
            }

            RefreshTreeViewCurrentSelection();
        }

        protected void RefreshTreeViewCurrentSelection()
        {
            // Setting Text to its own value and calling Refresh redraws the selected node.
            treeViewCSM.SelectedNode.Text = treeViewCSM.SelectedNode.Text;
            treeViewCSM.Refresh();
        }

        #endregion
        
        #region Pages Read/Write Changes Status and Value
        
        /// <summary>
        /// Reports true as soon as one tab's page has HasSomeChanges, and the loop stops there. An
        /// empty panel gives false. It assumes index 0 of the panel holds the tab control and each
        /// tab page holds a Panel wrapping the page.
        /// </summary>
        private bool PxsLsPagesHasChanged()
        {
            bool changed = false;

            if ( panelGrp1.Controls.Count > 0 )
            {
                Infragistics.Win.UltraWinTabControl.UltraTabControl ultraControl = ( Infragistics.Win.UltraWinTabControl.UltraTabControl ) panelGrp1.Controls[ 0 ];

                for ( int i = 0; !changed && i < ultraControl.Tabs.Count; i++ )
                {
                    Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraPage = ultraControl.Tabs[ i ].TabPage;
                    if ( ultraPage.Controls.Count > 0 && ultraPage.Controls[ 0 ].Controls.Count > 0 )
                    {
                        changed = changed || ( ViewPageCSMBase ) ( ( Panel ) ultraPage.Controls[ 0 ] ).Controls[ 0 ] != null &&
                            ( ( ViewPageCSMBase ) ( ( Panel ) ultraPage.Controls[ 0 ] ).Controls[ 0 ] ).HasSomeChanges;
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Sets Save to HasChanged once for each tab that holds content, always to the same value.
        /// With no panel content or only empty tabs, Save is left as it was.
        /// </summary>
        private void UpdateSaveDiscardControlStatus( bool HasChanged )
        {
            if ( panelGrp1.Controls.Count > 0 )
            {
                Infragistics.Win.UltraWinTabControl.UltraTabControl ultraControl = ( Infragistics.Win.UltraWinTabControl.UltraTabControl ) panelGrp1.Controls[ 0 ];

                for ( int i = 0; i < ultraControl.Tabs.Count; i++ )
                {
                    Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraPage = ultraControl.Tabs[ i ].TabPage;
                    if ( ultraPage.Controls.Count > 0 && ultraPage.Controls[ 0 ].Controls.Count > 0 )
                    {
                        AppRuntime.GetApplicationCommand( "UserManagement.RootData.Save" ).Enabled = HasChanged;
                    }
                }
            }
        }
        #endregion
        
        #region Middle-Save, Discard, Delete and Add Support

        /// <summary>
        /// Applies without a prompt. Unless a page cancelled, it sorts the tree, selects the same
        /// node object again, rebuilds the pages and re-evaluates New. This also runs when there
        /// was nothing to save.
        /// </summary>
        private void SaveButtonClicked( Object sender, CommandEventArgs e )
        {
            CancelEventArgs cancelEventArgs = new CancelEventArgs();
            SaveConditional( false, cancelEventArgs );

            if ( !cancelEventArgs.Cancel )
            {
                TreeNode currentSelectedNode = treeViewCSM.SelectedNode;
                treeViewCSM.Sort();
                treeViewCSM.SelectedNode = currentSelectedNode;

                RefreshCurrentSelection();
                _UIService[ "UserManagement.RootData.New" ].Enabled = OnlyOnePxsServer();
            }
        }

        /// <summary>
        /// Discard works by closing the layout manager's active child window; it does not revert
        /// the pages itself.
        /// </summary>
        private void DiscardButtonClicked( Object sender, EventArgs e )
        {
            try
            {
                AppRuntime.LayoutManager.ActiveChildWindow.Close();
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies tabs in order and stops at the first page that cancels. Example: with three tabs
        /// where the second cancels, the first is applied and the node renamed, the third is never
        /// visited, and e.Cancel becomes true. Pages that are disabled or unchanged are set to
        /// Enabled instead of applied.
        /// </summary>
        private void ApplyChanges( CancelEventArgs e )
        {
            bool conflicts = false;
            TreeNode sampleNode = null;

            if ( panelGrp1.Controls.Count > 0 && treeViewCSM.SelectedNode != null && treeViewCSM.SelectedNode.Tag != null )
            {
                Infragistics.Win.UltraWinTabControl.UltraTabControl ultraControl = ( Infragistics.Win.UltraWinTabControl.UltraTabControl ) panelGrp1.Controls[0];

                for ( int i = 0; !conflicts && i < ultraControl.Tabs.Count; i++ )
                {
                    Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraPage = ultraControl.Tabs[ i ].TabPage;
                    ViewPageCSMBase viewPage = ( ViewPageCSMBase ) ( ( Panel ) ultraPage.Controls[ 0 ] ).Controls[ 0 ];
                    CancelEventArgs cancelEventArgs = new CancelEventArgs();

                    if ( viewPage.Enabled && viewPage.HasSomeChanges )
                    {
                        viewPage.ApplyChangesInternal( cancelEventArgs );

                        if ( !cancelEventArgs.Cancel )
                        {
                            // This is where a new node with empty text gets its display name from
                            // the tag. After that, RefreshCurrentSelection no longer removes it as
                            // unsaved.
                            treeViewCSM.SelectedNode.Text = treeViewCSM.SelectedNode.Tag.ToString();
                            treeViewCSM.Refresh();
                            sampleNode = treeViewCSM.SelectedNode;
                        }
                        conflicts = cancelEventArgs.Cancel;
                    }
                    else
                    {
                        viewPage.Enabled = true;
                    }
                }
                
                // Saving organisation data raises RefreshTreeView, which may rebuild the nodes.
                // The saved node is then found again by its text among the first root node's
                // children.
                if ( sampleNode != null && sampleNode.Tag.GetType() == typeof( TripleOfSBOD ) && ( ( TripleOfSBOD ) sampleNode.Tag ).SecurityBusinessObjectData.GetType() == typeof( OrganisationData ) )
                {
                    FireRefreshTreeView();
                    FindOrganisation( sampleNode, treeViewCSM.Nodes[ 0 ].Nodes );
                }
            }

            e.Cancel = conflicts;
        }

        /// <summary>
        /// Raises the event only if it has subscribers.
        /// </summary>
        private void FireRefreshTreeView()
        {
            if ( RefreshTreeView != null )
            {
                RefreshTreeView.Invoke( );
            }
        }
        
        /// <summary>
        /// The dialog asks only when showQuestionDialog is true; otherwise the answer counts as
        /// Yes. The selected tag must be a TripleOfSBOD. When a server deletion throws, the error
        /// is shown and the node is kept. RefreshCurrentSelection runs even when the answer is No.
        /// </summary>
        private void DeleteSelected( bool showQuestionDialog )
        {
            DialogResult dialogResult = DialogResult.Yes;
            if ( showQuestionDialog )
            {
                dialogResult = MessageDialog.YesNo( this, String.Format( SR.GUI_Message_DeleteEntry, treeViewCSM.SelectedNode.Text ), MessageBoxDefaultButton.Button1 );
            }

            if ( dialogResult == DialogResult.Yes )
            {
                TripleOfSBOD tripleOfSecurityBusinessObject = ( TripleOfSBOD ) treeViewCSM.SelectedNode.Tag;
                Object securityBusinessObject = tripleOfSecurityBusinessObject.SecurityBusinessObject;
                Object parentSecurityBusinessObject = tripleOfSecurityBusinessObject.ParentSecurityBusinessObject;

                if ( securityBusinessObject is PxsServerInfo )
                {
                    try
                    {
                        MessageDialog.ShowError( "Hier Lösch-Methode einbauen!" );
                        PxsConfiguration.DeleteServer( ((PxsServerInfo)tripleOfSecurityBusinessObject.SecurityBusinessObject).Guid );
                    }
                    catch ( Exception ex )
                    {
                        MessageDialog.ShowError( ex.Message );
                        return;
                    }
                }

                RemoveSelectedNode();

                if ( parentSecurityBusinessObject is CareProvider )
                {
                    // The full path of the node that RemoveSelectedNode selected is recorded
                    // before the refresh, so that node can be found again after the tree may have
                    // been rebuilt.
                    string FullPath = treeViewCSM.SelectedNode.FullPath;
                    FireRefreshTreeView();
                    SelectTreeNodeByFullPath( FullPath );
                }
            }
            RefreshCurrentSelection();
        }

        /// <summary>
        /// Searches one level only and selects the first node whose text matches. With no match the
        /// selection stays as it is.
        /// </summary>
        private void FindOrganisation( TreeNode findNode, TreeNodeCollection nodes )
        {
            foreach ( TreeNode node in nodes )
            {
                if ( node.Text == findNode.Text )
                {
                    treeViewCSM.SelectedNode = node;
                    return;
                }
            }
        }

        private void SelectTreeNodeByFullPath( String FullPath )
        {
            TreeNode foundNode = LocateNodeByFullPath( FullPath, treeViewCSM.Nodes );
            if ( foundNode != null )
            {
                treeViewCSM.SelectedNode = foundNode;
            }
        }

        /// <summary>
        /// Splits on the backslash, the TreeView default separator. Example: "A\B\C" matches A at
        /// this level; if A has children, the search recurses into them with "B\C". It returns a
        /// node when its path ends or it has no children, and null when nothing at a level matches.
        /// </summary>
        private TreeNode LocateNodeByFullPath( String FullPath, TreeNodeCollection TreeCol )
        {
            TreeNode temptreenode = null;
            String[] PathList = FullPath.Split( '\\' );

            for ( int i = 0; i < TreeCol.Count; i++ )
            {
                if ( TreeCol[ i ].Text == PathList[ 0 ] )
                {
                    if ( TreeCol[ i ].Nodes.Count == 0 || PathList.Length == 1 )
                    {
                        return TreeCol[ i ];
                    }
                    else
                    {
                        temptreenode = LocateNodeByFullPath( FullPath.Remove( 0, PathList[ 0 ].Length + 1 ), TreeCol[ i ].Nodes );
                    }
                }
            }

            return temptreenode;
        }

        /// <summary>
        /// Walks up the tree to the node holding the parent object.
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="startObject"></param>
        private TreeNode GetParentObjectNode( TreeNode treeNode, Object startObject )
        {
            // Climbs while the node holds data of the same type as startObject, or is a container.
            // Otherwise it returns the first tagged node, except when startObject is a triple
            // holding an Organisation, where the result is null.
            if ( treeNode.Tag != null && treeNode.Tag is TripleOfSBOD && startObject is TripleOfSBOD &&
                ( ( TripleOfSBOD ) treeNode.Tag ).SecurityBusinessObjectData.GetType() == ( ( TripleOfSBOD ) startObject ).SecurityBusinessObjectData.GetType() ||
                treeNode.Tag is TreeViewObjectTypeContainerView )
            {
                return GetParentObjectNode( treeNode.Parent, startObject );
            }
            else if ( treeNode.Tag != null && ( !( startObject is TripleOfSBOD ) ||
                !( ( ( TripleOfSBOD ) startObject ).SecurityBusinessObject is Organisation ) ) )
            {
                return treeNode;
            }
            else
                return null;
        }
        #endregion
        
        #region Inner TreeView Support

        private void TsiDelete_Click( object sender, EventArgs e )
        {
            DeleteSelected( true );
        }

        /// <summary>
        /// A container node gives its own object type; any other node's type is derived from its
        /// business object. Both paths add at the root, then turn New off and focus the new node's
        /// page.
        /// </summary>
        private void TsiAdd_Click( object sender, System.EventArgs e )
        {
            if ( !( treeViewCSM.SelectedNode.Tag is TreeViewObjectTypeContainerView ) )
            {
                Add( GetTreeViewObjectTypes( ( ( TripleOfSBOD ) treeViewCSM.SelectedNode.Tag ).SecurityBusinessObject ), false );
            }
            else
            {
                Add( ( ( TreeViewObjectTypeContainerView ) treeViewCSM.SelectedNode.Tag ).TreeViewObjectType, false );
            }
            _UIService[ "UserManagement.RootData.New" ].Enabled = false;
            SelectCurrentPage();
        }

        /// <summary>
        /// Passes null sender and args, which TsiAdd_Click does not read.
        /// </summary>
        protected void AddNewTreeSubItem()
        {
            TsiAdd_Click( null, null );
            _UIService[ "UserManagement.RootData.New" ].Enabled = false;
        }

        /// <summary>
        /// The root is looked up by its Name key SR.CSM_PXSServerShort, and its Tag is replaced on
        /// every call. The replacement holds a new PxsServerInfo only when this view's Tag is a
        /// TreeViewObjectTypesView. All shown callers pass isSubItem false, so currentNode is
        /// always that root. Only PXSServer produces a node; Organisation adds nothing.
        /// </summary>
        private void Add( TreeViewObjectTypesView objectType, bool isSubItem )
        {
            TreeNode currentNode = null;
            Object currentObject = null;
            TreeNode newNode = null;
            TreeNode newParentNode = null;
            Object rootBusinessObject = null;
            TreeNode treeNodeSampleNode = treeViewCSM.Nodes[ SR.CSM_PXSServerShort ];
            
            if ( this.Tag is TreeViewObjectTypesView )
            {
                rootBusinessObject = new PxsServerInfo();
            }
            treeNodeSampleNode.Tag = new TripleOfSBOD( 
                TreeViewObjectTypesView.PXSServer, rootBusinessObject );

            if ( !isSubItem )
            {
                // We decided to create new objects always on root
                currentNode = treeNodeSampleNode;
            }
            else
            {
                currentNode = treeViewCSM.SelectedNode;
            }

            currentObject = ( currentNode != null ) ? ( ( TripleOfSBOD ) currentNode.Tag ).SecurityBusinessObject : null;

            // NOTE: The current selected node will become the parent of the new
            // node and we always have to get the right page by node's tag!!!
            if ( objectType == TreeViewObjectTypesView.PXSServer )
            {
                // Make tree structure
                newParentNode = treeViewCSM.Nodes[ SR.CSM_PXSServerShort ];
                PxsServerInfo newPxsHere = new PxsServerInfo();
                newPxsHere.Name = string.Empty;
                // The empty text marks the node as unsaved for RefreshCurrentSelection and
                // _LastTreeNode until ApplyChanges names it.
                newNode = new TreeNode( newPxsHere.Name );
                newNode.Tag = new TripleOfSBOD( currentObject, null, newPxsHere );
            }

            if ( newNode != null && newParentNode != null )
            {
                newParentNode.Nodes.Add( newNode );
                // Selecting the new node fires BeforeSelect first, so pending changes on the
                // previous node are offered for saving, and then AfterSelect builds pages for the
                // empty PxsServerInfo.
                treeViewCSM.SelectedNode = newNode;
            }
        }

        /// <summary>
        /// Enum values are matched by their names, other objects by their runtime type name.
        /// Example: a PxsServerInfo gives "PxsServerInfo" and maps to PXSServer, and
        /// TreeViewObjectTypesView.Organisation maps to Organisation. Unknown names keep the
        /// PXSServer default. Renaming an enum member or a class changes which case matches.
        /// </summary>
        private TreeViewObjectTypesView GetTreeViewObjectTypes( Object securityBusinessObject )
        {
            string Tag;
            TreeViewObjectTypesView value = TreeViewObjectTypesView.PXSServer; // default value

            Type type = securityBusinessObject.GetType();

            if ( securityBusinessObject is TreeViewObjectTypesView )
            {
                Tag = securityBusinessObject.ToString();
            }
            else
            {
                Tag = type.Name;
            }

            switch (Tag)
            {
                case "PXSServer":
                    value = TreeViewObjectTypesView.PXSServer;
                    break;
                case "PxsServerInfo":
                    value = TreeViewObjectTypesView.PXSServer;
                    break;
                case "Organisation":
                    value = TreeViewObjectTypesView.Organisation;
                    break;
                default:
                    break;
            }

            return value;
        }

        #endregion
        
        #region System Support

        /// <summary>
        /// Builds a new Font from the tree's font with the given style, so that one node can show
        /// the style.
        /// </summary>
        internal void SetTreeNodeFontStyle( TreeNode treeNode, FontStyle fontStyle )
        {
            treeNode.NodeFont = new Font( treeViewCSM.Font, fontStyle );
        }

        #endregion

        #region User Access-Rights

        /// <summary>
        /// Here we validate user rights for the logged on user.
        /// </summary>
        private void ValidateUserRights()
        {
            // A user's own node under the SR.UM_User parent is left untouched. Every other node's
            // fields are set to CanChangeData, which can enable them as well as disable them.
            // SelectedNode must not be null.
            if ( !( treeViewCSM.SelectedNode.Parent != null && treeViewCSM.SelectedNode.Parent.Text == SR.UM_User && treeViewCSM.SelectedNode.Text == World.Instance.CurrentUser.Name ) )
            {
                DisableControlsWithUserRight( panelGrp1.Controls, RightsForCurrentUser.CanChangeData );
            }
        }

        /// <summary>
        /// Check all controls in collection for their enabled status. 
        /// Note the recursion at the end.
        /// </summary>
        /// <param name="col">Controls collection</param>
        /// <param name="enabled">True if enabled, False if disabled</param>
        private void DisableControlsWithUserRight( System.Windows.Forms.Control.ControlCollection col, bool enabled )
        {
            if ( col == null || col.Count == 0 )
            {
                return;
            }

            foreach ( System.Windows.Forms.Control ctrl in col )
            {
                // User controls, tab controls and tab pages keep their state. Because a disabled
                // WinForms container disables its children, this keeps tabs switchable while the
                // fields follow the right.
                if ( !( ctrl is System.Windows.Forms.UserControl ) && !( ctrl is Infragistics.Win.UltraWinTabControl.UltraTabControlBase ) && !( ctrl is Infragistics.Win.UltraWinTabControl.UltraTabPageControl ) && !( ctrl is System.Windows.Forms.TabControl ) && !( ctrl is System.Windows.Forms.TabPage) )
                {
                    ctrl.Enabled = enabled;
                }

                // The recursion also enters the skipped containers, so the fields nested inside
                // pages are reached.
                DisableControlsWithUserRight( ctrl.Controls, enabled );
            }
        }

        #endregion

        #region ViewClose

        /// <summary>
        /// A Cancel answer in SaveConditional stops the close. Afterwards, user management
        /// conflicts are joined with "\n", shown, and block the close. On application exit, task
        /// manager close, system shutdown or MDI parent close they are neither shown nor blocking.
        /// Once closing goes ahead, the panel is cleared, the three commands are disabled and the
        /// pages are unregistered.
        /// </summary>
        protected override void OnClosing( FormClosingEventArgs e )
        {
            const string carriageReturn = "\n";

            SaveConditional( true, e );

            if ( !e.Cancel )
            {
                string conflictsText = string.Empty;

                SecurityHelper securityHelper = new SecurityHelper( AppRuntime.FeatureProvider.ClientType );
                securityHelper.ValidateUMConflicts();

                if ( securityHelper.HasUserManagementConflicts )
                {
                    foreach ( string s in securityHelper.UMConflictsText )
                    {
                        conflictsText = conflictsText + s + carriageReturn;
                    }
                    if ( e.CloseReason != CloseReason.ApplicationExitCall &&
                        e.CloseReason != CloseReason.TaskManagerClosing &&
                        e.CloseReason != CloseReason.WindowsShutDown &&
                        e.CloseReason != CloseReason.MdiFormClosing )
                    {
                        MessageDialog.ShowError( this, conflictsText );
                        e.Cancel = true;
                    }
                }
            }

            if ( !e.Cancel )
            {
                panelGrp1.Controls.Clear();
                _UIService[ "UserManagement.RootData.Discard" ].Enabled = false;
                _UIService[ "UserManagement.RootData.New" ].Enabled = false;
                _UIService[ "UserManagement.RootData.Save" ].Enabled = false;
                CSMDialogController.Instance.UnregisterAllUserManagementPages();
            }
        }

        /// <summary>
        /// With pending changes, it runs the BeforeSelect prompt for the selected node; the parent
        /// passed as the target is not read there. Cancel blocks deactivation, otherwise the pages
        /// are rebuilt. If BeforeSelect's guard skips, cancelArgs keeps the e.Cancel value left by
        /// the base call.
        /// </summary>
        protected override void OnDeactivateView( CancelEventArgs e )
        {
            base.OnDeactivateView( e );

            if ( PxsLsPagesHasChanged( ) )
            {
                System.Windows.Forms.TreeViewCancelEventArgs cancelArgs = new TreeViewCancelEventArgs( treeViewCSM.SelectedNode.Parent, e.Cancel, TreeViewAction.ByMouse );
                TreeViewCSM_BeforeSelect( this.treeViewCSM, cancelArgs );

                if ( !cancelArgs.Cancel )
                {
                    RefreshCurrentSelection();
                }

                e.Cancel = cancelArgs.Cancel;
             }
        }
        #endregion
        
        #region User Validation
        /// <summary>
        /// True only while the root node has no children, which limits the tree to one PXS server.
        /// A missing root node makes the lookup return null and throws.
        /// </summary>
        protected bool OnlyOnePxsServer()
        {
            return ( treeViewCSM.Nodes[ SR.CSM_PXSServerShort ].Nodes.Count == 0 );
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// True only inside RefreshCurrentSelection, while the select handlers are replayed.
        /// </summary>
        public bool IsRefreshing
        {
            get { return _IsRefreshing; }
        }

        #endregion

        #region Private Fields

        #region Private ContextMenu Display Fields

        /// <summary>
        /// Tag of grouping nodes. AfterSelect clears the panel for it, and TsiAdd_Click uses its
        /// type for Add. ToString gives the PXS display name for PXSServer and an empty string for
        /// any other type.
        /// </summary>
        internal struct TreeViewObjectTypeContainerView
        {
            public TreeViewObjectTypesView TreeViewObjectType;

            public TreeViewObjectTypeContainerView( TreeViewObjectTypesView treeViewObjectType )
            {
                this.TreeViewObjectType = treeViewObjectType;
            }

            public override string ToString()
            {
                string s = string.Empty;
                switch ( this.TreeViewObjectType )
                {
                    case TreeViewObjectTypesView.PXSServer:
                        s = SR.CSM_PXSServer;
                        break;
                    default:
                        break;
                }
                return s;
            }
        }

        /// <summary>
        /// GetTreeViewObjectTypes matches these member names as strings.
        /// </summary>
        public enum TreeViewObjectTypesView
        {
            PXSServer = 0x1,
            Organisation = 0x2
        }
        #endregion Private ContextMenu Display Fields

        #region Private ContextMenu Display Fields for licence

        private bool _IsAdmin;

        #endregion Private ContextMenu Display Fields for licence

        #region UI

        /// <summary>
        /// panelGrp1 holds either nothing or exactly one tab control, at index 0.
        /// </summary>
        protected System.Windows.Forms.TreeView treeViewCSM;
        protected System.Windows.Forms.Panel panelGrp1;
        private System.Windows.Forms.SplitContainer _SplitContainer;

        #region Context Menu

        private System.ComponentModel.IContainer _Components;

        private System.Windows.Forms.ContextMenuStrip _CtsCSMTree;

        private System.Windows.Forms.ToolStripMenuItem _TsiAdd;
        private System.Windows.Forms.ToolStripMenuItem _TsiDelete;
        private System.Windows.Forms.ToolStripMenuItem _TsiReActivate;
        private System.Windows.Forms.ToolStripMenuItem _TsiDeActivate;

        #endregion Context Menu

        #endregion UI

        #region System Support

        protected bool readOnly;
        #endregion System Support

        #region Wrapper Struct for TreeViewNode Tags
        private TripleOfSBOD _TripleOfSBOD;
        #endregion Wrapper Struct for TreeViewNode Tags
        /// <summary>
        /// Last selected node with non-empty text, used to go back after an unsaved new node is
        /// removed.
        /// </summary>
        private TreeNode _LastTreeNode;
        private EventHandler _OnPxsLsPageChangedEventHandler;
        /// <summary>
        /// Read by BeforeSelect through IsRefreshing, and reset in a finally block.
        /// </summary>
        private bool _IsRefreshing = false;
        #endregion Private Fields

        /// <summary>
        /// Resolved in the field initializer, before the constructor body runs, so the service must
        /// be registered before this view is created.
        /// </summary>
        IUIService _UIService = ServiceManager.GetService<IUIService>();

        #region RefreshEvent
        public event RefreshTreeViewDelegate RefreshTreeView;
        #endregion RefreshEvent

        #region Inner TreeView
        /// <summary>
        /// The four tree events wired here are the entry points for selection, the context menu and
        /// focus. panelGrp1 is not docked and keeps its fixed size. The context menu is created
        /// inside _Components, so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            _Components = new System.ComponentModel.Container();
            _SplitContainer = new System.Windows.Forms.SplitContainer();
            treeViewCSM = new System.Windows.Forms.TreeView();
            panelGrp1 = new System.Windows.Forms.Panel();
            _TsiDelete = new System.Windows.Forms.ToolStripMenuItem();
            _TsiAdd = new System.Windows.Forms.ToolStripMenuItem();
            _CtsCSMTree = new System.Windows.Forms.ContextMenuStrip(_Components);
            _TsiReActivate = new System.Windows.Forms.ToolStripMenuItem();
            _TsiDeActivate = new System.Windows.Forms.ToolStripMenuItem();
            _SplitContainer.Panel1.SuspendLayout();
            _SplitContainer.Panel2.SuspendLayout();
            _SplitContainer.SuspendLayout();
            _CtsCSMTree.SuspendLayout();
            SuspendLayout();
            // 
            // _SplitContainer
            // 
            _SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            _SplitContainer.Location = new System.Drawing.Point(0, 0);
            _SplitContainer.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            _SplitContainer.Panel1.Controls.Add(treeViewCSM);
            // 
            // splitContainer1.Panel2
            // 
            _SplitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(232, 246, 251);
            _SplitContainer.Panel2.Controls.Add(panelGrp1);
            _SplitContainer.Size = new System.Drawing.Size(684, 781);
            _SplitContainer.SplitterDistance = 167;
            _SplitContainer.TabIndex = 0;
            // 
            // treeViewCSM
            // 
            treeViewCSM.BackColor = System.Drawing.Color.FromArgb(232, 246, 251);
            treeViewCSM.Dock = System.Windows.Forms.DockStyle.Fill;
            treeViewCSM.HideSelection = false;
            treeViewCSM.Location = new System.Drawing.Point(0, 0);
            treeViewCSM.Name = "treeViewCSM";
            treeViewCSM.Size = new System.Drawing.Size(167, 781);
            treeViewCSM.TabIndex = 0;
            treeViewCSM.Enter += new System.EventHandler(this.TreeViewCSM_Enter);
            treeViewCSM.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewCSM_AfterSelect);
            treeViewCSM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeViewCSM_MouseUp);
            treeViewCSM.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeViewCSM_BeforeSelect);
            // 
            // panelGrp1
            // 
            panelGrp1.Location = new System.Drawing.Point(0, 0);
            panelGrp1.Name = "panelGrp1";
            panelGrp1.Size = new System.Drawing.Size(513, 781);
            panelGrp1.TabIndex = 0;
            // 
            // _TsiDelete
            // 
            _TsiDelete.Name = "tsiDelete";
            _TsiDelete.Size = new System.Drawing.Size(152, 22);
            _TsiDelete.Click += new System.EventHandler(this.TsiDelete_Click);
            // 
            // _TsiAdd
            // 
            _TsiAdd.Name = "tsiAdd";
            _TsiAdd.Size = new System.Drawing.Size(152, 22);
            _TsiAdd.Click += new System.EventHandler(this.TsiAdd_Click);
            // 
            // _CtsCSMTree
            // 
            _CtsCSMTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
					_TsiAdd,
					_TsiDelete,
					_TsiReActivate,
					_TsiDeActivate});
            _CtsCSMTree.Name = "ctsUserManama";
            _CtsCSMTree.Size = new System.Drawing.Size(153, 114);
            // 
            // _TsiReActivate
            // 
            _TsiReActivate.Name = "tsiReActivate";
            _TsiReActivate.Size = new System.Drawing.Size(152, 22);
            // 
            // _TsiDeActivate
            // 
            _TsiDeActivate.Name = "tsiDeActivate";
            _TsiDeActivate.Size = new System.Drawing.Size(152, 22);
            // 
            // TreeDocumentBaseView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_SplitContainer);
            Name = "TreeDocumentBaseView";
            Size = new System.Drawing.Size(684, 781);
            _SplitContainer.Panel1.ResumeLayout(false);
            _SplitContainer.Panel2.ResumeLayout(false);
            _SplitContainer.ResumeLayout(false);
            _CtsCSMTree.ResumeLayout(false);
            ResumeLayout(false);

        }

        /// <summary>
        /// Overloaded Dispose to get rid of resources we no longer need.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the container that owns the context menu; the base call handles the child
            // controls.
            if ( disposing )
            {
                if ( _Components != null )
                    _Components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion Inner TreeView
    }
    #endregion Public Class TreeDocumentBaseView: Triple Document View
}
