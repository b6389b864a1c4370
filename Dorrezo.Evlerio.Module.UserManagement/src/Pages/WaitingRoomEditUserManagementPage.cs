/*
 * Lets the user browse, create, edit and delete the current organisation's waiting rooms and
 * waiting-room categories, shown as a tree under a synthetic root. BuildUltraTree loads the
 * records from the waiting-room service, caches them for name checks, and keys each node by its
 * record ID. Selecting a node stores its record in _SelectedWaitingRoom and shows either the room
 * panel or the category panel, read-only. Edit or New locks the tree and opens a panel. Save
 * checks the name against the cache, writes the record through CreateWaitingRoom, rebuilds the
 * tree and reselects the saved record by ID. Cancel, Discard and the host's ApplyChanges all
 * return to the same selected, read-only state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Security;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.UserManagement.Pages
{
    /// <summary>
    /// Page that contains various WaitingRoom management tools. 
    /// Note that this code assumes that the user has a valid organisation!
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class WaitingRoomEditUserManagementPage : ViewPageUMBase
    {
        /// <summary>
        /// Snapshot loaded by BuildUltraTree. CheckUniqueName tests against this array only, so
        /// name uniqueness is only as current as the last tree rebuild.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom[] _WaitingRooms;
        /// <summary>
        /// Always the Tag of the selected tree node. WaitingRoomID -1 marks the root node, which
        /// exists only in the tree and is never stored.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom _SelectedWaitingRoom;
        /// <summary>
        /// Set by the New buttons and cleared on save or cancel. While set, SaveWR creates a new
        /// record under the current selection instead of updating the selection.
        /// </summary>
        private bool _IsNewWaitingRoom;
        /// <summary>
        /// Category counterpart of _IsNewWaitingRoom. Category New sets it and save or cancel
        /// clears it. SaveWRCategory reads it to choose between creating a child of the selection
        /// and updating the selection.
        /// </summary>
        private bool _IsNewWRCategory;
        /// <summary>
        /// True while the detail panels are filled from code, so the change handlers do not enable
        /// Save for values the user never typed.
        /// </summary>
        private bool _SetByPrg;

        /// <summary>
        /// Disabled while a record is being edited or created, so the selection cannot change under
        /// the open panel. AfterWRUpdate and cancel enable it again.
        /// </summary>
        private Panel _pTreeView;
        /// <summary>
        /// Holds both detail group boxes. It is hidden when the root is selected, because the root
        /// has no stored data to show.
        /// </summary>
        private Panel _pDetail;
        private GroupBox _gbTreeView;
        /// <summary>
        /// Delete, Edit and the two New buttons are shown, hidden and moved by AfterSelect,
        /// depending on which kind of node is selected.
        /// </summary>
        private Button _bDelete;
        private Button _bEdit;
        private Button _bWaitingRoomNew;
        private Button _bCategoryNew;
        /// <summary>
        /// Each node's Tag holds its WaitingRoom and its Name holds the ID as text. The code reads
        /// the Tag, never the node text, to get the record.
        /// </summary>
        private TreeView _tvWaitingRooms;
        /// <summary>
        /// Room panel: name, description, the three check boxes and cmbMandant. It is used for
        /// existing rooms and for new ones.
        /// </summary>
        private GroupBox _gbWaitingRoomDetail;
        private Button _bCancel;
        /// <summary>
        /// Only the change handlers enable this button, and only while _SetByPrg is false.
        /// AfterSelect turns it off again each time a stored record is selected.
        /// </summary>
        private Button _bSave;
        /// <summary>
        /// All three check boxes share WRDetails_CheckedChanged. The designer starts them checked,
        /// but ResetDetail clears them, so a new room starts with all three off.
        /// </summary>
        private CheckBox _cbClearAfterCall;
        private CheckBox _cbClearEveryDay;
        private CheckBox _cbIsActive;
        private TextBox _tbWRName;
        private TextBox _tbWRDescription;
        private Label _lWRDescription;
        private Label _lWRName;
        /// <summary>
        /// Category panel: name, description and cmbMandantCat only. Categories are stored with
        /// fixed clear and active values, so they have no check boxes.
        /// </summary>
        private GroupBox _gbWRCategoryDetail;
        private Button _bCancelCat;
        private Button _bSaveCat;
        private TextBox _tbWRCatName;
        private TextBox _tbWRCatDescription;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Cost-centre choice for rooms. FillMandant supplies its rows and SaveWR reads the chosen
        /// object through GetSelectedCC.
        /// </summary>
        private UltraCombo cmbMandant;
        /// <summary>
        /// Cost-centre choice for categories, filled and read the same way as cmbMandant but by
        /// SaveWRCategory.
        /// </summary>
        private UltraCombo cmbMandantCat;

        /// <summary>
        /// Constructor.
        /// </summary>
        public WaitingRoomEditUserManagementPage()
        {
            // Creates and wires every control. It must run before any control field is used below.
            InitializeComponent();
            // Uses the same resource text as the tree's root node.
            this.Description = SR.WaitingRoomEditUserManagementPage_WaitingRoom;

            // Without a user, or with security type None, the page stays disabled and the tree is
            // never built. Everything after this point casts CurrentUser.Organisation to Party
            // without further checks.
            if ((Dorrezo.Evlerio.Security.World.Instance.CurrentUser == null) || (Dorrezo.Evlerio.Security.World.Instance.CurrentUser.Type == UserTypes.UnDefined))
            {
                // Disabling the page also disables its child controls, so none of the buttons or
                // the tree can be used.
                this.Enabled = false;
                return;
            }

            // Loads the organisation's records and fills the tree. It must run before the root is
            // selected on the next line.
            this.BuildUltraTree();
            // Relies on BuildUltraTree having added the root at index 0. Selecting it raises
            // AfterSelect, which sets _SelectedWaitingRoom before any button can be used.
            this._tvWaitingRooms.SelectedNode = this._tvWaitingRooms.Nodes[0];
        }

        #region binding

        /// <summary>
        /// Rebuilds the whole tree from the service. Each node's Name is the record ID as text, so
        /// later code can find nodes by key with Nodes.Find and IndexOfKey.
        /// </summary>
        private void BuildUltraTree()
        {
            // The organisation's ID and null are passed to the service. The result is kept in
            // _WaitingRooms for CheckUniqueName.
            IWaitingRoomService service = ServiceManager.GetService<IWaitingRoomService>();
            this._WaitingRooms = service.GetWaitingRooms(((Party)World.Instance.CurrentUser.Organisation).ID, null);
            // All old nodes are removed, so callers afterwards either reselect a node by its ID
            // key or take the root.
            _tvWaitingRooms.Nodes.Clear();

            TreeNode RootNode = new TreeNode();
            // The root is a synthetic WaitingRoom with ID -1. The handlers test for -1 to hide
            // Edit and Delete and to allow new entries at top level.
            WaitingRoom RootWr = new WaitingRoom();
            RootWr.WaitingRoomID = -1;
            RootWr.WaitingRoomName = SR.WaitingRoomEditUserManagementPage_WaitingRoom;
            // The key "-1" is what top-level records are attached under further down.
            RootNode.Name = RootWr.WaitingRoomID.ToString();
            RootNode.Text = RootWr.WaitingRoomName;
            RootNode.Tag = RootWr;
            // Added first, so the root is always Nodes[0]. The constructor, both delete paths and
            // AfterWRUpdate rely on this.
            _tvWaitingRooms.Nodes.Add(RootNode);

            // Records are placed in the order the service returns them, and that order decides
            // where they end up, as explained below.
            foreach (WaitingRoom wr in _WaitingRooms)
            {
                TreeNode theNode = new TreeNode();
                // This key is used by FindTreeParent, Nodes.Find and IndexOfKey. For example, ID
                // 42 gives the key "42".
                theNode.Name = wr.WaitingRoomID.ToString();

                string mandant = string.Empty;
                // An annex ID above 0 labels the node with the annex name, and the label stays
                // empty if that annex is not found. Otherwise the cost centre's ToString is used,
                // e.g. "Reception (Main Surgery)".
                if (wr.CostCenterAnnexId > 0)
                {
                    // The annex is looked up by AnnexID only among the annexes of the room's own
                    // cost centre.
                    CostCenterBase mcc = CostCenter.FindByID(wr.CostCenterId).CostCenterAnnexes.Find(p => p.AnnexID.Equals(wr.CostCenterAnnexId));
                    if (mcc != null)
                    {
                        mandant = mcc.Name;
                    }
                }
                else
                {
                    // Annex IDs of 0 or below all take this branch.
                    mandant = CostCenter.FindByID(wr.CostCenterId).ToString();
                }

                // For example, "Room 1" on an annex named "East" shows as "Room 1 (East)", and
                // with an annex that is not found it shows as "Room 1 ()".
                theNode.Text = wr.WaitingRoomName + " (" + mandant + ")";
                theNode.Tag = wr;

                // A child is only attached if its parent node is already in the tree, so the
                // service must return each parent before its children. A room whose parent is not
                // found yet is added nowhere.
                if (wr.ParentWaitingRoomID > 0)
                {
                    // Nodes holds only the root, so this loop starts one search that covers the
                    // whole tree.
                    foreach (TreeNode pNode in _tvWaitingRooms.Nodes)
                    {
                        FindTreeParent(pNode, wr.ParentWaitingRoomID.ToString(), theNode);
                    }
                }
                else
                {
                    // Records whose parent ID is 0 or less go directly under the root, found by
                    // its "-1" key.
                    _tvWaitingRooms.Nodes["-1"].Nodes.Add(theNode);
                }
            }
            // Every rebuild expands the whole tree, so nodes the user collapsed open again.
            _tvWaitingRooms.ExpandAll();
        }

        /// <summary>
        /// Looks for key among the direct children of treeNode and otherwise descends into each
        /// child. The starting node itself is never matched, which is why parent IDs of 0 or less
        /// go straight under the root instead.
        /// </summary>
        void FindTreeParent(TreeNode treeNode, string key, TreeNode room)
        {
            // Get the index of the item with the specified key.
            int i = treeNode.Nodes.IndexOfKey(key);
            // The key is not among the direct children, so the search goes one level deeper in
            // each child. In the worst case every node is visited.
            if (i == -1)
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    FindTreeParent(node, key, room);
                }
            }
            else
            {
                // Attaches the room under the matching node. Nodes below the match are not
                // searched any further.
                treeNode.Nodes[i].Nodes.Add(room);
            }
        }

        /// <summary>
        /// Populates the mandant combo box. 
        /// Note that it also resets it's own contents!
        /// </summary>
        private void FillMandant(UltraCombo cmb)
        {
            // Builds one row per cost centre, each followed by its annexes. The id column mixes
            // cost centre IDs and annex IDs, so a value alone cannot tell which kind it is.
            // Callers read the object in the hidden "container" column instead.
            System.Data.DataTable dt = new System.Data.DataTable("CostCenter");
            // Holds the CostCenter or CostCenterAnnex object itself. GetSelectedCC, SetSelectedCC
            // and the InitializeRow handlers cast this cell back to CostCenterBase.
            dt.Columns.Add("container", typeof(CostCenterBase));
            dt.Columns.Add("id", typeof(long));
            dt.Columns.Add("name", typeof(string));

            // Rows follow the enumeration order of the world's cost-centre collection.
            foreach (CostCenter cc in World.Instance._AllCostCenter.Values)
            {
                DataRow newRow = dt.NewRow();
                newRow["container"] = cc;
                newRow["name"] = cc.ToString();
                newRow["id"] = cc.ID;
                dt.Rows.Add(newRow);

                // Annex rows are added only under a cost centre that reports having annexes.
                if (cc.HasAnnexes())
                {
                    foreach (CostCenterAnnex a in cc.CostCenterAnnexes)
                    {
                        newRow = dt.NewRow();
                        newRow["container"] = a;
                        // The leading space indents annex rows under their cost centre in the
                        // drop-down.
                        newRow["name"] = " " + a.ToString();
                        newRow["id"] = a.AnnexID;
                        dt.Rows.Add(newRow);
                    }
                }
            }

            // Setting the data source makes the combo raise InitializeLayout and InitializeRow.
            // Those handlers hide the helper columns and set annex rows in italics.
            cmb.DataSource = dt;
            cmb.DisplayMember = "name";
            // ValueMember is the id column, but this page reads selections from the container
            // column, not from the combo's value.
            cmb.ValueMember = "id";
            // Assumes at least one cost centre exists. The first row is active until SetSelectedCC
            // picks another.
            cmb.ActiveRow = cmb.Rows[0];
            // With only one row there is nothing to choose, so the combo is locked.
            cmb.Enabled = cmb.Rows.Count > 1;
        }

        private void _bWaitingRoomNew_Click(object sender, EventArgs e)
        {
            // Locks the tree, so the parent chosen by the current selection cannot change before
            // saving.
            this._pTreeView.Enabled = false;
            this._pDetail.Visible = true;
            this._gbWRCategoryDetail.Visible = false;
            this._gbWaitingRoomDetail.Visible = true;
            this._gbWaitingRoomDetail.Enabled = true;
            // Save stays off until the user types a non-blank name or description, changes a check
            // box, or picks a cost centre.
            this._bSave.Enabled = false;
            // ResetDetail refills both combos, so a new record starts on the first cost centre
            // row.
            this.ResetDetail();
            this._tbWRName.Focus();
            // The new room becomes a child of whatever is selected now, either the root or a
            // category. The New buttons are hidden when a room is selected.
            this._IsNewWaitingRoom = true;
            // Paired with SetHasChanged(false) in SaveWR and in cancel.
            SetHasChanged(true);
        }

        /// <summary>
        /// Also called with null arguments from cancel and ApplyChanges, so it reads SelectedNode
        /// and never uses e. The visible buttons are re-laid out side by side with a 1-pixel gap.
        /// </summary>
        private void _tvWaitingRooms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Requires a selected node. The constructor selects the root before any other path can
            // reach this handler.
            _SelectedWaitingRoom = (WaitingRoom)_tvWaitingRooms.SelectedNode.Tag;
            if (_SelectedWaitingRoom.WaitingRoomID == -1)
            {
                _bEdit.Visible = false;
                _bCategoryNew.Visible = true;
                // Root: Category New takes Edit's place, Room New sits Category New's width plus 1
                // to its right, and Delete follows the same way.
                _bCategoryNew.Location = new Point(_bEdit.Location.X, _bCategoryNew.Location.Y);
                _bWaitingRoomNew.Visible = true;
                _bWaitingRoomNew.Location = new Point(_bCategoryNew.Location.X + _bCategoryNew.Width + 1, _bWaitingRoomNew.Location.Y);
                _bDelete.Location = new Point(_bWaitingRoomNew.Location.X + _bWaitingRoomNew.Width + 1, _bDelete.Location.Y);
                _pDetail.Visible = false;
            }
            else
            {
                // Every stored record shows the detail panel. It stays read-only until Edit is
                // clicked.
                _bEdit.Visible = true;
                _pDetail.Visible = true;
                // A category can hold both categories and rooms, so both New buttons appear after
                // Edit, followed by Delete.
                if (_SelectedWaitingRoom.IsCategory)
                {
                    _bCategoryNew.Visible = true;
                    _bCategoryNew.Location = new Point(_bEdit.Location.X + _bEdit.Width + 1, _bCategoryNew.Location.Y);
                    _bWaitingRoomNew.Visible = true;
                    _bWaitingRoomNew.Location = new Point(_bCategoryNew.Location.X + _bCategoryNew.Width + 1, _bWaitingRoomNew.Location.Y);
                    _bDelete.Location = new Point(_bWaitingRoomNew.Location.X + _bWaitingRoomNew.Width + 1, _bDelete.Location.Y);
                    this._gbWaitingRoomDetail.Visible = false;
                    _gbWRCategoryDetail.Visible = true;
                    // Disabled so the values can be seen but not changed until Edit enables the
                    // panel.
                    _gbWRCategoryDetail.Enabled = false;
                    // Fills the panel after it is shown. _SetByPrg, set inside the fill method,
                    // keeps the room Save button from being enabled.
                    this.FillWRCategoryDetailPanel();
                }
                else
                {
                    // Rooms cannot contain children, so both New buttons are hidden and Delete
                    // moves next to Edit.
                    _bCategoryNew.Visible = false;
                    this._gbWRCategoryDetail.Visible = false;
                    this._gbWaitingRoomDetail.Visible = true;
                    this._gbWaitingRoomDetail.Enabled = false;
                    _bWaitingRoomNew.Visible = false;
                    _bDelete.Location = new Point(_bEdit.Location.X + _bEdit.Width + 1, _bDelete.Location.Y);
                    this.FillWaitingRoomDetailPanel();
                }
                // Reset each time a stored record is selected. The root branch leaves the button
                // as it was.
                _bSave.Enabled = false;
            }
            // Delete visibility is decided apart from the layout above: only the root hides the
            // button.
            if (_SelectedWaitingRoom.WaitingRoomID == -1)
            {
                _bDelete.Visible = false;
            }
            else
            {
                _bDelete.Visible = true;
            }
        }

        /// <summary>
        /// Shows the currently selected WaitingRoom record in the detail panel.
        /// </summary>
        private void FillWaitingRoomDetailPanel()
        {
            // FillMandant replaces the data source, so it must run before SetSelectedCC. The flag
            // keeps the resulting selection and text events from enabling Save.
            this._SetByPrg = true;
            this.FillMandant(this.cmbMandant);
            this._tbWRName.Text = this._SelectedWaitingRoom.WaitingRoomName;
            this._tbWRDescription.Text = this._SelectedWaitingRoom.Description;
            // Setting Checked raises WRDetails_CheckedChanged, which does nothing while _SetByPrg
            // is set.
            this._cbClearAfterCall.Checked = this._SelectedWaitingRoom.ClearAfterCall;
            this._cbClearEveryDay.Checked = this._SelectedWaitingRoom.ClearEveryDay;
            this._cbIsActive.Checked = this._SelectedWaitingRoom.IsActive;
            // If no combo row matches the record's cost centre or annex, the first row made active
            // by FillMandant stays in place.
            SetSelectedCC(cmbMandant, _SelectedWaitingRoom);
            // Cleared last, so any later change by the user enables Save again.
            this._SetByPrg = false;
        }

        /// <summary>
        /// Shows the currently selected WaitingRoom record in the detail panel.
        /// </summary>
        private void FillWRCategoryDetailPanel()
        {
            // Same order as for the room panel: refill the combo, copy the values, then pick the
            // matching row, all while _SetByPrg is set.
            this._SetByPrg = true;
            this.FillMandant(cmbMandantCat);
            this._tbWRCatName.Text = this._SelectedWaitingRoom.WaitingRoomName;
            this._tbWRCatDescription.Text = this._SelectedWaitingRoom.Description;
            SetSelectedCC(cmbMandantCat, _SelectedWaitingRoom);
            this._SetByPrg = false;
        }

        #endregion binding

        #region toolbar

        private void _bEdit_Click(object sender, EventArgs e)
        {
            // Locks the tree for the duration of the edit. Save or cancel unlocks it.
            _pTreeView.Enabled = false;
            // Enables whichever panel AfterSelect already filled for this record. Nothing is
            // reloaded from the service.
            if (_SelectedWaitingRoom.IsCategory)
            {
                this._gbWRCategoryDetail.Enabled = true;
                this._tbWRCatName.Focus();
            }
            else
            {
                this._gbWaitingRoomDetail.Enabled = true;
                this._tbWRName.Focus();
            }
            // Marks pending edits as soon as editing starts, before anything has been typed.
            SetHasChanged(true);
        }

        private void _bDelete_Click(object sender, EventArgs e)
        {
            // Rooms can be deleted only when they have no entries and no appointments. Categories
            // can be deleted only when they have no child nodes. The root can never be deleted.
            if (!_SelectedWaitingRoom.IsCategory && _SelectedWaitingRoom.WaitingRoomID != -1)
            {
                // Fetched once and reused for the delete call below.
                IWaitingRoomService service = ServiceManager.GetService<IWaitingRoomService>();
                long entries = service.GetWaitingRoomEntriesCount(_SelectedWaitingRoom.WaitingRoomID);
                // Both checks run before any message is shown, so a single message can list both
                // reasons.
                var hasAppointments = ServiceManager.GetService<IAppointmentService>().CheckHasWaitingRoomAppointments(_SelectedWaitingRoom.WaitingRoomID);
                if (entries > 0 & hasAppointments)
                {
                    MessageDialog.Show(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRhasEntries + "\r\n" +
                                             SR.WaitingRoomEditUserManagementPage_WaitingRoomHasAppointmentsOk);
                    return;
                }
                if (entries > 0)
                {
                    MessageDialog.Show(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRhasEntries);
                    return;
                }
                if (hasAppointments)
                {
                    MessageDialog.Show(this, SR.WaitingRoomEditUserManagementPage_WaitingRoomHasAppointmentsOk);
                    return;
                }

                // Button2 makes No the default button, so pressing Enter does not delete.
                DialogResult dr = MessageDialog.YesNo(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRDeleteYesNo, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    // Reached only when there are no entries and no appointments and the user
                    // chose Yes.
                    service.DeleteWaitingRoom(_SelectedWaitingRoom.WaitingRoomID);

                    // After the rebuild the old node is gone, so the root is selected, which
                    // resets the buttons and panels through AfterSelect.
                    BuildUltraTree();
                    this._tvWaitingRooms.SelectedNode = this._tvWaitingRooms.Nodes[0];

                    // Lets the rest of the application reload its waiting rooms. The service may
                    // not be registered, so it is checked for null first.
                    var waitingRoomService = ServiceManager.GetService<IPatientManagementService>();
                    if (waitingRoomService != null)
                    {
                        waitingRoomService.RefreshAppWaitingRooms();
                    }
                }
            }
            else if (_SelectedWaitingRoom.IsCategory)
            {
                // Counts children in the tree as built at the last rebuild, not on the server.
                if (_tvWaitingRooms.SelectedNode.Nodes.Count > 0)
                {
                    MessageDialog.Show(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryHasEntries);
                }
                else
                {
                    // No is again the default button.
                    DialogResult dr = MessageDialog.YesNo(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryDeleteYesNo, MessageBoxDefaultButton.Button2);
                    if (dr == DialogResult.Yes)
                    {
                        // Unlike deleting a room, deleting a category is not followed by
                        // RefreshAppWaitingRooms.
                        ServiceManager.GetService<IWaitingRoomService>().DeleteWaitingRoom(_SelectedWaitingRoom.WaitingRoomID);

                        // Rebuilds the tree and then selects the root, the same as after deleting
                        // a room.
                        BuildUltraTree();
                        this._tvWaitingRooms.SelectedNode = this._tvWaitingRooms.Nodes[0];
                    }
                }
            }
            // Runs on every Delete click, including refused and declined deletes.
            DisableWaitRoomInRibbon();
        }

        private void _bSave_Click(object sender, EventArgs e)
        {
            // The result is ignored. On failure SaveWR has already shown a message and left the
            // panel open for correction.
            this.SaveWR();
            // Runs whether or not the save succeeded.
            DisableWaitRoomInRibbon();
        }

        /// <summary>
        /// Returns the CostCenter or CostCenterAnnex held in the hidden column, or null when there
        /// is no active row.
        /// </summary>
        private CostCenterBase GetSelectedCC(UltraCombo cmb)
        {
            CostCenterBase cc = null;
            if (cmb != null && cmb.ActiveRow != null)
            {
                // Reads ActiveRow, while SaveWR's guard tests SelectedRow.
                cc = (CostCenterBase)cmb.ActiveRow.Cells["container"].Value;
            }
            return cc;
        }

        /// <summary>
        /// A cost centre row matches only a room whose annex ID is 0. An annex row matches on annex
        /// ID alone. If nothing matches, the selection is left as it is.
        /// </summary>
        private void SetSelectedCC(UltraCombo cmb, WaitingRoom wr)
        {
            // For example, a room with CostCenterId 5 and annex 0 matches the cost-centre row with
            // ID 5. A room with annex 7 matches the first annex row whose AnnexID is 7, under
            // whichever cost centre that row sits.
            foreach (UltraGridRow row in cmb.Rows)
            {
                CostCenterBase cc = (CostCenterBase)row.Cells["container"].Value;
                if (cc != null)
                {
                    if ((cc is CostCenter) && wr.CostCenterId.Equals(cc.ID) && wr.CostCenterAnnexId == 0)
                    {
                        cmb.SelectedRow = row;
                        break;
                    }
                    else if ((cc is CostCenterAnnex) && (((CostCenterAnnex)cc).AnnexID.Equals(wr.CostCenterAnnexId)))
                    {
                        cmb.SelectedRow = row;
                        break;
                    }
                }
            }
        }

        #endregion toolbar

        #region local methods
        /// <summary>
        /// Returns false to keep the panel in edit mode. iParent must be read before
        /// _SelectedWaitingRoom is replaced by the new object below.
        /// </summary>
        private bool SaveWR()
        {
            // A name made only of whitespace counts as empty, and the box is cleared.
            if (this._tbWRName.Text.Trim() == string.Empty)
            {
                MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRNameIsEmpty);
                _tbWRName.Text = string.Empty;
                _tbWRName.Focus();
                return false;
            }
            if (cmbMandant.SelectedRow == null)
            {
                MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_SurgeryMissing);
                cmbMandant.Focus();
                return false;
            }

            // For a new record the current selection becomes the parent: the root gives -1, so
            // BuildUltraTree places the record at top level, and a category gives its own ID.
            long iParent = _SelectedWaitingRoom.WaitingRoomID;
            CostCenterBase cc = GetSelectedCC(cmbMandant);
            if (this._IsNewWaitingRoom)
            {
                // A name clashes only with a record of the same kind (room or category) on the
                // same cost centre and annex. Passing -1 means no record is excluded from the
                // check.
                if (!CheckUniqueName(_tbWRName.Text.Trim(), -1, false, cc != null ? cc.ID : 0, cc != null && (cc is CostCenterAnnex) ? ((CostCenterAnnex)cc).AnnexID : 0))
                {
                    MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRNonUniqueName);
                    _tbWRName.Text = string.Empty;
                    _tbWRName.Focus();
                    return false;
                }
                // A fresh object keeps the typed values off the selected parent record. The
                // parent's ID survives only in iParent.
                _SelectedWaitingRoom = new WaitingRoom();
                this._IsNewWaitingRoom = false;
                _SelectedWaitingRoom.ParentWaitingRoomID = iParent;
            }
            else if (!CheckUniqueName(_tbWRName.Text.Trim(), _SelectedWaitingRoom.WaitingRoomID, false, cc != null ? cc.ID : 0, cc != null && (cc is CostCenterAnnex) ? ((CostCenterAnnex)cc).AnnexID : 0))
            {
                MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRNonUniqueName);
                // The stored name is put back instead of clearing the box, unlike the new-record
                // case.
                _tbWRName.Text = _SelectedWaitingRoom.WaitingRoomName;
                _tbWRName.Focus();
                return false;
            }

            SetHasChanged(false);
            // The name is stored trimmed. The description is stored exactly as typed.
            _SelectedWaitingRoom.WaitingRoomName = this._tbWRName.Text.Trim();
            _SelectedWaitingRoom.Description = this._tbWRDescription.Text;
            _SelectedWaitingRoom.ClearAfterCall = this._cbClearAfterCall.Checked;
            _SelectedWaitingRoom.ClearEveryDay = this._cbClearEveryDay.Checked;
            // A room that still has entries cannot be deactivated. AfterWRUpdate reloads the
            // stored record, which drops the values typed into the panel.
            if (!_cbIsActive.Checked && (!_IsNewWaitingRoom) && ServiceManager.GetService<IWaitingRoomService>().GetWaitingRoomEntriesCount(_SelectedWaitingRoom.WaitingRoomID) > 0)
            {
                MessageDialog.Show(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRDeactivateHasEntries);
                this.AfterWRUpdate();
                return false;
            }
            _SelectedWaitingRoom.IsActive = this._cbIsActive.Checked;
            // This path stores rooms only, so the category flag is always false here.
            _SelectedWaitingRoom.IsCategory = false;
            // Every record is stamped with the user's organisation. The cast requires Organisation
            // to be a Party.
            _SelectedWaitingRoom.PartyID = ((Party)World.Instance.CurrentUser.Organisation).ID;
            _SelectedWaitingRoom.CostCenterId = cc.ID;
            // Annex ID 0 marks a room tied to the cost centre itself. SetSelectedCC and the tree
            // label rely on this.
            if (cc is CostCenterAnnex)
            {
                _SelectedWaitingRoom.CostCenterAnnexId = ((CostCenterAnnex)cc).AnnexID;
            }
            else
            {
                _SelectedWaitingRoom.CostCenterAnnexId = 0;
            }

            IWaitingRoomService service = ServiceManager.GetService<IWaitingRoomService>();
            // Used for both new and edited records. The returned object replaces the selection so
            // that a new record's ID is known for reselecting it.
            _SelectedWaitingRoom = service.CreateWaitingRoom(_SelectedWaitingRoom);

            // Back to read-only. AfterWRUpdate then unlocks the tree and reselects the saved
            // record.
            this._gbWaitingRoomDetail.Enabled = false;
            AfterWRUpdate();
            // The same optional application-wide refresh as after deleting a room.
            var waitintRoomService = ServiceManager.GetService<IPatientManagementService>();
            if (waitintRoomService != null)
            {
                waitintRoomService.RefreshAppWaitingRooms();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the tree and reselects the current record by its ID key anywhere in the tree.
        /// Setting SelectedNode refreshes the panels through AfterSelect.
        /// </summary>
        private void AfterWRUpdate()
        {
            // Ends the edit lock set by Edit or New.
            this._pTreeView.Enabled = true;
            BuildUltraTree();
            // Passing true makes Find search every level for the node whose key is the record's
            // ID.
            if (_tvWaitingRooms.Nodes.Find(_SelectedWaitingRoom.WaitingRoomID.ToString(), true)[0] != null)
            {
                this._tvWaitingRooms.SelectedNode = _tvWaitingRooms.Nodes.Find(_SelectedWaitingRoom.WaitingRoomID.ToString(), true)[0];
            }
            else
            {
                // Fallback to the root, with the detail panel hidden, since the root has nothing
                // to show.
                this._tvWaitingRooms.SelectedNode = this._tvWaitingRooms.Nodes[0];
                this._pDetail.Visible = false;
            }
        }

        /// <summary>
        /// Shared by both Cancel buttons, Discard and ApplyChanges. AfterSelect is called directly
        /// so the panels and buttons are reset even when the node was already selected.
        /// </summary>
        private void _bCancel_Click(object sender, EventArgs e)
        {
            // Dropping both flags means a later save updates the selected record instead of
            // creating a new one.
            this._IsNewWaitingRoom = false;
            this._IsNewWRCategory = false;
            this._pTreeView.Enabled = true;
            this._gbWRCategoryDetail.Enabled = false;
            this._gbWaitingRoomDetail.Enabled = false;
            // New does not change _SelectedWaitingRoom, so cancelling a new record returns to the
            // node that would have been its parent.
            if (_tvWaitingRooms.Nodes.Find(_SelectedWaitingRoom.WaitingRoomID.ToString(), true)[0] != null)
            {
                this._tvWaitingRooms.SelectedNode = _tvWaitingRooms.Nodes.Find(_SelectedWaitingRoom.WaitingRoomID.ToString(), true)[0];
            }
            else
            {
                this._tvWaitingRooms.SelectedNode = this._tvWaitingRooms.Nodes[0];
            }
            this._tvWaitingRooms_AfterSelect(null, null);
            // Clears the pending-edit mark set by Edit or New.
            SetHasChanged(false);
        }

        /// <summary>
        /// Clears both panels regardless of which one is about to be shown.
        /// </summary>
        private void ResetDetail()
        {
            this._tbWRName.Text = string.Empty;
            this._tbWRDescription.Text = string.Empty;
            this._tbWRCatName.Text = string.Empty;
            this._tbWRCatDescription.Text = string.Empty;
            // The check boxes are cleared even though the designer starts them checked.
            this._cbClearAfterCall.Checked = false;
            this._cbClearEveryDay.Checked = false;
            this._cbIsActive.Checked = false;
            // Both combos are refilled, which also returns each to its first row.
            this.FillMandant(cmbMandant);
            this.FillMandant(cmbMandantCat);
        }

        /// <summary>
        /// Indicates whether the specified name is unique.
        /// </summary>
        /// <param name="newName">The name to check.</param>
        /// <returns>Whether the specified name is unique.</returns>
        private bool CheckUniqueName(string newName, long WRID, bool IsCategory, long costCenterId, long ccAnnexId)
        {
            // Starts as true and becomes false at the first record that clashes.
            bool check = true;

            foreach (WaitingRoom wr in _WaitingRooms)
            {
                // A WRID above 0 means an existing record, which is left out of the comparison. A
                // WRID of -1 or 0 compares against every record.
                if (WRID > 0)
                {
                    // The comparison is case-sensitive and does not trim stored names, so "Room"
                    // and "room" do not clash.
                    if ((wr.WaitingRoomName == newName) && (wr.WaitingRoomID != WRID) && (wr.IsCategory == IsCategory) &&
                         (wr.CostCenterId == costCenterId) && (wr.CostCenterAnnexId == ccAnnexId))
                    {
                        check = false;
                        break;
                    }
                }
                else
                {
                    if ((wr.WaitingRoomName == newName) && (wr.IsCategory == IsCategory) &&
                        (wr.CostCenterId == costCenterId) && (wr.CostCenterAnnexId == ccAnnexId))
                    {
                        check = false;
                        break;
                    }
                }
            }

            return check;
        }

        private void _bCategoryNew_Click(object sender, EventArgs e)
        {
            // Works like the room New button, but opens the category panel.
            this._pTreeView.Enabled = false;
            this._pDetail.Visible = true;
            this._gbWaitingRoomDetail.Visible = false;
            this._gbWRCategoryDetail.Visible = true;
            this._gbWRCategoryDetail.Enabled = true;
            this.ResetDetail();
            this._tbWRCatName.Focus();
            // The new category becomes a child of the current selection, either the root or
            // another category.
            this._IsNewWRCategory = true;
            SetHasChanged(true);
        }
        #endregion local methods

        #region events

        private void _tbWRName_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text does not enable Save. Clearing the text does not disable it
            // again.
            if (!_SetByPrg && _tbWRName.TextLength > 0 && _tbWRName.Text.Trim() != string.Empty)
            {
                _bSave.Enabled = true;
            }
        }

        private void _tbWRDescription_TextChanged(object sender, EventArgs e)
        {
            // Same rule as for the name box: the text must be non-blank and must not have been set
            // by code.
            if (!_SetByPrg && _tbWRDescription.TextLength > 0 && _tbWRDescription.Text.Trim() != string.Empty)
            {
                _bSave.Enabled = true;
            }
        }
        /// <summary>
        /// Only the name column stays visible. The container and id columns are still read in code.
        /// </summary>
        private void cmbMandant_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Removes the highlight colours that the designer assigned to the active row.
            e.Layout.Override.ActiveRowAppearance = null;
            e.Layout.Bands[0].Columns["container"].Hidden = true;
            e.Layout.Bands[0].Columns["id"].Hidden = true;
        }

        /// <summary>
        /// Together with the leading space, italics mark annex rows as sub-entries of the cost
        /// centre above them.
        /// </summary>
        private void cmbMandant_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Skips rows that have no container cell.
            if ((e.Row != null) && (e.Row.Cells["container"] != null))
            {
                // The as cast gives null for a value that is not a CostCenterBase, and such rows
                // keep the normal font.
                CostCenterBase cc = e.Row.Cells["container"].Value as CostCenterBase;
                if (cc != null && (cc is CostCenterAnnex))
                {
                    e.Row.CellAppearance.FontData.Italic = DefaultableBoolean.True;
                }
            }
        }

        private void cmbMandant_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // Requires an active row as well as a user action. Rows set while the combo is
            // refilled are ignored through _SetByPrg.
            if (!_SetByPrg && cmbMandant.ActiveRow != null)
            {
                _bSave.Enabled = true;
            }
        }

        /// <summary>
        /// Cancel already set on entry means the edits are discarded. Otherwise only the panel that
        /// is both visible and enabled is validated and saved, and focus goes to the field that
        /// failed.
        /// </summary>
        protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                this._bCancel_Click(null, null);
            }
            else if ((this._gbWaitingRoomDetail.Visible) && (this._gbWaitingRoomDetail.Enabled))
            {
                // Repeats SaveWR's first checks. This path tests the combo's ActiveRow, whereas
                // SaveWR tests SelectedRow.
                if (_tbWRName.Text.Trim() == string.Empty)
                {
                    MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRNameIsEmpty);
                    _tbWRName.Text = string.Empty;
                    _tbWRName.Focus();
                    e.Cancel = true;
                    return;
                }

                if (cmbMandant.ActiveRow == null)
                {
                    MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_SurgeryMissing);
                    cmbMandant.Focus();
                    e.Cancel = true;
                    return;
                }

                // Any failure sets e.Cancel and returns before the final refresh below.
                if (!this.SaveWR())
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if ((this._gbWRCategoryDetail.Visible) && (this._gbWRCategoryDetail.Enabled))
            {
                if (_tbWRCatName.Text.Trim() == string.Empty)
                {
                    MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRNameIsEmpty);
                    _tbWRCatName.Text = string.Empty;
                    _tbWRCatName.Focus();
                    e.Cancel = true;
                    return;
                }

                if (cmbMandantCat.ActiveRow == null)
                {
                    MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_SurgeryMissing);
                    cmbMandantCat.Focus();
                    e.Cancel = true;
                    return;
                }

                if (!this.SaveWRCategory())
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached after a successful save, after a discard, and when no panel was open. It
            // lays out the buttons and panels again for the current node.
            this._tvWaitingRooms_AfterSelect(null, null);
            // Every path through this method ends with e.Cancel set to true.
            e.Cancel = true;
        }
        #endregion events

        private void _bSaveCat_Click(object sender, EventArgs e)
        {
            this.SaveWRCategory();
            DisableWaitRoomInRibbon();
        }

        /// <summary>
        /// Disables the ribbon's waiting-room search button after every save or delete attempt from
        /// this page.
        /// </summary>
        private void DisableWaitRoomInRibbon()
        {
            // A new UIService is created on each call and indexed by the button's key string.
            UIService uiService = new UIService();

            var btnSearch = uiService["WaitingRoom.Search.Button"];
            // Runs after every save or delete attempt on this page, whatever the outcome.
            btnSearch.Enabled = false;
        }

        /// <summary>
        /// Acts only when a category or the root is selected. For a selected room it saves nothing
        /// and returns true.
        /// </summary>
        private bool SaveWRCategory()
        {
            if (_tbWRCatName.Text.Trim() == string.Empty)
            {
                MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRNameIsEmpty);
                _tbWRCatName.Text = string.Empty;
                _tbWRCatName.Focus();
                return false;
            }

            // The root (ID -1) counts here, so a top-level category can be created while the root
            // is selected.
            if (_SelectedWaitingRoom.IsCategory || _SelectedWaitingRoom.WaitingRoomID == -1)
            {
                // For a new category this becomes the parent ID, which is -1 when the category is
                // created under the root.
                long iParent = _SelectedWaitingRoom.WaitingRoomID;
                CostCenterBase cc = GetSelectedCC(cmbMandantCat);
                if (this._IsNewWRCategory)
                {
                    // Passing true checks only against categories, so a category may share its
                    // name with a room on the same cost centre.
                    if (!CheckUniqueName(_tbWRCatName.Text.Trim(), -1, true, cc != null ? cc.ID : 0, cc != null && (cc is CostCenterAnnex) ? ((CostCenterAnnex)cc).AnnexID : 0))
                    {
                        MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryNonUniqueName);
                        _tbWRCatName.Text = string.Empty;
                        _tbWRCatName.Focus();
                        return false;
                    }
                    _SelectedWaitingRoom = new WaitingRoom();
                    this._IsNewWRCategory = false;
                    _SelectedWaitingRoom.ParentWaitingRoomID = iParent;
                }
                else if (!CheckUniqueName(_tbWRCatName.Text.Trim(), _SelectedWaitingRoom.WaitingRoomID, true, cc != null ? cc.ID : 0, cc != null && (cc is CostCenterAnnex) ? ((CostCenterAnnex)cc).AnnexID : 0))
                {
                    MessageDialog.ShowError(this, SR.WaitingRoomEditUserManagementPage_MsgLannetor_WRCategoryNonUniqueName);
                    _tbWRCatName.Text = _SelectedWaitingRoom.WaitingRoomName;
                    _tbWRCatName.Focus();
                    return false;
                }

                SetHasChanged(false);
                _SelectedWaitingRoom.WaitingRoomName = this._tbWRCatName.Text.Trim();
                _SelectedWaitingRoom.Description = this._tbWRCatDescription.Text;
                _SelectedWaitingRoom.ClearAfterCall = false;
                _SelectedWaitingRoom.ClearEveryDay = false;
                // Categories are always stored active, with both clear options off. Only rooms use
                // those settings.
                _SelectedWaitingRoom.IsActive = true;
                _SelectedWaitingRoom.IsCategory = true;
                _SelectedWaitingRoom.PartyID = ((Party)World.Instance.CurrentUser.Organisation).ID;
                // The same cost-centre and annex rule as for rooms: an annex ID of 0 means the
                // category is tied to the cost centre itself.
                _SelectedWaitingRoom.CostCenterId = cc.ID;
                if (cc is CostCenterAnnex)
                {
                    _SelectedWaitingRoom.CostCenterAnnexId = ((CostCenterAnnex)cc).AnnexID;
                }
                else
                {
                    _SelectedWaitingRoom.CostCenterAnnexId = 0;
                }

                IWaitingRoomService service = ServiceManager.GetService<IWaitingRoomService>();
                _SelectedWaitingRoom = service.CreateWaitingRoom(_SelectedWaitingRoom);

                this._gbWRCategoryDetail.Enabled = false;
                // Unlike SaveWR, no RefreshAppWaitingRooms call follows a category save.
                this.AfterWRUpdate();
            }
            return true;
        }
        /// <summary>
        /// Enables the category Save button for any non-blank name.
        /// </summary>
        private void _tbWRCatName_TextChanged(object sender, EventArgs e)
        {
            if (_tbWRCatName.TextLength > 0 && _tbWRCatName.Text.Trim() != string.Empty)
            {
                _bSaveCat.Enabled = true;
            }
        }
        /// <summary>
        /// Sets annex rows in italics in the category combo, the same as cmbMandant_InitializeRow.
        /// </summary>
        private void cmbMandantCat_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if ((e.Row != null) && (e.Row.Cells["container"] != null))
            {
                CostCenterBase cc = e.Row.Cells["container"].Value as CostCenterBase;
                if (cc != null && (cc is CostCenterAnnex))
                {
                    e.Row.CellAppearance.FontData.Italic = DefaultableBoolean.True;
                }
            }
        }

        /// <summary>
        /// Hides the helper columns of the category combo, the same as for cmbMandant.
        /// </summary>
        private void cmbMandantCat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.ActiveRowAppearance = null;
            e.Layout.Bands[0].Columns["container"].Hidden = true;
            e.Layout.Bands[0].Columns["id"].Hidden = true;
        }

        /// <summary>
        /// Category counterpart of cmbMandant_RowSelected, which enables _bSaveCat instead.
        /// </summary>
        private void cmbMandantCat_RowSelected(object sender, RowSelectedEventArgs e)
        {
            if (!_SetByPrg && cmbMandantCat.ActiveRow != null)
            {
                _bSaveCat.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the base discard first, then resets the page as the Cancel button does.
        /// </summary>
        protected override void Discard(EventArgs e)
        {
            // After the base discard, the page is reset to the selected record, read-only.
            base.Discard(e);
            _bCancel_Click(null, null);
        }

        /// <summary>
        /// The category Cancel button shares the room Cancel's reset.
        /// </summary>
        private void _bCancelCat_Click(object sender, EventArgs e)
        {
            _bCancel_Click(null, null);
        }

        /// <summary>
        /// Shared by the three check boxes. Any change made by the user enables the room Save
        /// button.
        /// </summary>
        private void WRDetails_CheckedChanged(object sender, EventArgs e)
        {
            if (!_SetByPrg)
            {
                _bSave.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container. Disposing it releases the components
            // registered with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. Sizes, positions and most texts come from the resource file, button
        /// texts from SR, and each control's events are wired to the handlers above. Both combos
        /// use DropDownList style, so only listed rows can be chosen. All four text boxes are
        /// registered with the base class's mandatory-field extender, with IsMandatoryField set to
        /// false.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitingRoomEditUserManagementPage));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this._pTreeView = new System.Windows.Forms.Panel();
            this._gbTreeView = new System.Windows.Forms.GroupBox();
            this._tvWaitingRooms = new System.Windows.Forms.TreeView();
            this._bDelete = new System.Windows.Forms.Button();
            this._bEdit = new System.Windows.Forms.Button();
            this._bWaitingRoomNew = new System.Windows.Forms.Button();
            this._bCategoryNew = new System.Windows.Forms.Button();
            this._gbWRCategoryDetail = new System.Windows.Forms.GroupBox();
            this.cmbMandantCat = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label3 = new System.Windows.Forms.Label();
            this._bCancelCat = new System.Windows.Forms.Button();
            this._bSaveCat = new System.Windows.Forms.Button();
            this._tbWRCatName = new System.Windows.Forms.TextBox();
            this._tbWRCatDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._pDetail = new System.Windows.Forms.Panel();
            this._gbWaitingRoomDetail = new System.Windows.Forms.GroupBox();
            this.cmbMandant = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label4 = new System.Windows.Forms.Label();
            this._bCancel = new System.Windows.Forms.Button();
            this._bSave = new System.Windows.Forms.Button();
            this._cbClearAfterCall = new System.Windows.Forms.CheckBox();
            this._cbClearEveryDay = new System.Windows.Forms.CheckBox();
            this._cbIsActive = new System.Windows.Forms.CheckBox();
            this._tbWRName = new System.Windows.Forms.TextBox();
            this._tbWRDescription = new System.Windows.Forms.TextBox();
            this._lWRDescription = new System.Windows.Forms.Label();
            this._lWRName = new System.Windows.Forms.Label();
            this._pTreeView.SuspendLayout();
            this._gbTreeView.SuspendLayout();
            this._gbWRCategoryDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMandantCat)).BeginInit();
            this._pDetail.SuspendLayout();
            this._gbWaitingRoomDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMandant)).BeginInit();
            this.SuspendLayout();
            // 
            // _pTreeView
            // 
            this._pTreeView.Controls.Add(this._gbTreeView);
            resources.ApplyResources(this._pTreeView, "_pTreeView");
            this._pTreeView.Name = "_pTreeView";
            // 
            // _gbTreeView
            // 
            this._gbTreeView.Controls.Add(this._tvWaitingRooms);
            this._gbTreeView.Controls.Add(this._bDelete);
            this._gbTreeView.Controls.Add(this._bEdit);
            this._gbTreeView.Controls.Add(this._bWaitingRoomNew);
            this._gbTreeView.Controls.Add(this._bCategoryNew);
            resources.ApplyResources(this._gbTreeView, "_gbTreeView");
            this._gbTreeView.Name = "_gbTreeView";
            this._gbTreeView.TabStop = false;
            // 
            // _tvWaitingRooms
            // 
            this._tvWaitingRooms.HideSelection = false;
            resources.ApplyResources(this._tvWaitingRooms, "_tvWaitingRooms");
            this._tvWaitingRooms.Name = "_tvWaitingRooms";
            this._tvWaitingRooms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._tvWaitingRooms_AfterSelect);
            // 
            // _bDelete
            // 
            resources.ApplyResources(this._bDelete, "_bDelete");
            this._bDelete.Name = "_bDelete";
            this._bDelete.Text = SR.WaitingRoomEditUserManagementPage_BtnDelete;
            this._bDelete.UseVisualStyleBackColor = true;
            this._bDelete.Click += new System.EventHandler(this._bDelete_Click);
            // 
            // _bEdit
            // 
            resources.ApplyResources(this._bEdit, "_bEdit");
            this._bEdit.Name = "_bEdit";
            this._bEdit.Text = SR.WaitingRoomEditUserManagementPage_BtnEdit;
            this._bEdit.UseVisualStyleBackColor = true;
            this._bEdit.Click += new System.EventHandler(this._bEdit_Click);
            // 
            // _bWaitingRoomNew
            // 
            resources.ApplyResources(this._bWaitingRoomNew, "_bWaitingRoomNew");
            this._bWaitingRoomNew.Name = "_bWaitingRoomNew";
            this._bWaitingRoomNew.Text = SR.WaitingRoomEditUserManagementPage_BtnCreateWaitingRoom;
            this._bWaitingRoomNew.UseVisualStyleBackColor = true;
            this._bWaitingRoomNew.Click += new System.EventHandler(this._bWaitingRoomNew_Click);
            // 
            // _bCategoryNew
            // 
            resources.ApplyResources(this._bCategoryNew, "_bCategoryNew");
            this._bCategoryNew.Name = "_bCategoryNew";
            this._bCategoryNew.Text = SR.WaitingRoomEditUserManagementPage_BtnCreateWaitingRoomCategory;
            this._bCategoryNew.UseVisualStyleBackColor = true;
            this._bCategoryNew.Click += new System.EventHandler(this._bCategoryNew_Click);
            // 
            // _gbWRCategoryDetail
            // 
            this._gbWRCategoryDetail.Controls.Add(this.cmbMandantCat);
            this._gbWRCategoryDetail.Controls.Add(this.label3);
            this._gbWRCategoryDetail.Controls.Add(this._bCancelCat);
            this._gbWRCategoryDetail.Controls.Add(this._bSaveCat);
            this._gbWRCategoryDetail.Controls.Add(this._tbWRCatName);
            this._gbWRCategoryDetail.Controls.Add(this._tbWRCatDescription);
            this._gbWRCategoryDetail.Controls.Add(this.label1);
            this._gbWRCategoryDetail.Controls.Add(this.label2);
            resources.ApplyResources(this._gbWRCategoryDetail, "_gbWRCategoryDetail");
            this._gbWRCategoryDetail.Name = "_gbWRCategoryDetail";
            this._gbWRCategoryDetail.TabStop = false;
            // 
            // cmbMandantCat
            // 
            this.cmbMandantCat.CheckedListSettings.CheckStateMember = "";
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Appearance = appearance1;
            this.cmbMandantCat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbMandantCat.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cmbMandantCat.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.cmbMandantCat.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbMandantCat.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.cmbMandantCat.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbMandantCat.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.CellAppearance = appearance8;
            this.cmbMandantCat.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbMandantCat.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.cmbMandantCat.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbMandantCat.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.RowAppearance = appearance11;
            this.cmbMandantCat.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.cmbMandantCat.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.cmbMandantCat.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbMandantCat.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbMandantCat.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbMandantCat.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbMandantCat, "cmbMandantCat");
            this.cmbMandantCat.Name = "cmbMandantCat";
            this.cmbMandantCat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbMandantCat_InitializeLayout);
            this.cmbMandantCat.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.cmbMandantCat_InitializeRow);
            this.cmbMandantCat.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cmbMandantCat_RowSelected);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _bCancelCat
            // 
            resources.ApplyResources(this._bCancelCat, "_bCancelCat");
            this._bCancelCat.Name = "_bCancelCat";
            this._bCancelCat.Text = SR.WaitingRoomEditUserManagementPage_BtnCancel;
            this._bCancelCat.UseVisualStyleBackColor = true;
            this._bCancelCat.Click += new System.EventHandler(this._bCancelCat_Click);
            // 
            // _bSaveCat
            // 
            resources.ApplyResources(this._bSaveCat, "_bSaveCat");
            this._bSaveCat.Name = "_bSaveCat";
            this._bSaveCat.Text = SR.WaitingRoomEditUserManagementPage_BtnSave;
            this._bSaveCat.UseVisualStyleBackColor = true;
            this._bSaveCat.Click += new System.EventHandler(this._bSaveCat_Click);
            // 
            // _tbWRCatName
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbWRCatName, resources.GetString("_tbWRCatName.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbWRCatName, null);
            this.mandatoryFieldExtender.SetForceInput(this._tbWRCatName, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbWRCatName, false);
            resources.ApplyResources(this._tbWRCatName, "_tbWRCatName");
            this._tbWRCatName.Name = "_tbWRCatName";
            this.mandatoryFieldExtender.SetSortIndex(this._tbWRCatName, -1);
            this._tbWRCatName.TextChanged += new System.EventHandler(this._tbWRCatName_TextChanged);
            // 
            // _tbWRCatDescription
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbWRCatDescription, resources.GetString("_tbWRCatDescription.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbWRCatDescription, null);
            this.mandatoryFieldExtender.SetForceInput(this._tbWRCatDescription, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbWRCatDescription, false);
            resources.ApplyResources(this._tbWRCatDescription, "_tbWRCatDescription");
            this._tbWRCatDescription.Name = "_tbWRCatDescription";
            this.mandatoryFieldExtender.SetSortIndex(this._tbWRCatDescription, -1);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _pDetail
            // 
            this._pDetail.Controls.Add(this._gbWaitingRoomDetail);
            this._pDetail.Controls.Add(this._gbWRCategoryDetail);
            resources.ApplyResources(this._pDetail, "_pDetail");
            this._pDetail.Name = "_pDetail";
            // 
            // _gbWaitingRoomDetail
            // 
            this._gbWaitingRoomDetail.Controls.Add(this.cmbMandant);
            this._gbWaitingRoomDetail.Controls.Add(this.label4);
            this._gbWaitingRoomDetail.Controls.Add(this._bCancel);
            this._gbWaitingRoomDetail.Controls.Add(this._bSave);
            this._gbWaitingRoomDetail.Controls.Add(this._cbClearAfterCall);
            this._gbWaitingRoomDetail.Controls.Add(this._cbClearEveryDay);
            this._gbWaitingRoomDetail.Controls.Add(this._cbIsActive);
            this._gbWaitingRoomDetail.Controls.Add(this._tbWRName);
            this._gbWaitingRoomDetail.Controls.Add(this._tbWRDescription);
            this._gbWaitingRoomDetail.Controls.Add(this._lWRDescription);
            this._gbWaitingRoomDetail.Controls.Add(this._lWRName);
            resources.ApplyResources(this._gbWaitingRoomDetail, "_gbWaitingRoomDetail");
            this._gbWaitingRoomDetail.Name = "_gbWaitingRoomDetail";
            this._gbWaitingRoomDetail.TabStop = false;
            // 
            // cmbMandant
            // 
            this.cmbMandant.CheckedListSettings.CheckStateMember = "";
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Appearance = appearance13;
            this.cmbMandant.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbMandant.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.cmbMandant.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.cmbMandant.DisplayLayout.MaxColScrollRegions = 1;
            this.cmbMandant.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.cmbMandant.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cmbMandant.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.CellAppearance = appearance20;
            this.cmbMandant.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cmbMandant.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            resources.ApplyResources(appearance22, "appearance22");
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            appearance22.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.cmbMandant.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cmbMandant.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.RowAppearance = appearance23;
            this.cmbMandant.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            this.cmbMandant.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.cmbMandant.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cmbMandant.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cmbMandant.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cmbMandant.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.cmbMandant, "cmbMandant");
            this.cmbMandant.Name = "cmbMandant";
            this.cmbMandant.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cmbMandant_InitializeLayout);
            this.cmbMandant.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.cmbMandant_InitializeRow);
            this.cmbMandant.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.cmbMandant_RowSelected);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _bCancel
            // 
            resources.ApplyResources(this._bCancel, "_bCancel");
            this._bCancel.Name = "_bCancel";
            this._bCancel.Text = SR.WaitingRoomEditUserManagementPage_BtnCancel;
            this._bCancel.UseVisualStyleBackColor = true;
            this._bCancel.Click += new System.EventHandler(this._bCancel_Click);
            // 
            // _bSave
            // 
            resources.ApplyResources(this._bSave, "_bSave");
            this._bSave.Name = "_bSave";
            this._bSave.Text = SR.WaitingRoomEditUserManagementPage_BtnSave;
            this._bSave.UseVisualStyleBackColor = true;
            this._bSave.Click += new System.EventHandler(this._bSave_Click);
            // 
            // _cbClearAfterCall
            // 
            resources.ApplyResources(this._cbClearAfterCall, "_cbClearAfterCall");
            this._cbClearAfterCall.Checked = true;
            this._cbClearAfterCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbClearAfterCall.Name = "_cbClearAfterCall";
            this._cbClearAfterCall.Text = SR.WaitingRoomEditUserManagementPage_CBClearAfterCall;
            this._cbClearAfterCall.UseVisualStyleBackColor = true;
            this._cbClearAfterCall.CheckedChanged += new System.EventHandler(this.WRDetails_CheckedChanged);
            // 
            // _cbClearEveryDay
            // 
            resources.ApplyResources(this._cbClearEveryDay, "_cbClearEveryDay");
            this._cbClearEveryDay.Checked = true;
            this._cbClearEveryDay.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbClearEveryDay.Name = "_cbClearEveryDay";
            this._cbClearEveryDay.Text = SR.WaitingRoomEditUserManagementPage_CBClearEveryDay;
            this._cbClearEveryDay.UseVisualStyleBackColor = true;
            this._cbClearEveryDay.CheckedChanged += new System.EventHandler(this.WRDetails_CheckedChanged);
            // 
            // _cbIsActive
            // 
            resources.ApplyResources(this._cbIsActive, "_cbIsActive");
            this._cbIsActive.Checked = true;
            this._cbIsActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbIsActive.Name = "_cbIsActive";
            this._cbIsActive.Text = SR.WaitingRoomEditUserManagementPage_CBActive;
            this._cbIsActive.UseVisualStyleBackColor = true;
            this._cbIsActive.CheckedChanged += new System.EventHandler(this.WRDetails_CheckedChanged);
            // 
            // _tbWRName
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbWRName, resources.GetString("_tbWRName.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbWRName, null);
            this.mandatoryFieldExtender.SetForceInput(this._tbWRName, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbWRName, false);
            resources.ApplyResources(this._tbWRName, "_tbWRName");
            this._tbWRName.Name = "_tbWRName";
            this.mandatoryFieldExtender.SetSortIndex(this._tbWRName, -1);
            this._tbWRName.TextChanged += new System.EventHandler(this._tbWRName_TextChanged);
            // 
            // _tbWRDescription
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbWRDescription, resources.GetString("_tbWRDescription.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbWRDescription, null);
            this.mandatoryFieldExtender.SetForceInput(this._tbWRDescription, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbWRDescription, false);
            resources.ApplyResources(this._tbWRDescription, "_tbWRDescription");
            this._tbWRDescription.Name = "_tbWRDescription";
            this.mandatoryFieldExtender.SetSortIndex(this._tbWRDescription, -1);
            this._tbWRDescription.TextChanged += new System.EventHandler(this._tbWRDescription_TextChanged);
            // 
            // _lWRDescription
            // 
            resources.ApplyResources(this._lWRDescription, "_lWRDescription");
            this._lWRDescription.Name = "_lWRDescription";
            // 
            // _lWRName
            // 
            resources.ApplyResources(this._lWRName, "_lWRName");
            this._lWRName.Name = "_lWRName";
            // 
            // WaitingRoomEditUserManagementPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pDetail);
            this.Controls.Add(this._pTreeView);
            this.Name = "WaitingRoomEditUserManagementPage";
            this._pTreeView.ResumeLayout(false);
            this._gbTreeView.ResumeLayout(false);
            this._gbWRCategoryDetail.ResumeLayout(false);
            this._gbWRCategoryDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMandantCat)).EndInit();
            this._pDetail.ResumeLayout(false);
            this._gbWaitingRoomDetail.ResumeLayout(false);
            this._gbWaitingRoomDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMandant)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
