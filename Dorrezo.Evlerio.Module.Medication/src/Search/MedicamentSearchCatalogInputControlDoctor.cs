#region using directives

using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Dorrezo.Evlerio.Module.Medication.Search
{
  /// <summary>
  /// This search input is designed for use in the Medication doctor module and allows
  /// the user to enter free text, search the catalog or search previously used medicaments.
  /// </summary>
  [ToolboxItem(false)]
  public class MedicamentSearchCatalogInputControlDoctor : SearchCatalogInputControl
  {

    #region Enums

    /// <summary>
    /// Represents the types of nodes that can reside on the root of the
    /// treeview used on the search input control.
    /// </summary>
    internal enum PrescriptionsHistoryNodeType : byte
    {
      /// <summary>
      /// Is a node that represent a search for medications that
      /// have been prescribed.
      /// </summary>
      prescriptedMedications,
      /// <summary>
      /// Represents the categories and thus acts as root node which childnode might be category nodes
      /// as well as the leafs in the tree.
      /// </summary>
      ownCategories
    }

    #endregion

    #region Fields

    /// <summary>
    /// Shared context from GetOrCreate; its MedicationCategories list supplies the initial category
    /// tree.
    /// </summary>
    private readonly CommonMedicationContext _Context;
    /// <summary>
    /// Maps category ID to its tree node. Stays null until the first call to
    /// AddMedicationCategoriesToTree, so the service handlers that read it depend on the tree
    /// having been built first.
    /// </summary>
    private Dictionary<long, UltraTreeNode> _MedCategoryNodeDictionary;
    private IMedicationService _MedService;
    /// <summary>
    /// Reverse map from tree node to category. It is never pruned on delete or update, so nodes
    /// that have been removed stay in it as keys.
    /// </summary>
    private Dictionary<UltraTreeNode, MedicationCategory> _NodeMedCategoryDictionary;
    /// <summary>
    /// Holds the two fixed root nodes, keyed by type. It is filled only in InitCustomContentTree.
    /// </summary>
    private Dictionary<PrescriptionsHistoryNodeType, UltraTreeNode> _RootUltraTreeNodes;
    private IContainer components;

    #endregion

    #region Initialization and cleanup

    /// <summary>
    /// A constructor that initialized the class. 
    /// </summary>
    public MedicamentSearchCatalogInputControlDoctor()
    {
      // Initialize medication context.
      _Context = CommonMedicationContext.GetOrCreate();

      // Both maps are built lazily by AddMedicationCategoriesToTree. Null here means the tree has
      // not been built yet.
      _MedCategoryNodeDictionary = null;
      _NodeMedCategoryDictionary = null;

      // Must run before the captions below, because the tools only exist after
      // InitializeComponent.
      InitializeComponent();

      // Set control/form texts. These needs to be affected by the localization functionality.
      ultraToolbarsManager.Tools["buttonToolNewCategory"].SharedProps.Caption = SR.ButtonToolNewCategory;
      ultraToolbarsManager.Tools["buttonToolUpdateCategory"].SharedProps.Caption = SR.ButtonToolUpdateCategory;
      ultraToolbarsManager.Tools["buttonToolDeleteCategory"].SharedProps.Caption = SR.ButtonToolDeleteCategory;
    }

    /// <summary>
    /// Dispose of used resources for this instance.
    /// </summary>
    /// <param name="disposing">If true then all disposable fields should be released.
    /// See flag in <see cref="System.IDisposable"/> for more details.</param>
    protected override void Dispose(bool disposing)
    {
      // Unsubscribing uses only the cached service field, so no service is resolved here. This
      // runs before the disposing check, so it also runs on the finalizer path.
      if (_MedService != null)
      {
        _MedService.MedicationCategoryAdded -= MedService_MedicationCategoryAdded;
        _MedService.MedicationCategoryUpdated -= MedService_MedicationCategoryUpdated;
        _MedService.MedicationCategoryDeleted -= MedService_MedicationCategoryDeleted;
      }
      _MedService = null;

      // Only the designer container is released here. The service reference was already dropped
      // above.
      if (disposing
        && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Init tree content

    /// <summary>
    /// Runs the base initialization, subscribes to category changes and
    /// builds the custom tree content on the UI thread.
    /// </summary>
    protected void InitCustomContentInternal()
    {
      // A fresh event is created on each run. InitCustomContent sets it in its finally block,
      // which may run before this method has even started.
      initCustomContentIsRunning = new ManualResetEvent(false);

      base.InitCustomContent();

      // Subscribe to events to be able to add, update remove items in tree.
      MedService.MedicationCategoryAdded += MedService_MedicationCategoryAdded;
      // Subscribing again on a repeated init would attach the handlers twice, because the
      // subscriptions are not guarded.
      MedService.MedicationCategoryUpdated += MedService_MedicationCategoryUpdated;
      MedService.MedicationCategoryDeleted += MedService_MedicationCategoryDeleted;

      // This method runs on a worker thread through BeginInvoke, so building the tree has to be
      // marshalled back to the UI thread.
      if (InvokeRequired)
      {
        Invoke(new InitCustomContentDelegate(InitCustomContentTree));
        return;
      }

      InitCustomContentTree();
    }

    /// <summary>
    /// Initializes custom content in the tree (such as prior prescriptions
    /// and own categories) on the thread owning the tree.
    /// </summary>
    protected void InitCustomContentTree()
    {
      // Second guard so that direct calls from any thread still build the tree on the thread that
      // owns it.
      if (ultraTreeCatalog.InvokeRequired)
      {
        ultraTreeCatalog.Invoke(new InitCustomContentDelegate(InitCustomContentTree));
        return;
      }

      // Sort the nodes within the root in alphabetic order
      ultraTreeCatalog.Override.Sort = SortType.Descending;

      // Recreated on every run. The existing tree nodes are not cleared first, so running this
      // again adds a second set of roots.
      _RootUltraTreeNodes = new Dictionary<PrescriptionsHistoryNodeType, UltraTreeNode>(2);

      // Create a "root" node. These can not be deleted by the user.
      UltraTreeNode prescriptedMedicationsNode = new UltraTreeNode(
        PrescriptionsHistoryNodeType.prescriptedMedications.ToString("g"),
        SR.MostPrescriptedMedications);
      prescriptedMedicationsNode.Tag = PrescriptionsHistoryNodeType.prescriptedMedications;
      ultraTreeCatalog.Nodes.Add(prescriptedMedicationsNode);
      _RootUltraTreeNodes.Add(PrescriptionsHistoryNodeType.prescriptedMedications, prescriptedMedicationsNode);

      // Create a root node for categories. This node will represent the user's categories
      // as root but it can not be removed by the user.
      UltraTreeNode categoriesNode = new UltraTreeNode(
        PrescriptionsHistoryNodeType.ownCategories.ToString("g"), SR.OwnCategories);
      categoriesNode.Tag = PrescriptionsHistoryNodeType.ownCategories;
      // The categories node is filled before it is added to the tree, so the whole subtree is
      // attached in one step.
      _RootUltraTreeNodes.Add(PrescriptionsHistoryNodeType.ownCategories, categoriesNode);

      // Add categories in a recursive manner.
      List<MedicationCategory> categories = _Context.MedicationCategories ?? new List<MedicationCategory>(0);
      // A null context list is replaced by an empty one, which leaves the categories root without
      // children.
      AddMedicationCategoriesToTree(categoriesNode, categories);

      ultraTreeCatalog.Nodes.Add(categoriesNode);

      // Select to the "Most prescribed medications"
      prescriptedMedicationsNode.Selected = true;
    }

    /// <summary>
    /// This main method asynch calls to the other method.
    /// </summary>
    protected internal override void InitCustomContent()
    {
      // BeginInvoke on a delegate runs InitCustomContentInternal on a thread-pool thread.
      // Exceptions thrown there are not caught by this block; it only catches failures to queue
      // the call.
      try
      {
        InitCustomContentDelegate initDelegate = new InitCustomContentDelegate(InitCustomContentInternal);
        initDelegate.BeginInvoke(asyncResult =>
        {
          try
          {
            initDelegate.EndInvoke(asyncResult);
          }
          catch (Exception ex)
          {
            Trace.WriteLine(ex.Message);
          }
        }, null);
      }
      catch (Exception e)
      {
        Trace.WriteLine(e.Message);
      }
      finally
      {
        // The event is signalled as soon as the call has been queued, not when initialization has
        // finished. It can also be null here if the worker has not yet created it.
        if (initCustomContentIsRunning != null)
          initCustomContentIsRunning.Set();
      }
    }
    #endregion

    #region Event handler overrides

    /// <summary>
    /// Changes cursor style depending on search progress.
    /// </summary>
    /// <param name="e">Event data.</param>
    protected override void OnInProgressChanged(EventArgs e)
    {
      base.OnInProgressChanged(e);

      // Change cursor
      Cursor = (InProgress ? Cursors.WaitCursor : DefaultCursor);
    }

    /// <summary>
    /// Class event handler for UltraEditor and UltraToolbarsManager tool clicks .
    /// </summary>
    /// <param name="sender">The object that fires the event.</param>
    protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      base.UltraToolbarsManager_ToolClick(sender, e);

      MedicationCategoryEditForm editMedicationCategoryForm = null;
      try
      {
        // Setting InProgress switches the wait cursor through OnInProgressChanged. The finally
        // block always resets it, including on the early returns.
        InProgress = true;

        // If no selection was made, then return.
        if (ultraTreeCatalog.SelectedNodes.Count < 1)
          return;

        UltraTreeNode selectedTreeNode = ultraTreeCatalog.SelectedNodes[0];

        // Get the selected medication category.
        MedicationCategory selectedMedicationCategory = GetSelectedCategory();

        // Create a form that is useable for both creation/editing. It will internally
        // handle which mode it is in depending on whether a existsing medication
        // category were supplied or not.
        editMedicationCategoryForm = new MedicationCategoryEditForm();
        editMedicationCategoryForm.Mode = MedicationCategoryEditForm.CategoryUsageMode.NewOrUpdate;

        switch (e.Tool.Key)
        {
          case "buttonToolNewCategory":
            // Only create new category at depth 2 for categories from the root.
            if (selectedTreeNode.Level > 2 && selectedMedicationCategory != null)
            {
              MessageDialog.Show(this, SR.MedicationCategories_NoDeeperChildCategory);
              return;
            }
            else
            {
              if (World.Instance.CurrentUser == null)
                throw new InvalidOperationException("no valid user logged in.");

              // "New" means that there is no reference to the parent user category.
              MedicationCategory newMedicationCategory = new MedicationCategory();
              // A new category is owned by the current user. A missing user throws, and the catch
              // below only traces the exception.
              newMedicationCategory.UserID = World.Instance.CurrentUser.ID;

              // If the category parent is set to a reference in the selected tree node
              // the the new node to be created will be a child. If no category is selected
              // the it will become a root category.
              newMedicationCategory.ParentMedicationCategory = selectedMedicationCategory;

              // Assign the created medication category to the form's instance property which
              // will place it in new mode.
              editMedicationCategoryForm.MedicationCategory = newMedicationCategory;

              // Show the form and exit method unless the user clicked OK.
              if (editMedicationCategoryForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

              // Create the medication category. The medication service will handle the
              // updates to the treeview as well as the prescription panel.
              MedService.CreateMedicationCategory(editMedicationCategoryForm.MedicationCategory);
            }
            break;
          case "buttonToolUpdateCategory":
            // Root nodes have no entry in _NodeMedCategoryDictionary, so updating them is ignored.
            if (selectedMedicationCategory == null)
              return;

            // Assign the retrieved medication category to the form instance.
            editMedicationCategoryForm.MedicationCategory = selectedMedicationCategory;

            // Show the form and exit method unless the user clicked OK.
            if (editMedicationCategoryForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
              return;

            // Update the medication category. The medication service will handle the
            // updates to the treeview as well as the prescription panel.
            MedService.UpdateMedicationCategory(editMedicationCategoryForm.MedicationCategory);
            break;
          case "buttonToolDeleteCategory":
            DeleteMedicationCategory();
            break;
        }
      }
      catch (Exception exception)
      {
        // Every failure, including a failed service call or a missing user, is only traced and is
        // not shown to the user.
        Trace.TraceWarning(exception.Message);
      }
      finally
      {
        if (editMedicationCategoryForm != null)
          editMedicationCategoryForm.Dispose();
        InProgress = false;
      }
    }

    /// <summary>
    /// Event handler that fires when a user selection changes in the ultraTreeCatalog.
    /// </summary>
    /// <param name="sender">Tree control.</param>
    /// <param name="e">Event args.</param>
    protected override void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
    {
      if (e != null
         && e.NewSelections != null
         && e.NewSelections.Count > 0)
      {
        UltraTreeNode selectedNode = e.NewSelections[0];

        // Requirements state that when one of the root nodes is selected
        // search should be run for the related category.
        if (selectedNode is UltraTreeNode castedNode
           && castedNode.Tag is PrescriptionsHistoryNodeType
           && SearchInputControl.SearchChildWindow is AbstractMedicamentSearchChildWindow searchChildWindow
           && searchChildWindow.Presenter != null)
        {
          switch ((PrescriptionsHistoryNodeType)castedNode.Tag)
          {
            case PrescriptionsHistoryNodeType.prescriptedMedications:
              searchChildWindow.Presenter.ExecuteFrequentPackagesSearch();
              break;
            case PrescriptionsHistoryNodeType.ownCategories:
              searchChildWindow.Presenter.ExecuteCategorizedPackageSearch();
              break;
            default:
              break;
          }
          // Returning skips the base handling, so the base never interprets a tagged node.
          return;
        }
      }

      // Do the selection sould not be interpreted.
      base.UltraTreeCatalog_AfterSelect(sender, e);
    }

    /// <summary>
    /// Event handler when a KeyDown event have been captured by the UltraTree component.
    /// </summary>
    /// <param name="sender">Tree View</param>
    /// <param name="e">Event arguemnts.</param>
    protected override void UltraTreeCatalog_KeyDown(object sender, KeyEventArgs e)
    {
      // The base handler runs first. Delete then acts on the selected category, and
      // DeleteMedicationCategory ignores any node without a category.
      base.UltraTreeCatalog_KeyDown(sender, e);
      if (e == null
        || e.KeyCode != Keys.Delete)
        return;

      DeleteMedicationCategory();
    }

    /// <summary>
    /// Event handler when a MouseDown event have been captured by the UltraTree component.
    /// </summary>
    /// <param name="sender">Tree View</param>
    /// <param name="e">Event arguemnts.</param>
    protected override void UltraTreeCatalog_MouseDown(object sender, MouseEventArgs e)
    {
      base.UltraTreeCatalog_MouseDown(sender, e);
      // Only a right-click re-targets the selection and refreshes the enabled state of the context
      // menu.
      if (e.Button != MouseButtons.Right
        || ultraTreeCatalog == null)
        return;

      UltraTreeNode nodeFromPoint = ultraTreeCatalog.GetNodeFromPoint(e.Location);
      bool isRootOrCategoryNode = true;
      if (nodeFromPoint != null)
      {
        // Right-clicking selects the node under the cursor so that the menu acts on it. Clicking
        // empty space keeps the previous selection.
        nodeFromPoint.Selected = true;
      }

      if (ultraTreeCatalog.SelectedNodes.Count < 1)
      {
        isRootOrCategoryNode = false;
      }
      else
      {
        nodeFromPoint = ultraTreeCatalog.SelectedNodes[0];

        // Untagged nodes keep the default true. The prescribed-medications root turns it false,
        // while category nodes and the categories root keep it true.
        if (nodeFromPoint.Tag is PrescriptionsHistoryNodeType node)
        {
          isRootOrCategoryNode = node == PrescriptionsHistoryNodeType.ownCategories;
        }
      }

      // Nodes without a parent, which are the roots, can never be updated or deleted.
      bool isUpdateOrDeleteEnabled = nodeFromPoint != null
        && isRootOrCategoryNode
        && nodeFromPoint.Parent != null;

      // Enable or disable buttons menu depending on values calculated above.
      ultraToolbarsManager.Tools["buttonToolNewCategory"].SharedProps.Enabled = isRootOrCategoryNode;
      ultraToolbarsManager.Tools["buttonToolUpdateCategory"].SharedProps.Enabled = isRootOrCategoryNode && isUpdateOrDeleteEnabled;
      ultraToolbarsManager.Tools["buttonToolDeleteCategory"].SharedProps.Enabled = isRootOrCategoryNode && isUpdateOrDeleteEnabled;
    }
    #endregion

    #region Properties

    /// <summary>
    /// A wrapper property to access the Medication Service.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    private IMedicationService MedService
    {
      get
      {
        // The service is resolved lazily and cached. If it is missing, an exception is thrown on
        // first use instead of a null being returned.
        if (_MedService == null)
        {
          // Get service object containing info about user's selected prescriber,
          // if any.
          _MedService = ServiceManager.GetService<IMedicationService>();

          if (_MedService == null)
            throw new Exception("Medication service not found.");
        }
        return _MedService;
      }
    }
    #endregion

    #region Get methods for user selection
    /// <summary>
    /// Gets the search type depending on the selected node in the catalog tree.
    /// </summary>
    /// <returns>The search type corresponding to the selected node.</returns>
    internal SearchType GetSearchType()
    {
      if (ultraTreeCatalog != null
        && ultraTreeCatalog.SelectedNodes != null
        && ultraTreeCatalog.SelectedNodes.Count > 0)
      {
        UltraTreeNode selectedNode = ultraTreeCatalog.SelectedNodes[0];

        // Category nodes carry the ownCategories tag too, so they also map to a category search.
        if (selectedNode is UltraTreeNode castedNode
           && castedNode.Tag is PrescriptionsHistoryNodeType)
        {
          switch ((PrescriptionsHistoryNodeType)castedNode.Tag)
          {
            case PrescriptionsHistoryNodeType.prescriptedMedications:
              return SearchType.ByPackageDisplayCount;
            case PrescriptionsHistoryNodeType.ownCategories:
              return SearchType.ByCategoryDisplayTrigramValue;
          }
        }
      }

      // Default search type will be short name
      return SearchType.ByPackageShortNameTrigramValue;
    }

    /// <summary>
    /// Returns the selected medication category in the tree-like structure.
    /// </summary>
    /// <returns>The selected medication category in the tree-like structure.</returns>
    internal MedicationCategory GetSelectedCategory()
    {
      // Returns null for root nodes and for anything selected before the tree exists, because only
      // category nodes are keys in the map.
      if (ultraTreeCatalog == null
        || _NodeMedCategoryDictionary == null
        || ultraTreeCatalog.SelectedNodes == null
        || ultraTreeCatalog.SelectedNodes.Count < 1
        || ultraTreeCatalog.SelectedNodes[0] == null
        || !_NodeMedCategoryDictionary.ContainsKey(ultraTreeCatalog.SelectedNodes[0]))
        return null;

      return _NodeMedCategoryDictionary[ultraTreeCatalog.SelectedNodes[0]];
    }
    #endregion

    #region Tree-like structure helper methods
    /// <summary>
    /// Adds medication categories as tree nodes in a recursive manner. This an method
    /// has to be used whenever the tree like structure is being altered.
    /// </summary>
    /// <param name="treeNode">Parent node to which the <paramref name="categoriesToAdd" />.</param>
    /// <param name="categoriesToAdd">The category items to add in the tree as nodes.</param>
    private void AddMedicationCategoriesToTree(UltraTreeNode treeNode, List<MedicationCategory> categoriesToAdd)
    {
      // No category nodes to add or the tree node colleciton model does not exist
      if (treeNode == null
        || categoriesToAdd == null)
        return;

      // The maps are created on first use. The initial capacity only covers the first batch of
      // categories.
      if (_MedCategoryNodeDictionary == null)
        _MedCategoryNodeDictionary = new Dictionary<long, UltraTreeNode>(categoriesToAdd.Count);

      if (_NodeMedCategoryDictionary == null)
        _NodeMedCategoryDictionary = new Dictionary<UltraTreeNode, MedicationCategory>(categoriesToAdd.Count);

      // Add the medication category to the sent tree node.
      foreach (MedicationCategory medicationCategory in categoriesToAdd)
      {
        // Create new UltraTreeNode with Id and name of category.
        UltraTreeNode categoryNode = new UltraTreeNode(medicationCategory.MedicationCategoryID.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
          medicationCategory.CategoryName);

        categoryNode.Tag = PrescriptionsHistoryNodeType.ownCategories;
        treeNode.Nodes.Add(categoryNode);

        // Recursion: this medication category might have child medication categories.
        AddMedicationCategoriesToTree(categoryNode, medicationCategory.ChildMedicationCategories);

        // Map the ID to the node just created, replacing any entry for an earlier node.
        _MedCategoryNodeDictionary[medicationCategory.MedicationCategoryID.Value] = categoryNode;
        _NodeMedCategoryDictionary[categoryNode] = medicationCategory;
      }
    }

    /// <summary>
    /// Adds a medication categories as tree a node.
    /// </summary>
    /// <param name="medicationCategory">MedicationCategory object</param>
    /// <returns>The newly added UltraTreeNode, null if no node were added</returns>
    private UltraTreeNode AddMedicationCategoryToTree(MedicationCategory medicationCategory)
    {
      if (medicationCategory == null
        || !medicationCategory.MedicationCategoryID.HasValue)
      {
        return null;
      }

      // A category whose parent is not in the tree gets no node and returns null.
      UltraTreeNode parentNode = null;

      // Get parent node of category if one exists.
      if (medicationCategory.ParentMedicationCategoryID.HasValue)
      {
        // Check whether parent node exists in tree.
        if (_MedCategoryNodeDictionary.ContainsKey(medicationCategory.ParentMedicationCategoryID.Value))
        {
          parentNode = _MedCategoryNodeDictionary[medicationCategory.ParentMedicationCategoryID.Value];
        }
      }
      else
      {
        // Category has no parent so add to root grouping of categories
        // Check whether root category node exists in tree.
        if (_RootUltraTreeNodes.ContainsKey(PrescriptionsHistoryNodeType.ownCategories))
        {
          parentNode = _RootUltraTreeNodes[PrescriptionsHistoryNodeType.ownCategories];
        }
      }

      if (parentNode == null)
      {
        // Cannot add category to tree unless we have a parent node.
        return null;
      }

      // Add new child categories and update tree object model.
      if (_NodeMedCategoryDictionary.ContainsKey(parentNode))
      {
        // Root nodes are not in the reverse map, so only nested categories are appended to their
        // parent's child list. Any entry with the same ID is removed first, so an update does not
        // leave the stale child instance next to the new one.
        MedicationCategory parentCategory = _NodeMedCategoryDictionary[parentNode];
        if (parentCategory != null)
        {
          if (parentCategory.ChildMedicationCategories == null)
            parentCategory.ChildMedicationCategories = new List<MedicationCategory>(1);
          parentCategory.ChildMedicationCategories.RemoveAll(child => child != null
            && child.MedicationCategoryID == medicationCategory.MedicationCategoryID);
          parentCategory.ChildMedicationCategories.Add(medicationCategory);
        }
      }
      // Wrapping the item in a list reuses the recursive path, so any child categories that come
      // with it are added as well.
      AddMedicationCategoriesToTree(parentNode, new List<MedicationCategory>(new[] { medicationCategory }));

      return _MedCategoryNodeDictionary
        .ContainsKey(medicationCategory.MedicationCategoryID.Value)
        ? _MedCategoryNodeDictionary[medicationCategory.MedicationCategoryID.Value] : null;
    }

    /// <summary>
    /// Deletes the selected medication category after the user has confirmed.
    /// </summary>
    private void DeleteMedicationCategory()
    {
      MedicationCategory selectedMedicationCategory = GetSelectedCategory();
      // Button2 makes "No" the default, so pressing Enter in the dialog does not delete.
      if (selectedMedicationCategory == null
         || !selectedMedicationCategory.MedicationCategoryID.HasValue
         || MessageDialog.YesNo(this, SR.ButtonToolDeleteCategory_SureToDelete,
           MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;

      // Start user action which will delete the category and remove any references in favorites.
      MedService.DeleteMedicationCategory(selectedMedicationCategory, true);
    }

    /// <summary>
    /// Event handler that is called when a medication category has been added.
    /// </summary>
    /// <param name="sender">object that has fired the event.</param>
    /// <param name="e">MedicationCategoryChangedEventArgs containing the medication category.</param>
    private void MedService_MedicationCategoryAdded(object sender, MedicationCategoryChangedEventArgs e)
    {
      // Service events may arrive before the tree is built, and this path does not check whether
      // the maps are null.
      if (e.MedicationCategory == null)
        return;

      AddMedicationCategoryToTree(e.MedicationCategory);

      SelectMedicationCategory(e.MedicationCategory);
    }

    /// <summary>
    /// Event handler that is called when a medication category has been deleted.
    /// </summary>
    /// <param name="sender">object that has fired the event.</param>
    /// <param name="e">MedicationCategoryChangedEventArgs containing the medication category.</param>
    private void MedService_MedicationCategoryDeleted(object sender, MedicationCategoryChangedEventArgs e)
    {
      // This assumes the ID map already exists. If the service raises the event before the tree
      // has been built, it throws.
      if (e.MedicationCategory == null
        || !e.MedicationCategory.MedicationCategoryID.HasValue
        || !_MedCategoryNodeDictionary.ContainsKey(e.MedicationCategory.MedicationCategoryID.Value))
        return;

      // Clear category search results and favorites if it is currently selected.
      MedicationCategory selectedMedicationCategory = GetSelectedCategory();
      AbstractMedicamentSearchChildWindow searchChildWindow;
      if (selectedMedicationCategory != null)
      {
        // The event's own MedicationCategoryID is compared here, not the ID of the category
        // object.
        if (selectedMedicationCategory.MedicationCategoryID.HasValue
           && e.MedicationCategoryID == selectedMedicationCategory.MedicationCategoryID.Value)
        {
          if (SearchInputControl != null)
          {
            searchChildWindow = SearchInputControl.SearchChildWindow as AbstractMedicamentSearchChildWindow;
            if (searchChildWindow != null)
              searchChildWindow.Clear();
          }
        }
      }

      UltraTreeNode node = _MedCategoryNodeDictionary[e.MedicationCategory.MedicationCategoryID.Value];
      if (node.Parent == null)
      {
        // Category nodes always have a parent. The root-level branch only covers nodes that were
        // not attached under a root.
        ultraTreeCatalog.Nodes.Remove(node);
      }
      else
      {
        node.Parent.Nodes.Remove(node);
      }

      // Removing the node also drops its descendants from the tree, but their IDs and the
      // reverse-map entries stay behind.
      _MedCategoryNodeDictionary.Remove(e.MedicationCategory.MedicationCategoryID.Value);

      // Some visual feedback must be given.
      SearchWindow.RefreshCatalogInputs(null);
    }

    /// <summary>
    /// Event handler that is called when a medication category has been updated.
    /// </summary>
    /// <param name="sender">object that has fired the event.</param>
    /// <param name="e">MedicationCategoryChangedEventArgs containing the medication category.</param>
    private void MedService_MedicationCategoryUpdated(object sender, MedicationCategoryChangedEventArgs e)
    {
      // MedicationCategoryID.Value throws if the updated category has no ID.
      if (e.MedicationCategory == null
        || !_MedCategoryNodeDictionary.ContainsKey(e.MedicationCategory.MedicationCategoryID.Value))
        return;

      // A medication category can be updated at two different places. Either from the catalog 
      // update button or the prescription panel category update button. If a medication category
      // has been updated in the prescription control, the node needs to be removed from the tree
      // and added with new properties. If the category was updated in the catalog search input
      // control the the node will be removed, but that doesn't hurt anyone.
      UltraTreeNode node = _MedCategoryNodeDictionary[e.MedicationCategory.MedicationCategoryID.Value];
      if (node.Parent == null)
      {
        ultraTreeCatalog.Nodes.Remove(node);
      }
      else
      {
        node.Parent.Nodes.Remove(node);
      }

      // Removing the ID first keeps the ID map from pointing at the old, detached node when no new
      // node is added.
      _MedCategoryNodeDictionary.Remove(e.MedicationCategory.MedicationCategoryID.Value);
      AddMedicationCategoryToTree(e.MedicationCategory);

      SelectMedicationCategory(e.MedicationCategory);
    }

    /// <summary>
    /// Selects and brings into view the medication category in the treeview.
    /// </summary>
    /// <param name="medicationCategory">MedicationCategory object</param>
    private void SelectMedicationCategory(MedicationCategory medicationCategory)
    {
      if (medicationCategory == null
        || !medicationCategory.MedicationCategoryID.HasValue
        || !_MedCategoryNodeDictionary.ContainsKey(medicationCategory.MedicationCategoryID.Value))
        return;

      UltraTreeNode selectedNode = _MedCategoryNodeDictionary[medicationCategory.MedicationCategoryID.Value];
      // Nodes are never stored as null, so this is only a guard.
      if (selectedNode == null)
        return;

      // Selecting raises AfterSelect, and because category nodes are tagged, that runs a category
      // search.
      selectedNode.Selected = true;
      selectedNode.BringIntoView();
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      UltraToolbar ultraToolbar1 = new UltraToolbar("ultraToolbar");
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MedicamentSearchCatalogInputControlDoctor));
      PopupMenuTool popupMenuTool1 = new PopupMenuTool("popupMenuCatalog");
      ButtonTool buttonTool1 = new ButtonTool("buttonToolNewCategory");
      ButtonTool buttonTool2 = new ButtonTool("buttonToolUpdateCategory");
      ButtonTool buttonTool3 = new ButtonTool("buttonToolDeleteCategory");
      ButtonTool buttonTool4 = new ButtonTool("buttonToolNewCategory");
      ButtonTool buttonTool5 = new ButtonTool("buttonToolUpdateCategory");
      ButtonTool buttonTool6 = new ButtonTool("buttonToolDeleteCategory");
      ((ISupportInitialize)ultraTreeCatalog).BeginInit();
      ((ISupportInitialize)ultraToolbarsManager).BeginInit();
      SuspendLayout();
      // 
      // ultraToolbarsManager
      // 
      ultraToolbarsManager.SetContextMenuUltra(ultraTreeCatalog, "popupMenuCatalog");
      ultraToolbarsManager.MenuSettings.ForceSerialization = true;
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      ultraToolbar1.FloatingLocation = new System.Drawing.Point(-869, 194);
      ultraToolbar1.FloatingSize = new System.Drawing.Size(102, 20);
      resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
      ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
      ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
      popupMenuTool1.SharedProps.Caption = resources.GetString("resource.Caption");
      popupMenuTool1.Tools.AddRange(new ToolBase[] { buttonTool1, buttonTool2, buttonTool3 });
      buttonTool4.SharedProps.Caption = resources.GetString("resource.Caption1");
      buttonTool5.SharedProps.Caption = resources.GetString("resource.Caption2");
      buttonTool6.SharedProps.Caption = resources.GetString("resource.Caption3");
      ultraToolbarsManager.Tools.AddRange(new ToolBase[] { popupMenuTool1, buttonTool4, buttonTool5, buttonTool6 });
      // 
      // MedicamentSearchCatalogInputControlDoctor
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Name = "MedicamentSearchCatalogInputControlDoctor";
      ((ISupportInitialize)ultraTreeCatalog).EndInit();
      ((ISupportInitialize)ultraToolbarsManager).EndInit();
      ResumeLayout(false);
    }

    #endregion
  }
}
