/*
 * Shows a tree of text types and their text categories for the selected cost center, and lets the
 * user create, rename and delete categories from a right-click menu. On load the control finds its
 * enclosing TextSearchWindow to read the user id. It then builds the tree by asking the
 * HausarztPlus service for the categories of each shown text type. Type nodes carry the TextType
 * as Tag and category nodes carry the TextCategory, and every menu handler tells the two apart by
 * the Tag. Each change goes through the service first and only then shows in the tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Common;
using Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    /// <summary>
    /// Kept out of the designer toolbox; the ultraTreeCatalog and ultraToolbarsManager it
    /// configures are inherited, since this class does not declare them.
    /// </summary>
    [ToolboxItem(false)]
    public class TextSearchCatalogInputControlCatalog : SearchCatalogInputControl
    {
        /// <summary>
        /// Set from the current patient in FillCatalogTree when one is open, and otherwise keeps
        /// its previous value.
        /// </summary>
        private long _PatientId;
        /// <summary>
        /// Copied from the enclosing TextSearchWindow in OnLoad.
        /// </summary>
        private long _UserId;
        private IHausarztPlusService _HAService;
        private IUserManagementService _UMService;
        private IContainer components;
        private ContextMenuStrip cmsCategory;
        private ToolStripMenuItem tsmiCreate;
        private ToolStripMenuItem tsmiRename;
        private ToolStripMenuItem tsmiDelete;

        #region Service

        /// <summary>
        /// Resolved on first use and cached; in design mode it is never resolved and stays null.
        /// </summary>
        private IHausarztPlusService HAService
        {
            get
            {
                if (_HAService == null && DesignMode == false)
                {
                    _HAService = ServiceManager.GetService<IHausarztPlusService>();
                }
                return _HAService;
            }
        }

        /// <summary>
        /// Same lazy, cached lookup as HAService, also null in design mode.
        /// </summary>
        private IUserManagementService UMService
        {
            get
            {
                if (_UMService == null && DesignMode == false)
                {
                    _UMService = ServiceManager.GetService<IUserManagementService>();
                }
                return _UMService;
            }
        }

        #endregion

        #region Constructor

        public TextSearchCatalogInputControlCatalog()
            : base()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Filling catalog controls

        /// <summary>
        /// Rebuilds the tree from scratch: one root node per chosen text type, with its categories
        /// as expanded children. The service is queried once per shown type with the selected cost
        /// center's ID. Distinct drops repeated enum values, so two names sharing one value give a
        /// single node.
        /// </summary>
        private void AddTree(bool patientBased)
        {
            ultraTreeCatalog.Nodes.Clear();
            
            foreach (TextType textType in Enum.GetValues(typeof(TextType)).Cast<TextType>().Distinct())
            {
                // Three types are always shown; the two homecare types only when the license has
                // the PhysicianServiceProvider function.
                if (textType.Equals(TextType.InPatient) ||
                    textType.Equals(TextType.TransferToHospital) ||
                    textType.Equals(TextType.CommunicationExternal) ||
                    ((textType.Equals(TextType.HomecareTreatment) ||
                      textType.Equals(TextType.HomecareVisitation)) &&
                     AppRuntime.FeatureProvider.hasFunction(
                         AppClientLicenseFunction.PhysicianServiceProvider)))
                {
                    // The type's name is the node key, which SelectFirstNode uses to find the
                    // InPatient node.
                    UltraTreeNode textTypeNode = ultraTreeCatalog.Nodes.Add(textType.ToString(),
                        ContainerTools.GetDisplayText(textType, null));
                    textTypeNode.Tag = textType;

                    TextCategoryRequest textRequest = new TextCategoryRequest(UMService.GetSelectedCostCenter().ID);
                    textRequest.TextType = textType;
                    textRequest.WithData = true;
                    List<TextCategory> textCategories = HAService.GetTextCategoryList(textRequest);
                    // A null or empty list leaves the type node shown without children.
                    if (textCategories != null && textCategories.Count > 0)
                    {
                        foreach (TextCategory category in textCategories)
                        {
                            // Keys join type and id: type InPatient with category id 42 gives
                            // "TTInPatient|TC42". tsmiCreate builds keys in the same form.
                            UltraTreeNode textCategoryNode = textTypeNode.Nodes.Add(
                                "TT" + textType.ToString() + "|TC" + category.TextCategoryId.ToString(), 
                                category.Description);
                            textCategoryNode.Tag = category;
                        }
                    }
                    textTypeNode.ExpandAll();
                }
            }
        }

        /// <summary>
        /// Wraps AddTree in a wait cursor that the finally restores even when a service call
        /// throws.
        /// </summary>
        private void FillCatalogTree()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
            IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();

            // A PatientID of -1 is treated the same as no patient.
            if (prs != null && prs.CurrentPatient != null && prs.CurrentPatient.PatientID != -1)
            {
                _PatientId = prs.CurrentPatient.PatientID;
                this.AddTree(true);
            }
            else
            {
                this.AddTree(false);
            }
            }
            finally
            {
            this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the selected category node's Tag with a fresh copy loaded from the database,
        /// then calls RefreshNodeSelection. A selected type node or an empty selection is left
        /// alone.
        /// </summary>
        public void ReloadSelectedTextCategory()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
            if (ultraTreeCatalog.SelectedNodes.Count > 0)
            {
                TextCategory textCategory = ultraTreeCatalog.SelectedNodes[0].Tag as TextCategory;
                if (textCategory != null)
                {
                    textCategory = HAService.TextCategoryFromDB(textCategory.TextCategoryId, true);
                    ultraTreeCatalog.SelectedNodes[0].Tag = textCategory;
                    RefreshNodeSelection();
                }
            }
            }
            finally
            {
            this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Walks up the parent chain recursively and returns the first TextSearchWindow ancestor,
        /// or null when the top is reached without one.
        /// </summary>
        private TextSearchWindow GetTextSearchWindow(Control dscicp)
        {
            if (dscicp.Parent == null)
            {
                return null;
            }
            else if (dscicp.Parent is TextSearchWindow)
            {
                return (TextSearchWindow)dscicp.Parent;
            }
            else
            {
                return GetTextSearchWindow(dscicp.Parent);
            }
        }

        #endregion

        #region Selection

        /// <summary>
        /// Only the InPatient type node can be selected here; if that type is absent, the selection
        /// stays empty.
        /// </summary>
        internal void SelectFirstNode()
        {
            ultraTreeCatalog.SelectedNodes.Clear();
            if (ultraTreeCatalog.Nodes.Count > 0)
            {
                if (ultraTreeCatalog.Nodes.Exists(TextType.InPatient.ToString()))
                {
                    ultraTreeCatalog.Nodes[TextType.InPatient.ToString()].Selected = true;
                }
            }
        }
        #endregion

        #region Eventhandler

        /// <summary>
        /// Needs an enclosing TextSearchWindow at load time, because the lookup result is used
        /// directly to read UserId.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TextSearchWindow textSearchWindow = GetTextSearchWindow(this);
            _UserId = textSearchWindow.UserId;
            // InProgress stays true for the whole fill and is reset in the finally, whether or not
            // the fill throws.
            this.InProgress = true;

            try
            {
                // If a service call throws midway, the tree keeps the nodes already added, because
                // AddTree clears it only at the start.
                this.FillCatalogTree();
            }
            catch (Exception)
            {
                // do nothing, no error handling is required, if no catalogs exist
                // in the current cost center, then no textes exist
            }
            finally
            {
                this.InProgress = false;
            }
        }

        /// <summary>
        /// Adds a category under the type of the selected node: directly for a type node, or
        /// through the parent for a category node.
        /// </summary>
        private void tsmiCreate_Click(object sender, EventArgs e)
        {
            if (ultraTreeCatalog.SelectedNodes.Count > 0)
            {
                // When the Tag is neither kind, treeNode stays null, so the guard below skips the
                // dialog.
                TextType textType = 0;
                UltraTreeNode treeNode = null;
                // if a text type node is selected
                if (ultraTreeCatalog.SelectedNodes[0].Tag is TextType)
                {
                    treeNode = ultraTreeCatalog.SelectedNodes[0];
                    textType = (TextType)ultraTreeCatalog.SelectedNodes[0].Tag;
                }
                // if a category node is selected
                else if (ultraTreeCatalog.SelectedNodes[0].Tag is TextCategory)
                {
                    treeNode = ultraTreeCatalog.SelectedNodes[0].Parent;
                    textType = (TextType)ultraTreeCatalog.SelectedNodes[0].Parent.Tag;
                }

                if (textType != TextType.Undefined && treeNode != null)
                {
                    TextEnterValue dialog = new TextEnterValue(
                        SR.TextCategoryName_Caption, SR.TextCategoryName_EnterDescription, string.Empty);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        TextCategory textCategory = new TextCategory();
                        // Uses the cost center selected at click time.
                        textCategory.CostCenterId = UMService.GetSelectedCostCenter().ID;
                        textCategory.Description = dialog.Value;
                        textCategory.TextType = textType;

                        // The returned object replaces the local one, so the node key and Tag use
                        // the returned TextCategoryId.
                        textCategory = HAService.TextCategoryToDB(textCategory);

                        UltraTreeNode textCategoryNode = treeNode.Nodes.Add(
                            "TT" + textType.ToString() + "|TC" + textCategory.TextCategoryId.ToString(), 
                            textCategory.Description);
                        textCategoryNode.Tag = textCategory;
                    }
                    // Disposed whether the dialog was confirmed or cancelled.
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Only category nodes qualify. Casting the parent's Tag to TextType holds because AddTree
        /// and tsmiCreate put categories only under type nodes.
        /// </summary>
        private void tsmiRename_Click(object sender, EventArgs e)
        {
            if (ultraTreeCatalog.SelectedNodes.Count > 0 && 
                ultraTreeCatalog.SelectedNodes[0].Tag is TextCategory &&
                (TextType)ultraTreeCatalog.SelectedNodes[0].Parent.Tag != TextType.Undefined)
            {
                TextCategory textCategory = ultraTreeCatalog.SelectedNodes[0].Tag as TextCategory;
                if (textCategory != null)
                {
                    TextEnterValue dialog = new TextEnterValue(
                        SR.TextCategoryName_Caption, SR.TextCategoryName_EnterDescription, textCategory.Description);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        textCategory.Description = dialog.Value;
                        // The object returned by the service becomes the new Tag. The node key
                        // keeps the same ID, so only the displayed text changes.
                        textCategory = HAService.TextCategoryToDB(textCategory);

                        ultraTreeCatalog.SelectedNodes[0].Tag = textCategory;
                        ultraTreeCatalog.SelectedNodes[0].Text = textCategory.Description;
                    }
                    dialog.Dispose();
                }
            }   
        }

        /// <summary>
        /// Deletes in the database first, then removes the node and reselects the InPatient type
        /// node.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            if (ultraTreeCatalog.SelectedNodes.Count > 0 && 
                ultraTreeCatalog.SelectedNodes[0].Tag is TextCategory)
            {
                TextCategory textCategory = ultraTreeCatalog.SelectedNodes[0].Tag as TextCategory;
                if (textCategory != null)
                {
                    // Button2 makes the second button the default choice.
                    if (MessageDialog.YesNo(this, SR.TextView_DeleteCategory, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                        HAService.TextCategoryDelete(textCategory.TextCategoryId);

                        UltraTreeNode removeNode = ultraTreeCatalog.SelectedNodes[0];
                        // Selection is cleared before the node is removed, so no removed node
                        // stays selected.
                        ultraTreeCatalog.SelectedNodes.Clear();
                        removeNode.Parent.Nodes.Remove(removeNode);
                        removeNode = null;
                        this.SelectFirstNode();
                    }
                }
            }
        }

        /// <summary>
        /// A right-click first selects the node under the pointer, adding it to the selection when
        /// Ctrl is held. It then sets the menu items by the first selected node's Tag: a type node
        /// allows only Create, and a category node allows all three.
        /// </summary>
        protected void ultraTreeCatalog_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Select node by mouse
                if (ultraTreeCatalog.GetNodeFromPoint(e.Location) != null)
                {
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        ultraTreeCatalog.SelectedNodes.Clear();
                    }
                    ultraTreeCatalog.GetNodeFromPoint(e.Location).Selected = true;
                }

                if (ultraTreeCatalog.SelectedNodes.Count == 0)
                {
                    // A click on empty space with nothing selected disables the whole menu.
                    cmsCategory.Enabled = false;
                }
                else
                {
                    cmsCategory.Enabled = true;

                    // With Ctrl held, SelectedNodes[0] can be an earlier node, so the menu state
                    // may follow a node other than the one clicked.
                    UltraTreeNode selectedNode = ultraTreeCatalog.SelectedNodes[0];

                    if (selectedNode.Tag is TextType)
                    {
                        tsmiCreate.Enabled = true;
                        tsmiDelete.Enabled = false;
                        tsmiRename.Enabled = false;
                    }
                    else if (selectedNode.Tag is TextCategory)
                    {
                        tsmiCreate.Enabled = true;
                        tsmiDelete.Enabled = true;
                        tsmiRename.Enabled = true;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which owns cmsCategory, before the base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup builds the context menu, hooks the tree's MouseDown and the three Click
        /// handlers, and applies localized texts from resources. BeginInit/EndInit and
        /// Suspend/ResumeLayout bracket the changes, and SetChildIndex puts the tree at the front
        /// of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(TextSearchCatalogInputControlCatalog));
            this.cmsCategory = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.cmsCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTreeCatalog
            // 
            this.ultraTreeCatalog.AllowDrop = true;
            this.ultraTreeCatalog.ContextMenuStrip = this.cmsCategory;
            this.ultraTreeCatalog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraTreeCatalog_MouseDown);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // cmsCategory
            // 
            this.cmsCategory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreate,
            this.tsmiRename,
            this.tsmiDelete});
            this.cmsCategory.Name = "cmsCategory";
            resources.ApplyResources(this.cmsCategory, "cmsCategory");
            // 
            // tsmiCreate
            // 
            this.tsmiCreate.Name = "tsmiCreate";
            resources.ApplyResources(this.tsmiCreate, "tsmiCreate");
            this.tsmiCreate.Click += new System.EventHandler(this.tsmiCreate_Click);
            // 
            // tsmiRename
            // 
            this.tsmiRename.Name = "tsmiRename";
            resources.ApplyResources(this.tsmiRename, "tsmiRename");
            this.tsmiRename.Click += new System.EventHandler(this.tsmiRename_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // TextSearchCatalogInputControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TextSearchCatalogInputControlCatalog";
            this.Controls.SetChildIndex(this.ultraTreeCatalog, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.cmsCategory.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
