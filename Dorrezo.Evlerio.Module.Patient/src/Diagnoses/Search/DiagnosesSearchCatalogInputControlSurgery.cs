/*
 * Shows the catalog tree for one search window: a top-ten entry and a custom-categories node
 * filled from the diagnoses service. Users can create, edit, delete and reorder categories, and
 * can link diagnoses or ops to them. OnLoad copies the diagnosis-or-ops flag and the user id from
 * the enclosing DiagnosesSearchWindow, and takes the patient id from the patient record service.
 * Every visibility change after the first rebuilds the tree from those values. Context-menu tools,
 * the Delete key and drag-and-drop all change data through the service, and most of them rebuild
 * the tree afterwards. _Categories, _UserId, _PatientId and _IsDiagnosis are shared by all of
 * these paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Ops = Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
    /// <summary>
    /// Summary description for DiagnosesSearchCatalogInputControlSurgery.
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesSearchCatalogInputControlSurgery : SearchCatalogInputControl
    {
        /// <summary>
        /// Chooses between diagnoses and ops: it picks the top node label, the categories loaded,
        /// and which label is selected after a rebuild.
        /// </summary>
        private bool _IsDiagnosis;
        /// <summary>
        /// Zero loads the common categories; any other value loads this user's categories, together
        /// with those of organisation users who share one of the user's care providers.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// Stays 0 when there is no current patient or its PatientID is -1; OnVisibleChanged then
        /// shows an information node instead of the categories.
        /// </summary>
        private long _PatientId;
        /// <summary>
        /// Root categories from the last rebuild; replaced on each rebuild and handed to
        /// CategoryDialog so it sees the current set.
        /// </summary>
        private ICollection<Category> _Categories;
        /// <summary>
        /// Lets OnVisibleChanged skip its first call, so the tree is built only from the second
        /// visibility change on.
        /// </summary>
        private bool _InitializationCompleted;
        private IScheinManagementService _SmService;

        #region diagnoses service properties
        /// <summary>
        /// Resolved lazily and cached in _SmService, so the service lookup runs at most once after
        /// it succeeds; throws if the service is not registered.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }

                return _SmService;
            }
        }
        #endregion


        #region designer definitions
        /// <summary>
        /// Dock areas on all four sides that host the toolbars of ultraToolbarsManager.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchInputCatalogControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchInputCatalogControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchInputCatalogControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SearchInputCatalogControl_Toolbars_Dock_Area_Bottom;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region c'tor
        public DiagnosesSearchCatalogInputControlSurgery()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Overrides of Control
        /// <summary>
        /// <see cref="UserControl.OnLoad"/>
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The control must sit inside a DiagnosesSearchWindow when it loads, because the
            // result is used here without a null check.
            DiagnosesSearchWindow diagnosesSearchWindow = this.GetDiagnosesSearchWindow(this);

            _IsDiagnosis = diagnosesSearchWindow.IsDiagnosis;
            _UserId = diagnosesSearchWindow.UserId;

            // The patient id is copied only once, at load; a patient who becomes current later is
            // not picked up by this control.
            Dorrezo.Evlerio.Client.Services.IPatientRecordService patientRecordService =
                (Dorrezo.Evlerio.Client.Services.IPatientRecordService)Dorrezo.Evlerio.Client.Services.ServiceManager.GetService(typeof(Dorrezo.Evlerio.Client.Services.IPatientRecordService));

            if (patientRecordService.CurrentPatient != null)
            {
                if (patientRecordService.CurrentPatient.PatientID != -1)
                {
                    _PatientId = patientRecordService.CurrentPatient.PatientID;
                }
            }
        }

        /// <summary>
        /// <seealso cref="Control.Dispose"/>
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Visible is not checked, so every later change, whether showing or hiding, rebuilds
            // the tree.
            if (!_InitializationCompleted)
            {
                _InitializationCompleted = true;
                return;
            }

            // Set around the rebuild; the finally block clears it even when a service call throws.
            InProgress = true;

            try
            {
                if (_PatientId > 0)
                {
                    AddSurgeryBasedDiagnosisToTree();
                }
                else
                {
                    AddInformationTree();
                }
            }
            finally
            {
                InProgress = false;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Replaces the whole tree with one message node, wrapping it over several lines at a label
        /// width of 375 pixels, when no patient is known.
        /// </summary>
        private void AddInformationTree()
        {
            ultraTreeCatalog.Nodes.Clear();
            ultraTreeCatalog.Nodes.Add(string.Format(SR.DiagnosesView_NoPatientAvailable, SR.DiagnosesView_SurgeryBasedSearch));
            ultraTreeCatalog.ShowLines = false;
            ultraTreeCatalog.Nodes.Override.Multiline = DefaultableBoolean.True;
            ultraTreeCatalog.Nodes.Override.MaxLabelWidth = 375;
        }

        /// <summary>
        /// Walks up the Parent chain recursively and returns the nearest ancestor of type
        /// DiagnosesSearchWindow, or null once it reaches a control with no parent.
        /// </summary>
        private DiagnosesSearchWindow GetDiagnosesSearchWindow(Control dscics)
        {
            if (dscics.Parent == null)
                return null;
            else if (dscics.Parent is DiagnosesSearchWindow)
                return (DiagnosesSearchWindow)dscics.Parent;
            else
                return GetDiagnosesSearchWindow(dscics.Parent);
        }

        private void AddSurgeryBasedDiagnosisToTree()
        {
            // Clearing first makes each call a full rebuild, so create, edit and delete can simply
            // call this method again to refresh.
            ultraTreeCatalog.Nodes.Clear();
            #region surgery based diagnoses or ops
            if (_IsDiagnosis)
            {
                // The label string is also the node key; later code finds and recognises these
                // root nodes by that key.
                ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_Top10);
            }
            else
            {
                ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_TopTenOps);
            }
            UltraTreeNode customNode = ultraTreeCatalog.Nodes.Add(SR.DiagnosesView_CustomCategories);

            // The service is disposed as soon as the categories are loaded.
            using (IDiagnosesService navBarService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                //if no user is specified return the common custom categories view
                //else the the user list is created and custom categories associated with the user will also be returned
                if (_UserId == 0)
                    _Categories = navBarService.LoadCategories(_IsDiagnosis);
                else
                {
                    // Collects the ids of organisation users who share at least one care provider
                    // with the current user. For example, if the current user has providers A and
                    // B and another user has only B, that user's id is added once, when B is
                    // checked.
                    List<long> careProviderUsers = new List<long>();
                    //search the others users
                    foreach (User u in User.FindByID(_UserId).Organisation.Users)
                    {
                        foreach (CareProvider ueCp in User.FindByID(_UserId).CareProviders)
                        {
                            int ordCP = 0;
                            for (; ordCP < u.CareProviders.Length; ordCP++)
                            {
                                if (u.CareProviders[ordCP].Equals(ueCp))
                                {
                                    careProviderUsers.Add(u.ID);
                                    break;
                                }
                            }
                            // The index is still below the length only if the inner loop broke on
                            // a match; this break stops the middle loop, so each user is added at
                            // most once.
                            if (ordCP < u.CareProviders.Length)
                            {
                                break;
                            }
                        }
                    }
                    CustomBase.Users users = new CustomBase.Users(careProviderUsers.ToArray());

                    _Categories = navBarService.LoadCategoriesOfUser(_UserId, _IsDiagnosis, users);
                }
            }

            UltraTreeNode node;
            UltraTreeNode parentUltraNode;
            // Copies exactly three levels (root, child, grandchild) into the tree; deeper
            // categories are not shown. Each key is CategoryId joined to CategoryName, so id 12
            // with name "Knee" gives the key "12Knee"; AssignToCategory finds nodes by the same
            // key.
            foreach (Category rootCategory in _Categories)
            {
                node = customNode.Nodes.Add(rootCategory.CategoryId + rootCategory.CategoryName, rootCategory.CategoryName);
                // Storing the Category in Tag is how the mouse, key and drag handlers tell
                // category nodes apart from the two fixed root nodes.
                node.Tag = rootCategory;
                foreach (Category category in rootCategory.ChildCategories)
                {
                    parentUltraNode = node.Nodes.Add(category.CategoryId + category.CategoryName, category.CategoryName);
                    parentUltraNode.Tag = category;
                    foreach (Category childCategory in category.ChildCategories)
                    {
                        UltraTreeNode childNode = parentUltraNode.Nodes.Add(childCategory.CategoryId + childCategory.CategoryName, childCategory.CategoryName);
                        childNode.Tag = childCategory;
                    }
                }
            }
            // Nothing ever sets customNode.Tag, so it stays null; EditCategory relies on that to
            // tell root categories apart from nested ones.
            customNode.Expanded = true;

            //select top 10 node on initial load
            if (_IsDiagnosis)
            {
                // Selects the fixed top node by its key, matching the label added at the start of
                // this method.
                ultraTreeCatalog.Nodes[SR.DiagnosesView_Top10].Selected = true;
            }
            else
            {
                ultraTreeCatalog.Nodes[SR.DiagnosesView_TopTenOps].Selected = true;
            }

            #endregion
        }

        /// <summary>
        /// <see cref="SearchCatalogInputControl.UltraTreeCatalog_MouseDown"/>
        /// </summary>
        /// <param name="sender"><see cref="SearchCatalogInputControl.UltraTreeCatalog_MouseDown"/></param>
        /// <param name="e"><see cref="SearchCatalogInputControl.UltraTreeCatalog_MouseDown"/></param>
        protected override void UltraTreeCatalog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            #region surgery based diagnoses or ops
            // Only the right button is handled. The node under the pointer is selected first, so
            // the enabled tools match what the menu will act on.
            if (e.Button == MouseButtons.Right)
            {
                //select node before accessing context menu
                if (ultraTreeCatalog.GetNodeFromPoint(e.Location) != null)
                    ultraTreeCatalog.GetNodeFromPoint(e.Location).Selected = true;

                // Tools[0] is the popup menu and Tools[1] to Tools[3] are create, edit and delete,
                // in the order InitializeComponent adds them. Without a selection, all four are
                // disabled.
                if (ultraTreeCatalog.SelectedNodes.Count == 0)
                {
                    foreach (ToolBase tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = false;
                    }
                }
                else if (ultraTreeCatalog.SelectedNodes[0].Key.Equals(SR.DiagnosesView_CustomCategories))
                {
                    // popup menu, may have been disabled by a click on empty space
                    ultraToolbarsManager.Tools[0].SharedProps.Enabled = true;
                    // add
                    ultraToolbarsManager.Tools[1].SharedProps.Enabled = true;
                    // edit
                    ultraToolbarsManager.Tools[2].SharedProps.Enabled = false;
                    // delete
                    ultraToolbarsManager.Tools[3].SharedProps.Enabled = false;
                }
                else if (ultraTreeCatalog.SelectedNodes[0].Tag is Category)
                {
                    // Every category node at any depth gets create, edit and delete.
                    foreach (ToolBase tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = true;
                    }
                }
                else
                {
                    // Any other node, such as the top-ten node, gets no tools.
                    foreach (ToolBase tool in ultraToolbarsManager.Tools)
                    {
                        tool.SharedProps.Enabled = false;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Processes the selected popupmenu tool
        /// <see cref="SearchCatalogInputControl.UltraToolbarsManager_ToolClick"/>
        /// </summary>
        /// <param name="sender"><see cref="SearchCatalogInputControl.UltraToolbarsManager_ToolClick"/></param>
        /// <param name="e"><see cref="SearchCatalogInputControl.UltraToolbarsManager_ToolClick"/></param>
        protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The base handler runs first. The clicked tool is then matched by key against tool
            // indices 1 to 3, so the tool order from InitializeComponent must stay the same.
            base.UltraToolbarsManager_ToolClick(sender, e);

            #region surgery based diagnoses or ops
            if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[1].Key))
                CreateCategory();

            // For a root category the parent is the custom-categories node, whose Tag is null, so
            // the cast gives null and EditCategory leaves the parent name empty.
            if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[2].Key))
                EditCategory((Category)ultraTreeCatalog.SelectedNodes[0].Tag, (Category)ultraTreeCatalog.SelectedNodes[0].Parent.Tag);

            if (e.Tool.Key.Equals(ultraToolbarsManager.Tools[3].Key))
                DeleteCategory((Category)ultraTreeCatalog.SelectedNodes[0].Tag);
            #endregion
        }

        /// <summary>
        /// Invokes the category dialog for creating catgories
        /// </summary>
        private void CreateCategory()
        {
            // Runs in Create mode with no category to edit. Index 0 is read without a check,
            // because the menu enables this tool only when a node is selected.
            using (CategoryDialog categoryDialog = new CategoryDialog(this, _Categories, DialogMode.Create, null, _UserId, null, _IsDiagnosis))
            {
                // When a category is selected, its key (id joined to name) is handed to the
                // dialog; when the custom-categories node is selected, nothing is passed.
                if (ultraTreeCatalog.SelectedNodes[0].Key != SR.DiagnosesView_CustomCategories)
                    categoryDialog.SelectedNodeName = ultraTreeCatalog.SelectedNodes[0].Key;

                // The tree is rebuilt only when the dialog returns OK; cancelling leaves the
                // current nodes as they are.
                if (categoryDialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddSurgeryBasedDiagnosisToTree();
                }
            }
        }

        /// <summary>
        /// Invokes the category dialog for editing catgories
        /// </summary>
        private void EditCategory(Category category, Category parentCategory)
        {
            // Runs in Edit mode with the category passed in. The current name, and the parent name
            // when there is a parent, are filled in before the dialog opens.
            using (CategoryDialog categoryDialog = new CategoryDialog(this, _Categories, DialogMode.Edit, null, _UserId, category, _IsDiagnosis))
            {
                categoryDialog.CategoryName = category.CategoryName;
                if (parentCategory != null) categoryDialog.ParentCategoryName = parentCategory.CategoryName;

                if (categoryDialog.ShowDialog(this) == DialogResult.OK)
                {
                    AddSurgeryBasedDiagnosisToTree();
                }
            }
        }

        /// <summary>
        /// Deletes the specified category
        /// </summary>
        private void DeleteCategory(Category category)
        {
            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (MessageDialog.YesNo(this, SR.DiagnosesView_ReallyDelete, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                using (IDiagnosesService navBarService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    navBarService.DeleteCategory(category);
                }

                AddSurgeryBasedDiagnosisToTree();
                // After a rebuild there are exactly two root nodes, so the last one is the
                // custom-categories node; it gets the selection.
                ultraTreeCatalog.Nodes[ultraTreeCatalog.Nodes.Count - 1].Selected = true;
            }
        }


        /// <summary>
        /// Removes the specified category on entry
        /// <seealso cref="SearchCatalogInputControl.UltraTreeCatalog_KeyDown"/>
        /// </summary>
        protected override void UltraTreeCatalog_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled, and only for a selected node that carries a
            // Category, so the fixed root nodes cannot be deleted this way.
            if (e.KeyCode == Keys.Delete)
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag is Category)
                {
                    DeleteCategory((Category)ultraTreeCatalog.SelectedNodes[0].Tag);
                }
            }
        }

        /// <summary>
        /// Start drag and drop categories
        /// <seealso cref="UltraTreeCatalog_SelectionDragStart(object,EventArgs)"/>
        /// </summary>
        private void UltraTreeCatalog_SelectionDragStart(object sender, EventArgs e)
        {
            // Only category nodes start a drag; the tree node itself is the drag payload, with
            // Move as the only allowed effect.
            if (ultraTreeCatalog.SelectedNodes.Count == 0)
                return;

            if (ultraTreeCatalog.SelectedNodes[0].Tag is Category)
            {
                this.DoDragDrop(ultraTreeCatalog.SelectedNodes[0], DragDropEffects.Move);
            }
        }
        
        /// <summary>
        /// <seealso cref="UltraTreeCatalog_DragOver"/>
        /// </summary>
        private void UltraTreeCatalog_DragOver(object sender, DragEventArgs e)
        {
            // Without a current schein the handler returns before setting any effect.
            if (this.SmService.CurrentSchein == null)
                return;

            Point point = this.PointToClient(new Point(e.X, e.Y));
            UltraTreeNode dropNode = ultraTreeCatalog.GetNodeFromPoint(point);
            UltraTreeNode dragNode = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;
            // Move is allowed when a category is dragged onto a sibling or onto its own parent.
            // Link is allowed when a Diagnosis or Ops node is dragged onto a category. Everything
            // else gets None.
            if (dropNode != null && dragNode != null
                && dropNode != dragNode
                && dragNode.Tag is Category
                && (dropNode.Parent == dragNode.Parent || dropNode == dragNode.Parent))
                e.Effect = DragDropEffects.Move;
            else if (dropNode != null && dragNode != null
                && (dragNode.Tag is Diagnosis || dragNode.Tag is Ops.Ops)
                && dropNode.Tag is Category)
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }
     
        /// <summary>
        /// <seealso cref="UltraTreeCatalog_DragDrop"/>
        /// </summary>
        private void UltraTreeCatalog_DragDrop(object sender, DragEventArgs e)
        {
            // Only UltraTreeNode payloads are handled; any other data dropped here is ignored.
            if (e.Data.GetDataPresent(typeof(UltraTreeNode)))
            {
                UltraTreeNode dragNode = e.Data.GetData(typeof(UltraTreeNode)) as UltraTreeNode;
                Point point = this.PointToClient(new Point(e.X, e.Y));
                UltraTreeNode dropNode = ultraTreeCatalog.GetNodeFromPoint(point);

                //select the sibling by drop it on the target node
                //and move the selected node behind the target with the same parent
                if (dragNode.Tag is Category)
                {
                    // Sibling drop: the dragged node is placed right after the target. The target
                    // index is read after the removal. For example, with siblings A, B, C,
                    // dropping A onto C leaves B, C; C is now at index 1, so A goes to index 2,
                    // giving B, C, A.
                    if (dropNode != null && dropNode.Parent == dragNode.Parent && (dropNode != dragNode))
                    {
                        dropNode.Parent.Nodes.Remove(dragNode);
                        dropNode.Parent.Nodes.Insert(dropNode.Index + 1, dragNode);
                        SaveCategorySequence(dropNode.Parent);
                    }
                    // Dropping a category onto its own parent moves it to the first position among
                    // its siblings.
                    if (dropNode != null && dropNode == dragNode.Parent && (dropNode != dragNode))
                    {
                        dropNode.Nodes.Remove(dragNode);
                        dropNode.Nodes.Insert(0, dragNode);
                        SaveCategorySequence(dropNode);
                    }
                }

                //drop the selected node in the target node if it has the same parent
                if (dragNode.Tag is Diagnosis || dragNode.Tag is Ops.Ops)
                {
                    // No Link check is repeated here; AssignToCategory reads dropNode.Tag as the
                    // target category.
                    AssignToCategory(dragNode, dropNode);
                }
            }
        }
        
        /// <summary>
        /// Numbers the children 1 to n in their current tree order and saves each category on its
        /// own. Every child node must carry a Category in Tag.
        /// </summary>
        private void SaveCategorySequence(UltraTreeNode parentNode)
        {
            int iSequence = 1;
            using (IDiagnosesService navBarService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                foreach (UltraTreeNode node in parentNode.Nodes)
                {
                    Category category = node.Tag as Category;
                    category.Sequence = iSequence;
                    navBarService.SaveCategorySequence(category);
                    iSequence++;
                }
            }
        }
        
        private void AssignToCategory(UltraTreeNode dragNode, UltraTreeNode dropNode)
        {
            // The target category comes from the drop node's Tag; DragOver offers Link only when
            // that Tag is a Category.
            Category category = dropNode.Tag as Category;
            CustomBase customBase = null;
            // Entries that are already custom are copied field by field into a new CustomBase,
            // without another save.
            if (dragNode.Tag is CustomDiagnosis || dragNode.Tag is Ops.CustomOps)
            {
                ICustomBase custom = (ICustomBase)dragNode.Tag;

                customBase = new CustomBase(
                    custom.CustomId,
                    custom.CustomText,
                    custom.FK6003,
                    custom.FK6004,
                    custom.FK6006,
                    custom.FK6008,
                    custom.PatientId,
                    custom.ScheinId,
                    custom.UserId,
                    custom.CreateDate,
                    custom.Diagnosis,
                    custom.Ops
                    );
            }
            #region surgery based diagnoses or ops
            //if diagnosis or ops the custombase object will be created
            if (dragNode.Tag.GetType() == typeof(Diagnosis))
            {
                // These branches compare exact types, so an instance of a subclass is not matched
                // here. A plain Diagnosis or Ops is first saved as a new custom entry.
                Diagnosis dia = ((Diagnosis)dragNode.Tag);
                customBase = CreateCustomBase(dia);
            }

            if (dragNode.Tag.GetType() == typeof(Ops.Ops))
            {
                Ops.Ops ops = ((Ops.Ops)dragNode.Tag);
                customBase = CreateCustomBase(ops);
            }
            #endregion

            // Any exception from the assignment or from the later selection is shown to the user
            // in a message dialog and goes no further.
            try
            {
                using (IDiagnosesService navBarService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    navBarService.AssignCustomDiagnosisToCategory(customBase, category);
                }
                // Finds the target category's node again by the same id-plus-name key used when
                // the tree was built, and selects it.
                ultraTreeCatalog.GetNodeByKey(category.CategoryId + category.CategoryName).Selected = true;
            }
            catch (Exception ex)
            {
                MessageDialog.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Creates the custombase object with the specified diagnosis
        /// </summary>
        /// <param name="dia"></param>
        /// <returns></returns>
        private CustomBase CreateCustomBase(Diagnosis dia)
        {
            // Builds an empty custom entry for the diagnosis: id 0, empty text, no sureness or
            // side, and empty TNM lists. The schein id falls back to -1 when there is no current
            // schein.
            CustomBase customBase = new CustomBase(
                    0,//customId
                    string.Empty,//custom text
                    DiagnosticSureness.None,//diagnosticSureness
                    SideLocalization.None,//sidelocalization
                    new List<string>(),//tnmTCriteria
                    new List<string>(),//tnmTCriteria
                    _PatientId,
                    SmService.CurrentSchein == null ? -1 : SmService.CurrentSchein.ScheinId,
                    _UserId,
                    null,//createDate
                dia,
                    null

                    );
            using (IDiagnosesService navBarService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // The object returned by the service replaces the local one, so the caller
                // receives whatever the save hands back.
                customBase = navBarService.SaveCustomDiagnosis(customBase);
            }
            return customBase;
        }

        /// <summary>
        /// Creates the custombase object with the specified ops
        /// </summary>
        /// <param name="ops"></param>
        /// <returns></returns>
        private CustomBase CreateCustomBase(Ops.Ops ops)
        {
            // Same as the diagnosis overload, except the diagnosis slot is null and the ops object
            // is passed instead.
            CustomBase customBase = new CustomBase(
                    0,//customId
                    string.Empty,//custom text
                    DiagnosticSureness.None,//diagnosticSureness
                    SideLocalization.None,//sidelocalization
                    new List<string>(),//tnmTCriteria
                    new List<string>(),//tnmTCriteria
                    _PatientId,
                    SmService.CurrentSchein == null ? -1 : SmService.CurrentSchein.ScheinId,
                    _UserId,
                    null,//createDate
                null,
                ops

                    );
            using (IDiagnosesService navBarService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // The saved entry returned by the service is what AssignToCategory then links to
                // the category.
                customBase = navBarService.SaveCustomDiagnosis(customBase);
            }
            return customBase;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet _1_ultraTreeColumnSet_1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _0_ultraToolBar_Categories_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolBar_Categories");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesSearchCatalogInputControlSurgery));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool pptCategories = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenu_Categories");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool _1_pptCategories = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popupMenu_Categories");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCategoriesCreateCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie anlegen");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCategoriesEditCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCategoriesRemoveCategory = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie löschen");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCategoriesCreateCategory1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie anlegen");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCategoriesEditCategory1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool btCategoriesRemoveCategory1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Kategorie löschen");
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            this.ultraTreeCatalog.AllowDrop = true;
            this.ultraTreeCatalog.ColumnSettings.RootColumnSet = _1_ultraTreeColumnSet_1;
            this.ultraToolbarsManager.SetContextMenuUltra(this.ultraTreeCatalog, "popupMenu_Categories");
            this.ultraTreeCatalog.SelectionDragStart += new System.EventHandler(this.UltraTreeCatalog_SelectionDragStart);
            this.ultraTreeCatalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraTreeCatalog_MouseDown);
            this.ultraTreeCatalog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraTreeCatalog_KeyDown);
            this.ultraTreeCatalog.DragOver += new System.Windows.Forms.DragEventHandler(this.UltraTreeCatalog_DragOver);
            this.ultraTreeCatalog.DragDrop += new System.Windows.Forms.DragEventHandler(this.UltraTreeCatalog_DragDrop);
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            _0_ultraToolBar_Categories_Toolbar.DockedColumn = 0;
            _0_ultraToolBar_Categories_Toolbar.DockedRow = 0;
            resources.ApplyResources(_0_ultraToolBar_Categories_Toolbar, "ultraToolbar1");
            _0_ultraToolBar_Categories_Toolbar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            pptCategories});
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _0_ultraToolBar_Categories_Toolbar});
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            _1_pptCategories.SharedProps.Caption = resources.GetString("resource.Caption");
            _1_pptCategories.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btCategoriesCreateCategory,
            btCategoriesEditCategory,
            btCategoriesRemoveCategory});
            btCategoriesCreateCategory1.SharedProps.Caption = resources.GetString("resource.Caption1");
            btCategoriesCreateCategory1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            btCategoriesEditCategory1.SharedProps.Caption = resources.GetString("resource.Caption2");
            btCategoriesRemoveCategory1.SharedProps.Caption = resources.GetString("resource.Caption3");
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _1_pptCategories,
            btCategoriesCreateCategory1,
            btCategoriesEditCategory1,
            btCategoriesRemoveCategory1});
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchInputCatalogControl_Toolbars_Dock_Area_Left, "_SearchInputCatalogControl_Toolbars_Dock_Area_Left");
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left.Name = "_SearchInputCatalogControl_Toolbars_Dock_Area_Left";
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchInputCatalogControl_Toolbars_Dock_Area_Right, "_SearchInputCatalogControl_Toolbars_Dock_Area_Right");
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right.Name = "_SearchInputCatalogControl_Toolbars_Dock_Area_Right";
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchInputCatalogControl_Toolbars_Dock_Area_Top, "_SearchInputCatalogControl_Toolbars_Dock_Area_Top");
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top.Name = "_SearchInputCatalogControl_Toolbars_Dock_Area_Top";
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom, "_SearchInputCatalogControl_Toolbars_Dock_Area_Bottom");
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom.Name = "_SearchInputCatalogControl_Toolbars_Dock_Area_Bottom";
            this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._SearchInputCatalogControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._SearchInputCatalogControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._SearchInputCatalogControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom);
            this.Name = "DiagnosesSearchCatalogInputControlSurgery";
            this.Controls.SetChildIndex(this._SearchInputCatalogControl_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._SearchInputCatalogControl_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._SearchInputCatalogControl_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._SearchInputCatalogControl_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.ultraTreeCatalog, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
