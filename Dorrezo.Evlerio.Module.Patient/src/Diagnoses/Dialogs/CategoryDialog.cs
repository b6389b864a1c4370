/*
 * A dialog for creating, renaming or choosing a diagnosis category from a tree of the user's
 * custom categories up to three levels deep. The constructor fixes a DialogMode, fills the tree
 * and sets the title. Clicking a node fills the name or parent text boxes and stores the picked
 * Category in their Tag. On OK, the mode selects CreateCategory, EditCategory or AssignToCategory.
 * Each checks the input, calls IDiagnosesService when it needs to, and stores the outcome in
 * Category, or sets e.Cancel and shows a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    public class CategoryDialog : DialogBase
    {
        #region Members

        /// <summary>
        /// Set once in the constructor; it picks the title, how a tree selection fills the text
        /// boxes, and which action OK runs.
        /// </summary>
        private DialogMode _Modus;
        private long _UserId;
        /// <summary>
        /// Result exposed through Category; it stays null until OK succeeds.
        /// </summary>
        private Category _Category;
        /// <summary>
        /// The category being renamed; only EditCategory reads it.
        /// </summary>
        private Category _OldCategory;
        private bool _IsDiagnosis;
        /// <summary>
        /// Collects every validation message from CreateCategory, one per line, so they can be
        /// shown together in a single error box.
        /// </summary>
        private string _ErrorMessage;

        private TextBox tb_parentCategory;
        private Label l_parentCategory;
        private TextBox tb_category;
        private Label l_category;
        private TreeView tv_categories;
        private ToolTip toolTip1;

        private IContainer components = null;

        #endregion Members

        #region Properties

        public Category Category => _Category;

        public string ParentCategoryName
        {
            get { return tb_parentCategory.Text; }
            set { tb_parentCategory.Text = value; }
        }

        public string CategoryName
        {
            get { return tb_category.Text; }
            set { tb_category.Text = value; }
        }

        public string SelectedNodeName
        {
            set
            {
                // Nodes are looked up by Name, searching all levels, so the value has to use the
                // id-plus-name key built in InitCategoryTree, or the root's name.
                tv_categories.SelectedNode = tv_categories.Nodes.Find(value, true)[0];
            }
        }

        #endregion Properties

        #region Construction

        public CategoryDialog()
        {
            InitializeComponent();
        }

        public CategoryDialog(IWin32Window owner, ICollection<Category> categories, DialogMode modus,
                              ICollection<DiagnosisTreeNode> expandedNodes, long userId, Category oldCategory, bool isDiagnosis)
            : this()
        {
            //check param
            if (!Enum.IsDefined(typeof(DialogMode), modus)) return;

            // The parent box is read-only so a parent can only come from a tree click, which keeps
            // its Text and its Tag Category in step.
            ApplicationAppearance.SetTextBoxReadOnly(tb_parentCategory, true);

            _Modus = modus;
            _UserId = userId;
            _OldCategory = oldCategory;
            _IsDiagnosis = isDiagnosis;

            // The tree is filled first, so that ExpandCategoryNodes can find nodes in it by name.
            InitCategoryTree(categories);
            ExpandCategoryNodes(expandedNodes);

            switch (modus)
            {
                case DialogMode.Create:
                    Text = SR.DiagnosesView_CreateCategory;
                    break;
                case DialogMode.Edit:
                    Text = SR.DiagnosesView_EditCategory;
                    break;
                case DialogMode.Assign:
                    Text = SR.DiagnosesView_AssignToCategory;
                    break;

            }

            // Starts with the focus in the name box.
            tb_category.Select();
        }

        private void InitCategoryTree(ICollection<Category> categories)
        {
            // A synthetic root named after the resource string; AfterSelect compares node names
            // against this string to tell the root from a real category.
            DiagnosisTreeNode customCategories = new DiagnosisTreeNode(SR.DiagnosesView_CustomCategories);
            customCategories.Name = SR.DiagnosesView_CustomCategories;
            tv_categories.Nodes.Add(customCategories);

            foreach (Category category1 in categories)
            {
                DiagnosisTreeNode node1 = new DiagnosisTreeNode(category1.CategoryName);
                node1.Additive = category1;
                // The key joins id and name, for example id 12 and name "Cardio" give "12Cardio",
                // so that nodes of other dialogs can be matched by name.
                node1.Name = category1.CategoryId + category1.CategoryName;
                customCategories.Nodes.Add(node1);

                // Three nested loops build at most three category levels under the root; any
                // deeper ChildCategories are not shown.
                foreach (Category category2 in category1.ChildCategories)
                {
                    DiagnosisTreeNode node2 = new DiagnosisTreeNode(category2.CategoryName);
                    node2.Additive = category2;
                    node2.Name = category2.CategoryId + category2.CategoryName;
                    node1.Nodes.Add(node2);

                    foreach (Category category3 in category2.ChildCategories)
                    {
                        DiagnosisTreeNode node3 = new DiagnosisTreeNode(category3.CategoryName);
                        node3.Additive = category3;
                        node3.Name = category3.CategoryId + category3.CategoryName;
                        node2.Nodes.Add(node3);
                    }
                }
            }

            tv_categories.ExpandAll();
        }

        private void ExpandCategoryNodes(ICollection<DiagnosisTreeNode> expandedNodes)
        {
            if (expandedNodes != null)
            {
                foreach (DiagnosisTreeNode expantedNode in expandedNodes)
                {
                    // Maps each node from another tree to the node in this tree with the same
                    // id-plus-name key.
                    DiagnosisTreeNode nodeFromTreeView = (DiagnosisTreeNode)tv_categories.Nodes.Find(expantedNode.Name, true)[0];

                    if (nodeFromTreeView != null)
                        nodeFromTreeView.Expand();
                }
            }
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Creates a new category
        /// </summary>
        private void CreateCategory(CancelEventArgs e, bool isDiagnosis)
        {
            _ErrorMessage = null;

            //Default values
            long? parentCategoryId = null;
            // Defaults describe a top-level category: no parent, level 1, sequence 0.
            int categoryLevel = 1;
            int sequence = 0;

            using(IDiagnosesService diagnosesService = ServiceManager.GetService<IDiagnosesService>())
            {
                if (String.IsNullOrEmpty(tb_category.Text))
                {
                    _ErrorMessage += SR.DiagnosesView_NoCategoryNameException + "\n";
                    tb_category.Select();
                }

                // A parent is read from the Tag only when the parent box has text; after the root
                // is clicked the text is empty, so any old Tag is ignored and a top-level category
                // is created.
                if (!string.IsNullOrEmpty(tb_parentCategory.Text))
                {
                    var parentCategory = (Category)tb_parentCategory.Tag;

                    // Level 3 is the deepest level, so no child can be added under it; a level 2
                    // parent gives a new category at level 3.
                    if (parentCategory.CategoryLevel == 3)
                        _ErrorMessage += SR.DiagnosesView_NoLowerLevel + "\n";
                    else
                    {
                        parentCategoryId = parentCategory.CategoryId;
                        categoryLevel = parentCategory.CategoryLevel + 1;
                    }
                }
                else
                {
                    // Only top-level categories get a sequence, one more than the user's current
                    // highest; for example 4 gives 5.
                    sequence = diagnosesService.GetLatestCategorySequence(_UserId) + 1;
                }

                // An empty name and a level-3 parent can both be reported in the same error box.
                if (!String.IsNullOrEmpty(_ErrorMessage))
                {
                    MessageDialog.ShowError(this, _ErrorMessage);
                    e.Cancel = true;
                    return;
                }

                // Id 0 stands until SaveCategory returns the stored id, which is then written
                // back.
                Category result = new Category(0, tb_category.Text, categoryLevel, parentCategoryId, _UserId, sequence, new List<CustomBase>(), _IsDiagnosis, new List<Category>());

                try
                {
                    result.CategoryId = diagnosesService.SaveCategory(result, GetUsersOfOrganisation());
                    _Category = result;
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(this, ex.Message);
                    tb_category.Select();
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the ids of users in the current user's organisation who share at least one care
        /// provider with that user; this list is passed with every save and update.
        /// </summary>
        private CustomBase.Users GetUsersOfOrganisation()
        {
            List<long> userIds = new List<long>();

            foreach (User user in User.FindByID(_UserId).Organisation.Users)
            {
                foreach (CareProvider careProvider in User.FindByID(_UserId).CareProviders)
                {
                    int index;
                    for (index = 0; index < user.CareProviders.Length; index++)
                    {
                        if (user.CareProviders[index].Equals(careProvider))
                        {
                            userIds.Add(user.ID);
                            break;
                        }
                    }
                    // The index stays below the length only when a match was found; breaking here
                    // moves on to the next user, so each user is added at most once. For example,
                    // with providers {A,B} for the current user and {B,C} for user X, A does not
                    // match, B does, and X is added once.
                    if (index < user.CareProviders.Length)
                    {
                        break;
                    }
                }
            }

            return new CustomBase.Users(userIds.ToArray());
        }

        /// <summary>
        /// Overwrites an existing category
        /// </summary>
        private void EditCategory(CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(tb_category.Text))
            {
                MessageDialog.ShowError(this, SR.DiagnosesView_NoCategoryNameException);
                tb_category.Select();
                e.Cancel = true;
            }
            else
            {
                //If the name is unchanged, the old category is kept
                if (tb_category.Text.Equals(_OldCategory.CategoryName))
                {
                    _Category = _OldCategory;
                    return;
                }

                // Only the name changes; id, level, parent, owner, sequence, diagnoses, flag and
                // children are taken from the old category.
                Category newCategory = new Category(_OldCategory.CategoryId, tb_category.Text, _OldCategory.CategoryLevel, _OldCategory.ParentCategoryId, _OldCategory.UserId, _OldCategory.Sequence, _OldCategory.CustomDiagnoses, _OldCategory.IsDiagnosisCategory, _OldCategory.ChildCategories);

                try
                {
                    using(IDiagnosesService diagnosesService = ServiceManager.GetService<IDiagnosesService>())
                    {
                        diagnosesService.UpdateCategory(newCategory, GetUsersOfOrganisation());
                        _Category = newCategory;
                    }
                }
                catch (Exception ex)
                {
                    MessageDialog.ShowError(this, ex.Message);
                    tb_category.Select();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Assignes a selected diagnosis to a selected category
        /// </summary>
        /// <param name="e">e</param>
        private void AssignToCategory(CancelEventArgs e)
        {
            if (String.IsNullOrEmpty(tb_category.Text))
            {
                MessageDialog.Show(this, SR.DIagnosesView_NoCategorySelected);
                tb_category.Select();
                e.Cancel = true;
            }
            else
            {
                Category category = tb_category.Tag as Category;
                // The name box can be typed into, so a name that no longer matches the Category
                // picked from the tree, or no pick at all, is rejected.
                if (category == null || !tb_category.Text.Equals(category.CategoryName))
                {
                    MessageDialog.Show(this, SR.DIagnosesView_NoCategorySelected);
                    tb_category.Select();
                    e.Cancel = true;
                    return;
                }
                _Category = category;
            }
        }

        #endregion Methods

        #region EventHandlers

        private void Tv_categories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // In Edit mode a selection changes neither text box.
            if (e.Node != null)
            {
                if (_Modus.Equals(DialogMode.Create))
                {
                    // Choosing the root means the new category will have no parent.
                    if (e.Node.Name.Equals(SR.DiagnosesView_CustomCategories))
                    {
                        tb_parentCategory.Text = string.Empty;
                        return;
                    }

                    tb_parentCategory.Text = ((Category)((DiagnosisTreeNode)e.Node).Additive).CategoryName;
                    tb_parentCategory.Tag = (Category)((DiagnosisTreeNode)e.Node).Additive;
                }

                if (_Modus == DialogMode.Assign)
                {
                    if (e.Node.Name.Equals(SR.DiagnosesView_CustomCategories))
                    {
                        tb_category.Text = string.Empty;
                        return;
                    }

                    tb_category.Text = ((Category)((DiagnosisTreeNode)e.Node).Additive).CategoryName;
                    tb_category.Tag = (Category)((DiagnosisTreeNode)e.Node).Additive;

                    // The parent's name is shown only when the parent is a real category and not
                    // the root.
                    if (e.Node.Parent != null && !e.Node.Parent.Name.Equals(SR.DiagnosesView_CustomCategories))
                        tb_parentCategory.Text = ((Category)((DiagnosisTreeNode)e.Node.Parent).Additive).CategoryName;
                }
            }
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // The base handler runs first, then the mode-specific action may set e.Cancel to
            // reject the OK.
            base.OnOkButtonClick(e);
            switch (_Modus)
            {
                case DialogMode.Create:
                    CreateCategory(e, true);
                    break;
                case DialogMode.Edit:
                    EditCategory(e);
                    break;
                case DialogMode.Assign:
                    AssignToCategory(e);
                    break;
            }
        }

        #endregion EventHandlers

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CategoryDialog));
            this.tv_categories = new TreeView();
            this.l_category = new Label();
            this.tb_category = new TextBox();
            this.l_parentCategory = new Label();
            this.tb_parentCategory = new TextBox();
            this.toolTip1 = new ToolTip(this.components);
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.tb_parentCategory);
            this.ContentPanel.Controls.Add(this.l_parentCategory);
            this.ContentPanel.Controls.Add(this.tb_category);
            this.ContentPanel.Controls.Add(this.l_category);
            this.ContentPanel.Controls.Add(this.tv_categories);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // tv_categories
            // 
            resources.ApplyResources(this.tv_categories, "tv_categories");
            this.tv_categories.HideSelection = false;
            this.tv_categories.Name = "tv_categories";
            this.tv_categories.AfterSelect += new TreeViewEventHandler(this.Tv_categories_AfterSelect);
            // 
            // l_category
            // 
            resources.ApplyResources(this.l_category, "l_category");
            this.l_category.Name = "l_category";
            // 
            // tb_category
            // 
            resources.ApplyResources(this.tb_category, "tb_category");
            this.tb_category.Name = "tb_category";
            this.toolTip1.SetToolTip(this.tb_category, resources.GetString("tb_category.ToolTip"));
            // 
            // l_parentCategory
            // 
            resources.ApplyResources(this.l_parentCategory, "l_parentCategory");
            this.l_parentCategory.Name = "l_parentCategory";
            // 
            // tb_parentCategory
            // 
            resources.ApplyResources(this.tb_parentCategory, "tb_parentCategory");
            this.tb_parentCategory.Name = "tb_parentCategory";
            this.toolTip1.SetToolTip(this.tb_parentCategory, resources.GetString("tb_parentCategory.ToolTip"));
            // 
            // CategoryDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CategoryDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
