/*
 * Shows a tree of predefined patient searches and keeps the selected node and a shared
 * PatientSearch object in step in both directions. BuildUltraTree fills the tree from the assigned
 * waiting rooms and license checks, keying each node by its Name so that RefreshControl can find
 * and select the node for the search's current mode. When the user selects a node, the AfterSelect
 * handler writes the matching mode and filter group ID back into the search and raises
 * TreeNodeSelected. Nodes painted in the disabled color cannot be selected, because BeforeSelect
 * cancels them. Callers assign WaitingRooms and Search before ShowUI, and call DisposeAll to drop
 * the search and the cost center subscription.
 */
namespace Dorrezo.Evlerio.Module.Patient
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using static Dorrezo.Evlerio.Client.AppRuntime;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
    using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Common;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;

    /// <summary>
    /// Kept out of the designer toolbox; the control only works once a caller has supplied Search
    /// and WaitingRooms.
    /// </summary>
    [ToolboxItem(false)]
    public class CommonSearchControl : UserControl
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CommonSearchControl()
        {
            InitializeComponent();
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            // DisposeAll removes this same handler; that matters because the service's event keeps
            // a reference to this control for as long as the handler stays attached.
            umService.CostCenterSelectionChanged += new EventHandler(this.UmService_CostCenterSelectionChanged);
        }

        #endregion

        #region Delegates

        /// <summary>
        /// Sets whether the patients were modified
        /// </summary>
        internal static bool PatientsModified
        {
            // Static, so one flag is shared by every instance; RefreshSearchView clears it again.
            set { _PatientsModified = value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the selected waiting room
        /// </summary>
        internal Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom SelectedWaitingRoom
        {
            // Also written by the AfterSelect handler whenever a waiting room node is selected,
            // the all-rooms node included.
            get { return _SelectedWaitingRoom; }
            set { _SelectedWaitingRoom = value; }
        }


        /// <summary>
        /// Sets the waiting rooms
        /// </summary>
        internal Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] WaitingRooms
        {
            // Only BuildUltraTree reads this; while it stays null the tree is not built at all, so
            // assign it before ShowUI.
            set { _WaitingRooms = value; }
        }

        /// <summary>
        /// Gets and sets Patient Search Object
        /// </summary>
        internal Dorrezo.Evlerio.Module.Patient.PatientManagement.Library.PatientSearch Search
        {
            get
            {
                // RefreshControl and the AfterSelect handler both dereference this object, so it
                // must be set before the tree is shown or clicked.
                return _Search;
            }
            set
            {
                _Search = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// updates the user interface either with new information, or normal refresh
        /// </summary>
        internal void ShowUI()
        {
            // Rebuilds the tree, then selects the node for the current mode with events enabled,
            // so the AfterSelect handler runs and maps the node back onto the search; for example
            // an Exact search selects the patient search node, which the handler turns into a
            // Similar search.
            BuildUltraTree();
            RefreshControl(false);
        }

        /// <summary>
        /// Set the appropriate button to the selected search.
        /// </summary>
        /// <param name="preventNodeClickEvent">
        /// Indicated whether we shhould prevent the selection of the node.
        /// </param>
        internal void RefreshControl(bool preventNodeClickEvent)
        {
            // While this flag is set, the AfterSelect handler returns at once, so selecting a node
            // here neither rewrites the search nor raises TreeNodeSelected.
            this._PreventNodeClickEvent = preventNodeClickEvent;

            // Nodes are matched by Name: fixed entries by their resource label at root level only,
            // waiting rooms by their ID through all levels. Except in the WaitingRoom case, each
            // branch indexes the first match directly and so expects the tree to already contain
            // that node.
            switch (this._Search.SearchMode)
            {
                case PatientSearchMode.Similar:
                case PatientSearchMode.Exact:
                case PatientSearchMode.DmpCaseNumber:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(SR.CommonSearch_PatientSearch, false)[0];
                    break;
                case PatientSearchMode.WaitingRoom:
                    // An inactive room, or one whose parent node was never built, has no node, so
                    // an empty result just leaves the selection unchanged.
                    TreeNode[] waitingRooms = tvwCommonTree.Nodes.Find(_Search.FilterGroupID.ToString(), true);
                    if (waitingRooms.Length > 0)
                        tvwCommonTree.SelectedNode = waitingRooms[0];
                    break;
                case PatientSearchMode.WaitingRoomCategory:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(_Search.FilterGroupID.ToString(), true)[0];
                    break;
                case PatientSearchMode.WaitingRoomAll:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find("-1", true)[0];
                    break;
                case PatientSearchMode.HpAll:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(SR.CommonSearch_HpContractPatientSearch, false)[0];
                    break;
                case PatientSearchMode.DoctorList:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(SR.CommonSearch_DoctorList, false)[0];
                    break;
                case PatientSearchMode.AddressList:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(SR.CommonSearch_AddressList, false)[0];
                    break;
                case PatientSearchMode.PatientSearchInactive:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(SR.CommonSearch_PatientSearchInactive, false)[0];
                    break;
                // Any other mode falls back to the plain patient search node.
                default:
                    tvwCommonTree.SelectedNode =
                        tvwCommonTree.Nodes.Find(SR.CommonSearch_PatientSearch, false)[0];
                    break;
            }

            // Reset so that later user clicks update the search again.
            this._PreventNodeClickEvent = false;
        }


        /// <summary>
        /// Reset patient active modified variable
        /// </summary>

        private void RefreshSearchView()
        {
            _PatientsModified = false;
        }

        /// <summary>
        /// Paint event handler of the control
        /// </summary>
        /// <param name="sender">Area to paint</param>
        /// <param name="e">Paint event arguments</param>
        private void CommonSearchControl_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// build common search in tree view
        /// </summary>
        private void BuildUltraTree()
        {
            // Without waiting rooms the old nodes stay in place and nothing is rebuilt.
            if (this._WaitingRooms == null)
                return;

            // Clearing first lets ShowUI be called repeatedly without duplicating nodes.
            tvwCommonTree.Nodes.Clear();
        
            // Each node's Name is also its lookup key for Find, IndexOfKey and the indexer, and
            // the AfterSelect handler tells fixed entries apart from waiting rooms by comparing it
            // with the resource labels.
            TreeNode Psearch = new TreeNode();
            Psearch.Name = SR.CommonSearch_PatientSearch;
            Psearch.Text = SR.CommonSearch_PatientSearch;
            tvwCommonTree.Nodes.Add(Psearch);

            TreeNode Psearchin = new TreeNode();
            Psearchin.Name = SR.CommonSearch_PatientSearchInactive;
            Psearchin.Text = SR.CommonSearch_PatientSearchInactive;
            tvwCommonTree.Nodes.Add(Psearchin);

            // The contract search node only exists with this license, and
            // HA_SetTreeNodeOnSelectedCostCenter looks that node up, so it is called only inside
            // this branch.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.HaCoreHausarztPlus))
            {
                TreeNode PsearchHa = new TreeNode();
                PsearchHa.Name = SR.CommonSearch_HpContractPatientSearch;
                PsearchHa.Text = SR.CommonSearch_HpContractPatientSearch;
                tvwCommonTree.Nodes.Add(PsearchHa);

                // Disable / Active search Hausarzt Plus Patienten
                this.HA_SetTreeNodeOnSelectedCostCenter();
            }


            TreeNode waitingRoom= new TreeNode();
            // A synthetic WaitingRoom with ID -1 represents all rooms; giving it a Tag lets the
            // AfterSelect handler cast the Tag of every waiting room node the same way.
            WaitingRoom allrooms = new WaitingRoom();
            allrooms.WaitingRoomID = -1;
            allrooms.WaitingRoomName = SR.CommonSearch_WaitingRoom;
            waitingRoom.Name = allrooms.WaitingRoomID.ToString();
            waitingRoom.Text = allrooms.WaitingRoomName;
            waitingRoom.Tag = allrooms;
            
            
            if (_WaitingRooms != null && _WaitingRooms.Length == 0)
            {
                // With no rooms at all the all-rooms node is greyed out, which the BeforeSelect
                // handler treats as disabled and refuses to select.
                waitingRoom.ForeColor = this._ColorDisabledTreeNode;
            }

            tvwCommonTree.Nodes.Add(waitingRoom);

            // Rooms are placed in array order, and a child is attached only if its parent node
            // already exists; for example room 5 (no parent) then room 7 (parent 5) give -1 > 5 >
            // 7, but in the reverse order room 7 finds no node keyed 5 and is left out.
            foreach (WaitingRoom room in _WaitingRooms)
            {
                // Inactive rooms get no node, and neither do the rooms below them, since their
                // parent key is never found.
                if (room.IsActive)
                {
                    TreeNode newWaitingRoom = new TreeNode();
                    newWaitingRoom.Name = room.WaitingRoomID.ToString();
                    newWaitingRoom.Text = room.WaitingRoomName;
                    newWaitingRoom.Tag = room;

                    // A positive parent ID nests the room under that parent anywhere in the tree;
                    // zero or a negative ID puts it straight under the all-rooms node.
                    if (room.ParentWaitingRoomID > 0)
                    {
                        TreeNodeCollection rootNodes = tvwCommonTree.Nodes;
                        foreach (TreeNode os in rootNodes)
                        {
                            // FindTreeParent looks for the parent only among each root's
                            // descendants, which covers every waiting room because they all sit
                            // below the all-rooms root.
                            this.FindTreeParent(os, room.ParentWaitingRoomID.ToString(), newWaitingRoom);
                        }
                    }
                    else
                    {
                        int wainom=this.tvwCommonTree.Nodes.IndexOfKey("-1");
                        tvwCommonTree.Nodes["-1"].Nodes.Add(newWaitingRoom);
                    }
                }
                
            }

            // Added after the waiting rooms, so the root order is patient search, inactive search,
            // optional contract search, all rooms, doctor list, optional address list;
            // HA_SetTreeNodeOnSelectedCostCenter relies on patient search being first.
            TreeNode DrListPatient = new TreeNode();
            DrListPatient.Name = SR.CommonSearch_DoctorList;
            DrListPatient.Text = SR.CommonSearch_DoctorList;
            tvwCommonTree.Nodes.Add(DrListPatient);

            // The address list node is only built with the contact persons license.
            if (FeatureProvider.hasFunction(AppClientLicenseFunction.MasterDataContactPersons))
            {
                TreeNode AddListPatient = new TreeNode();
                AddListPatient.Name = SR.CommonSearch_AddressList;
                AddListPatient.Text = SR.CommonSearch_AddressList;
                tvwCommonTree.Nodes.Add(AddListPatient);
            }
        }


        /// <summary>
        /// add Waiting room node into the tree
        /// </summary>
        private void FindTreeParent(TreeNode treeNode, string key, TreeNode room)
        {
            // IndexOfKey checks only the direct children; on a miss the search recurses
            // depth-first into each child, and on a hit the room is added below the found node and
            // this branch goes no deeper.
            int i = treeNode.Nodes.IndexOfKey(key);
            if (i == -1)
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    this.FindTreeParent(node, key, room);
                }
            }
            else
            {
                treeNode.Nodes[i].Nodes.Add(room);
            }

        }

        /// <summary>
        /// Set/Unset Hausarzt Plus Patientensuche in Suche
        /// </summary>
        public bool HA_SetTreeNodeOnSelectedCostCenter()
        {            
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase cc = umService.GetSelectedCostCenter();
            long costcenterId = cc.ID;

            IHausarztPlusService haService = ServiceManager.GetService<IHausarztPlusService>();

            // When the participation check for this cost center at the current time succeeds, the
            // contract search node gets the enabled color and becomes selectable again.
            if (CareProvider.ExistsCareProviderParticipation(null, costcenterId, DateTime.Now))
            {
                tvwCommonTree.Nodes[SR.CommonSearch_HpContractPatientSearch].ForeColor = this._ColorEnabledTreeNode;
                return true;
            }
            else
            {
                // Otherwise it is greyed out, which makes the BeforeSelect handler refuse it.
                tvwCommonTree.Nodes[SR.CommonSearch_HpContractPatientSearch].ForeColor = this._ColorDisabledTreeNode;

                // If the node that was just disabled is the current selection, the selection moves
                // to the first root node, the patient search entry; this change runs through the
                // select handlers like a click unless RefreshControl's flag is set.
                if (tvwCommonTree.SelectedNode == tvwCommonTree.Nodes[SR.CommonSearch_HpContractPatientSearch])
                {
                    tvwCommonTree.SelectedNode = tvwCommonTree.Nodes[0];
                    // Returns false only here, where the selection had to be moved; every other
                    // path returns true.
                    return false;
                }
                return true;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Infrustructure operation</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // DisposeAll also ends up here through base.Dispose(), which calls this override with
            // disposing set to true.
            base.Dispose(disposing);
        }

        #region New Search event

        /// <summary>
        /// New search
        /// </summary>
        private event EventHandler<SearchEventArgs> _NewSearch;
        /// <summary>
        /// Occurs when [new search]
        /// </summary>
        public event EventHandler<SearchEventArgs> NewSearch
        {
            // The explicit accessors forward to the private backing event that OnNewSearch
            // invokes.
            add { this._NewSearch += value; }
            remove { this._NewSearch -= value; }
        }

        /// <summary>
        /// Raises the NewSearch event.
        /// </summary>
        /// <param name="e">The <see cref="SearchEventArgs"/> instance containing the event data.</param>
        protected virtual void OnNewSearch(SearchEventArgs e)
        {
            if (this._NewSearch != null)
                this._NewSearch(this, e);
        }

        #endregion

        private void _LayoutPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Handles the change of the selected cost center
        /// </summary>
        /// <param name="sender">CostCenterChanged Event Sender</param>
        /// <param name="e">Event arguements</param>
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
        }

        #region TreeNodeSelected Event

        private event EventHandler _TreeNodeSelected;
        /// <summary>
        /// Occurs when [TreeNodeSelected]
        /// </summary>
        public event EventHandler TreeNodeSelected
        {
            add { this._TreeNodeSelected += value; }
            remove { this._TreeNodeSelected -= value; }
        }

        /// <summary>
        /// Raises the TreeNodeSelected event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void OnTreeNodeSelected(EventArgs e)
        {
            // Raised at the end of every AfterSelect that is not suppressed, after the search has
            // been updated, so handlers already see the new mode and filter group ID.
            if (this._TreeNodeSelected != null)
                this._TreeNodeSelected(this, e);
        }

        #endregion

        /// <summary>
        /// Event handler for when a tree view node is clicked
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event args</param>
        private void TvwCommonTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Set only during RefreshControl, so selections made from code to mirror the search
            // neither write back into it nor notify listeners.
            if (this._PreventNodeClickEvent)
                return;

            TreeNode selectedNode = tvwCommonTree.SelectedNode;

            // Any node whose Name matches none of the fixed labels is a waiting room node whose
            // Tag holds a WaitingRoom.
            if (selectedNode.Name != SR.CommonSearch_DayControlList &&
                selectedNode.Name != SR.CommonSearch_PatientSearch &&
                selectedNode.Name != SR.CommonSearch_PatientSearchInactive &&
                selectedNode.Name != SR.CommonSearch_HpContractPatientSearch &&
                selectedNode.Name != SR.CommonSearch_DoctorList &&
                selectedNode.Name != SR.CommonSearch_AddressList)                
            {
                WaitingRoom selectedRoom = (WaitingRoom)selectedNode.Tag;
                _SelectedWaitingRoom = selectedRoom;
                // The all-rooms key is checked first, so its synthetic room is never treated as a
                // category; for example selecting category 12 sets FilterGroupID 12 and mode
                // WaitingRoomCategory, while selecting the root sets -1 and WaitingRoomAll.
                if (selectedNode.Name != "-1" && selectedRoom.IsCategory)    // Waiting room category selected
                {
                    this._Search.FilterGroupID = selectedRoom.WaitingRoomID;
                    this._Search.SearchMode = PatientSearchMode.WaitingRoomCategory;
                }
                else if (selectedNode.Name =="-1")
                {
                    this._Search.FilterGroupID = -1;
                    this._Search.SearchMode = PatientSearchMode.WaitingRoomAll;
                }
                else // Waiting room selected
                {
                    this._Search.FilterGroupID = selectedRoom.WaitingRoomID;
                    this._Search.SearchMode = PatientSearchMode.WaitingRoom;
                }
            }
            else if (selectedNode.Name == SR.CommonSearch_HpContractPatientSearch)
            {
                // The modes that are not waiting rooms leave FilterGroupID as it was.
                this._Search.SearchMode = PatientSearchMode.HpAll;
            }
            else if (selectedNode.Name == SR.CommonSearch_DoctorList)
            {
                this._Search.SearchMode = PatientSearchMode.DoctorList;
            }
            else if (selectedNode.Name == SR.CommonSearch_AddressList)
            {
                this._Search.SearchMode = PatientSearchMode.AddressList;
            }
            else if (selectedNode.Name == SR.CommonSearch_PatientSearchInactive)
            {
                this._Search.SearchMode = PatientSearchMode.PatientSearchInactive;
            }
            else // Patient search selected
            {
                string originalSearch = this._Search.OriginalSearchExpression;
                // The patient search node, and any fixed label not handled above, gives a Similar
                // search, even if the search was Exact or by case number before.
                this._Search.SearchMode = PatientSearchMode.Similar;
            }

            this.OnTreeNodeSelected( EventArgs.Empty );
        }

        /// <summary>
        /// Resize event handler of the control
        /// </summary>
        /// <param name="sender">The raw event sender</param>
        /// <param name="e">Basic EventArgs</param>
        private void CommonSearchControl_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for the size change event of the control
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Args</param>
        private void CommonSearchControl_SizeChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Cancels the selection of a node that is shown as disabled
        /// </summary>
        /// <param name="sender">Event_Sender</param>
        /// <param name="e">Event Arguements</param>
        private void TvwCommonTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node;
            // Disabled state is kept only as the node's ForeColor; matching the disabled color
            // cancels the selection, whether it comes from a click or from code such as
            // RefreshControl.
            if (e.Node != null &&
                e.Node.ForeColor == this._ColorDisabledTreeNode)
            {
                e.Cancel = true;
            }
        }

        #endregion

        internal void DisposeAll()
        {
            // Disposes the search this control owns and clears the reference, so a second call
            // skips it.
            if(_Search !=null)
            {
                _Search.Dispose();
                _Search=null;
            }
            _WaitingRooms = null;
            _SelectedWaitingRoom = null;
             
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            umService.CostCenterSelectionChanged -= new EventHandler(this.UmService_CostCenterSelectionChanged);
           
            // Goes through the Dispose override, which disposes the designer components.
            base.Dispose();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommonSearchControl));
            this._LayoutPanel = new Panel();
            this._gbTreeView = new GroupBox();
            this.tvwCommonTree = new TreeView();
            this._LayoutPanel.SuspendLayout();
            this._gbTreeView.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.Controls.Add(this._gbTreeView);
            resources.ApplyResources(this._LayoutPanel, "_LayoutPanel");
            this._LayoutPanel.MinimumSize = new Size(210, 530);
            this._LayoutPanel.Name = "_LayoutPanel";
            this._LayoutPanel.Paint += new PaintEventHandler(this._LayoutPanel_Paint);
            // 
            // _gbTreeView
            // 
            this._gbTreeView.Controls.Add(this.tvwCommonTree);
            resources.ApplyResources(this._gbTreeView, "_gbTreeView");
            this._gbTreeView.MinimumSize = new Size(210, 530);
            this._gbTreeView.Name = "_gbTreeView";
            this._gbTreeView.TabStop = false;
            // 
            // tvwCommonTree
            // 
            this.tvwCommonTree.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.tvwCommonTree, "tvwCommonTree");
            this.tvwCommonTree.HideSelection = false;
            this.tvwCommonTree.Name = "tvwCommonTree";
            this.tvwCommonTree.AfterSelect += new TreeViewEventHandler(this.TvwCommonTree_AfterSelect);
            this.tvwCommonTree.BeforeSelect += new TreeViewCancelEventHandler(this.TvwCommonTree_BeforeSelect);
            // 
            // CommonSearchControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._LayoutPanel);
            this.MinimumSize = new Size(210, 530);
            this.Name = "CommonSearchControl";
            this.Resize += new EventHandler(this.CommonSearchControl_Resize);
            this.Paint += new PaintEventHandler(this.CommonSearchControl_Paint);
            this.SizeChanged += new EventHandler(this.CommonSearchControl_SizeChanged);
            this._LayoutPanel.ResumeLayout(false);
            this._gbTreeView.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Patient Search Object
        /// </summary>
        private PatientManagement.Library.PatientSearch _Search = null;

        /// <summary>
        /// WaitingRoom Object
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] _WaitingRooms = null;

        /// <summary>
        /// SelectedRoom Object
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom _SelectedWaitingRoom = null;

        /// <summary>
        /// True if the patients were modified
        /// </summary>
        private static bool _PatientsModified= false;

        /// <summary>
        /// Panel hosting the group box
        /// </summary>
        private Panel _LayoutPanel;

        /// <summary>
        /// Group box hosting the tree view
        /// </summary>
        private GroupBox _gbTreeView;

        /// <summary>
        /// Tree view of the common searches
        /// </summary>
        private TreeView tvwCommonTree;

        /// <summary>
        /// True if selecting a node must not change the search, else false.
        /// </summary>
        private bool _PreventNodeClickEvent = false;
        /// <summary>
        /// Color of disabled tree view nodes
        /// </summary>
        private System.Drawing.Color _ColorDisabledTreeNode = System.Drawing.Color.LightGray;

        /// <summary>
        /// Color of enabled tree view nodes
        /// </summary>
        private System.Drawing.Color _ColorEnabledTreeNode = System.Drawing.Color.Black;

        /// <summary>
        ///  Required designer variable
        /// </summary>
        private IContainer components = null;
        #endregion
    }
}
