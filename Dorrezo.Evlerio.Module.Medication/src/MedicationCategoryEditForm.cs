/*
 * Shows the current user's medication categories as a tree under one root node, and either edits a
 * category's name and parent or picks an existing category. OnLoad asks the medication service for
 * the categories and builds the tree recursively with AddMedicationCategoriesToTree. While it
 * builds the tree, it also fills an ID-to-node dictionary, which later code uses to select,
 * highlight and restore nodes. Mode must be set before the form loads, because OnLoad and
 * OnOkButtonClick both branch on it. MedicationCategory is both input (the category to edit) and
 * output (the edited, created or selected category), and OnOkButtonClick cancels the close
 * whenever validation fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Dialogs;

using Category = Dorrezo.Evlerio.Beo.Medication.MedicationCategory;

namespace Dorrezo.Evlerio.Module.Medication
{
    public class MedicationCategoryEditForm : DialogBase
    {
        #region Fields

        /// <summary>
        /// Null on entry means a new category will be created. After OK it holds the edited or new
        /// category in NewOrUpdate mode, and the chosen category or null in Select mode.
        /// </summary>
        private Category _MedicationCategory;
        /// <summary>
        /// Maps each MedicationCategoryID to its tree node. It is filled while the tree is built
        /// and used to select the parent node, bold the edited category and restore the selection
        /// after a rejected parent.
        /// </summary>
        private Dictionary<Int64, TreeNode> _CategoryNodeDictionary;
        /// <summary>
        /// Defaults to NewOrUpdate because that is the enum's zero value.
        /// </summary>
        private CategoryUsageMode _Mode;

        /// <summary>
        /// Set in the constructor and cleared on the first activation, so the name box gets focus
        /// only once and not every time the dialog is reactivated.
        /// </summary>
        private bool _IsFirstActivation = false;

        #endregion

        #region Properties

        /// <summary>
        /// Medication category object used to hold new and updated category information,
        /// as well as the selected medication category.
        /// </summary>
        public Category MedicationCategory
        {
            get { return _MedicationCategory; }
            set { _MedicationCategory = value; }
        }

        /// <summary>
        /// Specifies the usage mode for this form.
        /// Default is CategoryUsageMode.NewOrUpdate.
        /// </summary>
        public CategoryUsageMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        #endregion

        #region Constructors
        public MedicationCategoryEditForm()
        {
            InitializeComponent();
            _IsFirstActivation = true;
        }


        #endregion

        #region Events
        /// <summary>
        /// Focus is set here rather than in OnLoad because Focus has no effect while the form is
        /// not yet visible.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (!_IsFirstActivation)
            {
                return;
            }

            _IsFirstActivation = false;
            // on first activation, select the name field
            this.textBoxCategoryName.Focus();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Dorrezo.Evlerio.Client.Services.IMedicationService mediSvc =
                Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();

            // Without the service the tree stays empty and neither mode branch below runs.
            if (mediSvc == null)
            {
                return;
            }

            // The single root node has no Tag. Every top-level category goes under Nodes[0], and
            // choosing this node means "no parent".
            TreeNode ownCategories = new TreeNode(SR.OwnCategories);
            treeViewCategories.Nodes.Add(ownCategories);

            // get categories created by this user first
            List<Category> categories =
                mediSvc.FindMedicationCategoriesByEvlerioUserID(Security.World.Instance.CurrentUser.ID);

            if (categories == null)
            {
                return;
            }

            // The dictionary is filled as a side effect of building the tree, so it must exist
            // before AddMedicationCategoriesToTree runs.
            _CategoryNodeDictionary = new Dictionary<Int64, TreeNode>();
            // add categories to tree
            AddMedicationCategoriesToTree(null, categories);
            // sort tree
            treeViewCategories.Sort();

            // Sort reorders each level by node text. The dictionary keeps node references, so
            // lookups stay valid after sorting.
            switch (_Mode)
            {
                case CategoryUsageMode.NewOrUpdate:
                    // Preselects the category's current parent (the root when it has none) so that
                    // pressing OK without changes keeps the parent.
                    if (_MedicationCategory != null)
                    {
                        // select parent medication category node in tree
                        SelectParentMedicationCategory(_MedicationCategory.ParentMedicationCategory);
                        textBoxCategoryName.Text = _MedicationCategory.CategoryName;

                        // A category without an ID is new and has no node. An existing one is
                        // drawn bold and scrolled into view so the user sees where it currently
                        // sits.
                        if (_MedicationCategory.MedicationCategoryID.HasValue)
                        {
                            if (_CategoryNodeDictionary.ContainsKey(_MedicationCategory.MedicationCategoryID.Value))
                            {
                                TreeNode tn = _CategoryNodeDictionary[_MedicationCategory.MedicationCategoryID.Value];
                                tn.NodeFont = new Font(treeViewCategories.Font, FontStyle.Bold);
                                tn.EnsureVisible();
                            }
                        }
                    }
                    this.textBoxCategoryName.Enabled = true;
                    break;
                case CategoryUsageMode.Select:
                    // Select mode only picks a node, so the name cannot be typed.
                    this.textBoxCategoryName.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Depth-first: each category becomes a node tagged with the category object, placed under
        /// the root when treeNode is null, otherwise under treeNode, and then its children are
        /// added beneath it. For example, A with child B gives root &gt; A &gt; B and dictionary
        /// entries for both IDs. Every category must have an ID, since .Value is read. On a
        /// duplicate ID the first node stays in the dictionary.
        /// </summary>
        private void AddMedicationCategoriesToTree(TreeNode treeNode, List<Category> categoriesToAdd)
        {
            if (categoriesToAdd == null)
            {
                return;
            }

            foreach (Category category in categoriesToAdd)
            {
                TreeNode newTreeNode = new TreeNode(category.CategoryName);
                newTreeNode.Tag = category;
                if (treeNode == null)
                {
                    treeViewCategories.Nodes[0].Nodes.Add(newTreeNode);
                }
                else
                {
                    treeNode.Nodes.Add(newTreeNode);
                }
                // recursive!!
                AddMedicationCategoriesToTree(newTreeNode, category.ChildMedicationCategories);

                if (!this._CategoryNodeDictionary.ContainsKey(category.MedicationCategoryID.Value))
                {
                    _CategoryNodeDictionary.Add(category.MedicationCategoryID.Value, newTreeNode);
                }
            }
        }

        /// <summary>
        /// A null parent selects the root node. Otherwise the parent's node is looked up by ID in
        /// the dictionary.
        /// </summary>
        private void SelectParentMedicationCategory(Category parentMedicationCategory)
        {
            if (parentMedicationCategory == null)
            {
                if (treeViewCategories.Nodes.Count > 0)
                {
                    treeViewCategories.SelectedNode = treeViewCategories.Nodes[0];
                }
            }
            else
            {
                treeViewCategories.SelectedNode =
                    _CategoryNodeDictionary[parentMedicationCategory.MedicationCategoryID.Value];
            }

            // should never occur (?), but better safe than sorry
            if (treeViewCategories.SelectedNode != null)
            {
                treeViewCategories.SelectedNode.EnsureVisible();
            }
        }

        /// <summary>
        /// Setting e.Cancel keeps the dialog open, so each failed check below shows an error and
        /// returns early.
        /// </summary>
        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            switch (_Mode)
            {
                case CategoryUsageMode.NewOrUpdate:
                    // must have a name
                    if (string.IsNullOrEmpty(textBoxCategoryName.Text))
                    {
                        Client.UI.MessageDialog.ShowError(this, SR.MedicationCategoryEdit_NoNameFailure);
                        e.Cancel = true;
                        return;
                    }
                    // create category if it's a new category
                    if (_MedicationCategory == null)
                    {
                        // The object is created only after the name check passes, so an empty name
                        // leaves a new category's MedicationCategory null.
                        _MedicationCategory = new Category();
                    }

                    // a category can't be a sub-category of itself
                    if (treeViewCategories.SelectedNode.Nodes.Count > 0)
                    {
                        // Compares the entered name ordinally (case-sensitive) with each direct
                        // child of the selected node. For example, typing "Pain" while the
                        // selected parent already holds a child "Pain" shows the error and
                        // cancels.
                        foreach (TreeNode node in treeViewCategories.SelectedNode.Nodes)
                        {
                            if (String.Compare(node.Text, textBoxCategoryName.Text, StringComparison.Ordinal) == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(SR.CategoryErrorString,
                                                                     SR.CategoryErrorStringTitle,
                                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                                     System.Windows.Forms.MessageBoxIcon.Error);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    // The name is written to the object before the self-parent check, so the
                    // object carries the new name even if that check cancels.
                    _MedicationCategory.CategoryName = textBoxCategoryName.Text;
                    // The root node has no Tag, so parentCategory is null there and the category
                    // becomes top-level.
                    Category parentCategory = treeViewCategories.SelectedNode.Tag as Category;
                    // selected category if not new category and not under all categories?
                    if (parentCategory != null)
                    {
                        // is it not a new category?
                        if (parentCategory.MedicationCategoryID.HasValue)
                        {
                            // is it not the category to update itself?
                            if (_MedicationCategory.MedicationCategoryID.HasValue)
                            {
                                // Choosing the category itself as its parent is rejected. The
                                // selection returns to the root if the category had no parent, or
                                // to its stored parent's node if the dictionary holds it.
                                if (_MedicationCategory.MedicationCategoryID.Value == parentCategory.MedicationCategoryID.Value)
                                {
                                    Client.UI.MessageDialog.ShowError(this, SR.ParentMedicationCategoryEqualsCategoryFailure);
                                    TreeNode tempNode;
                                    // if it's a root category -> select "own categories" node
                                    if (!_MedicationCategory.ParentMedicationCategoryID.HasValue)
                                    {
                                        treeViewCategories.SelectedNode = treeViewCategories.Nodes[0];
                                    }
                                    else if (_CategoryNodeDictionary.TryGetValue(_MedicationCategory.ParentMedicationCategoryID.Value, out tempNode))
                                    {
                                        treeViewCategories.SelectedNode = tempNode;
                                    }
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                    // new or different category node -> assign parentCategory (or null)
                    _MedicationCategory.ParentMedicationCategory = parentCategory;
                    break;
                case CategoryUsageMode.Select:
                    // OK succeeds only when a node tagged with a Category is selected. The root
                    // node or no selection clears MedicationCategory and keeps the dialog open.
                    if (treeViewCategories.SelectedNode != null &&
                        treeViewCategories.SelectedNode.Tag is Category)
                    {
                        _MedicationCategory = treeViewCategories.SelectedNode.Tag as Category;
                    }
                    else
                    {
                        _MedicationCategory = null;
                        e.Cancel = true;
                    }
                    break;
            }

        }

        /// <summary>
        /// Disposes the component container created by InitializeComponent, then lets the base
        /// dialog dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Inner classes

        /// <summary>
        /// NewOrUpdate edits or creates the name and parent. Select only returns the chosen
        /// existing category.
        /// </summary>
        public enum CategoryUsageMode : int
        {
            NewOrUpdate,
            Select
        }

        #endregion


        #region Designer generated code
        private System.Windows.Forms.TreeView treeViewCategories;
        private System.ComponentModel.IContainer components;
        private TextBox textBoxCategoryName;
        private Label label1;
        private Label label2;

        /// <summary>
        /// Creates the tree, the name box and two labels inside ContentPanel, and applies layout
        /// and text from the form's resources. HideSelection is false so the selected parent stays
        /// highlighted while the name box has focus.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (MedicationCategoryEditForm));
            this.treeViewCategories = new System.Windows.Forms.TreeView();
            this.textBoxCategoryName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.textBoxCategoryName);
            this.ContentPanel.Controls.Add(this.treeViewCategories);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // treeViewCategories
            // 
            resources.ApplyResources(this.treeViewCategories, "treeViewCategories");
            this.treeViewCategories.HideSelection = false;
            this.treeViewCategories.Name = "treeViewCategories";
            // 
            // textBoxCategoryName
            // 
            resources.ApplyResources(this.textBoxCategoryName, "textBoxCategoryName");
            this.textBoxCategoryName.Name = "textBoxCategoryName";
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
            // MedicationCategoryEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MedicationCategoryEditForm";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
