/*
 * Shows the aid catalogue as a lazily filled four-level tree of groups, locations, sub-groups and
 * product types, and turns the current selection into a search filter. Each expandable node
 * carries a single placeholder child so that it shows an expander. Expanding a node that still
 * holds only that placeholder selects the node and asks the presenter to load it. PopulateCatalog
 * adds the children for whichever level the selected node's Tag holds and drops the placeholder,
 * or adds the root groups when nothing is selected. Node keys join the ancestor ids with '|', and
 * the Selected* properties read the level from the first selected node's Tag.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Catalogs.Contract.Aid;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Aid
{
    [ToolboxItem(false)]
    public partial class AidSearchCatalogInputControl : SearchCatalogInputControl
    {
        /// <summary>
        /// Filled lazily by Presenter; the tree event handlers read this field directly, so they
        /// rely on Presenter having been read first, as the Load handler does.
        /// </summary>
        private AidPresenter _Presenter;

        public AidSearchCatalogInputControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no node selected yet, GetSearchFilter narrows nothing and only marks groups,
        /// locations and sub-groups as requested.
        /// </summary>
        private void AidSearchCatalogInputControl_Load(object sender, EventArgs e)
        {
            // The catalogue's own filter: the control loads before any input tab counts as
            // activated, when the view's filter is still null.
            Presenter.OnCatalogLoad(GetSearchFilter());
        }

        /// <summary>
        /// The branch depends on the type of the selected node's Tag: a group gets location
        /// children, a location gets sub-group children, and a sub-group gets type leaves. With no
        /// selection, the response's groups are appended as root nodes. The inner branches read
        /// only the first group and first sub-group of the response.
        /// </summary>
        public void PopulateCatalog(GetAidsByFilterResponse searchResults)
        {
            if (ultraTreeCatalog.SelectedNodes.Count > 0)
            {
                if (SelectedGroup != null && searchResults.AidGroups != null && searchResults.AidGroups.Length > 0 && searchResults.AidGroups[0].SubGroups != null)
                {
                    // Several sub-groups can share a location, so the key 'group|location' repeats
                    // and Exists skips the duplicates; for example, group 3 with sub-groups at
                    // locations 7, 7 and 9 gives keys 3|7, 3|7 and 3|9, and so two location nodes.
                    foreach (AidSubGroup subGroup in searchResults.AidGroups[0].SubGroups)
                    {
                        string key = string.Format("{0}|{1}", SelectedGroup.Id.ToString(), subGroup.Location.Id.ToString());
                        UltraTreeNode newNode = new UltraTreeNode(key, subGroup.Location.Name);
                        AddDummyNode(newNode);
                        newNode.Tag = subGroup.Location;
                        if (!SelectedNode.Nodes.Exists(key))
                        {
                            SelectedNode.Nodes.Add(newNode);
                            // The placeholder was added before any real child, so it sits at index
                            // 0 and is removed after the first real child; later calls find a real
                            // node there and do nothing. If no child is added, the placeholder
                            // stays and the node is loaded again on the next expand.
                            RemoveDummyNode(SelectedNode);
                        }
                    }
                }
                else if (SelectedLocation != null)
                {
                    // This branch does not read searchResults: the sub-groups come from the
                    // AidGroup held in the parent node's Tag, kept only where their location
                    // matches the selected one.
                    foreach (AidSubGroup subGroup in GetGroupForLoacation(SelectedLocation).SubGroups)
                    {
                        if (subGroup.Location.Id == SelectedLocation.Id && SelectedNode.Parent.Tag is AidGroup)
                        {
                            AidGroup parentGroup = (AidGroup)SelectedNode.Parent.Tag;
                            string key = string.Format("{0}|{1}|{2}", parentGroup.Id.ToString(), SelectedLocation.Id.ToString(), subGroup.Id.ToString());
                            UltraTreeNode newNode = new UltraTreeNode(key, subGroup.Name);
                            AddDummyNode(newNode);
                            newNode.Tag = subGroup;
                            if (!SelectedNode.Nodes.Exists(key))
                            {
                                SelectedNode.Nodes.Add(newNode);
                                RemoveDummyNode(SelectedNode);
                            }
                        }
                    }
                }
                else if (SelectedSubGroup != null && searchResults.AidGroups != null && searchResults.AidGroups.Length > 0 && searchResults.AidGroups[0].SubGroups != null && searchResults.AidGroups[0].SubGroups.Length > 0)
                {
                    // Types get no placeholder child, so they are leaves. The group and location
                    // ids come from the grandparent and parent node Tags, while the sub-group id
                    // comes from the response's first sub-group.
                    foreach (AidProductType type in searchResults.AidGroups[0].SubGroups[0].Types)
                    {
                        AidGroup parentGroup = (AidGroup)SelectedNode.Parent.Parent.Tag;
                        AidLocation parentLocation = (AidLocation)SelectedNode.Parent.Tag;
                        AidSubGroup parentSubGroup = searchResults.AidGroups[0].SubGroups[0];

                        string key = string.Format("{0}|{1}|{2}|{3}", parentGroup.Id.ToString(), parentLocation.Id.ToString(), parentSubGroup.Id.ToString(), type.Id.ToString());
                        UltraTreeNode newNode = new UltraTreeNode(key, type.Name);
                        newNode.Tag = type;
                        if (!SelectedNode.Nodes.Exists(key))
                        {
                            SelectedNode.Nodes.Add(newNode);
                            RemoveDummyNode(SelectedNode);
                        }
                    }
                }
            }
            else
            {
                // Each response group becomes a root node keyed by its id alone, with a
                // placeholder child so that it can be expanded.
                foreach (AidGroup aidGroup in searchResults.AidGroups)
                {
                    UltraTreeNode node = new UltraTreeNode(aidGroup.Id.ToString(), aidGroup.Name);
                    node.Tag = aidGroup;
                    AddDummyNode(node);
                    ultraTreeCatalog.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Takes the group from the selected node's parent Tag rather than from the location passed
        /// in; returns null when there is no selection, no parent, or a parent that does not hold
        /// an AidGroup.
        /// </summary>
        private AidGroup GetGroupForLoacation(AidLocation location)
        {
            AidGroup result = null;
            if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Parent != null && ultraTreeCatalog.SelectedNodes[0].Parent.Tag is AidGroup)
            {
                result = (AidGroup)ultraTreeCatalog.SelectedNodes[0].Parent.Tag;
            }
            return result;
        }

        /// <summary>
        /// Groups, locations and sub-groups are always requested, and a selection narrows the
        /// filter to the selected node's id at its own level. Selecting a sub-group also requests
        /// types, and selecting a type requests types, products and manufacturers. The request date
        /// is read from the paired search input control, and the cast throws unless that control is
        /// an AidSearchInputControl.
        /// </summary>
        public AidFilter GetSearchFilter()
        {
            AidFilter searchFilter = new AidFilter();
            searchFilter.RequestDate = ((AidSearchInputControl)SearchInputControl).RequestDate;
            searchFilter.Groups.Requested = true;
            searchFilter.Locations.Requested = true;
            searchFilter.SubGroups.Requested = true;

            if (ultraTreeCatalog.SelectedNodes.Count > 0)
            {
                if (ultraTreeCatalog.SelectedNodes[0].Tag is AidGroup)
                {
                    AidGroup parent = (AidGroup)ultraTreeCatalog.SelectedNodes[0].Tag;
                    searchFilter.Groups.Items = new[] { new AidFilterItem() { Id = parent.Id } };
                }
                else if (ultraTreeCatalog.SelectedNodes[0].Tag is AidLocation)
                {
                    AidLocation location = (AidLocation)ultraTreeCatalog.SelectedNodes[0].Tag;
                    searchFilter.Locations.Items = new[] { new AidFilterItem() { Id = location.Id } };
                }
                else if (ultraTreeCatalog.SelectedNodes[0].Tag is AidSubGroup)
                {
                    AidSubGroup subGroup = (AidSubGroup)ultraTreeCatalog.SelectedNodes[0].Tag;
                    searchFilter.Types.Requested = true;
                    searchFilter.SubGroups.Items = new[] { new AidFilterItem() { Id = subGroup.Id } };
                }
                else if (ultraTreeCatalog.SelectedNodes[0].Tag is AidProductType)
                {
                    AidProductType aidType = (AidProductType)ultraTreeCatalog.SelectedNodes[0].Tag;
                    searchFilter.Types.Items = new[] { new AidFilterItem() { Id = aidType.Id } };
                    searchFilter.Types.Requested = true;
                    searchFilter.Products.Requested = true;
                    searchFilter.Manufacturers.Requested = true;
                }
            }
            else
            {
                searchFilter.Groups.Requested = true;
            }

            return searchFilter;
        }

        /// <summary>
        /// True only when the single child is the placeholder; a node with no children, such as a
        /// type leaf, returns false.
        /// </summary>
        private bool NodeHasOnlyDummyNode(UltraTreeNode node)
        {
            return node.Nodes.Count == 1 && node.Nodes[0].Tag is string && node.Nodes[0].Tag.ToString() == "DUMMY";
        }

        private void AddDummyNode(UltraTreeNode node)
        {
            // A fresh Guid key cannot collide with the '|'-joined id keys, and the string Tag
            // "DUMMY" is what NodeHasOnlyDummyNode and RemoveDummyNode look for.
            UltraTreeNode newNode = new UltraTreeNode(Guid.NewGuid().ToString(), string.Empty);
            newNode.Tag = "DUMMY";
            node.Nodes.Add(newNode);
        }

        private void RemoveDummyNode(UltraTreeNode node)
        {
            // Checks only index 0, where AddDummyNode's placeholder sits because it is added
            // before any real child.
            if (node.Nodes.Count > 0 && node.Nodes[0].Tag is string && node.Nodes[0].Tag.ToString() == "DUMMY")
            {
                node.Nodes.RemoveAt(0);
            }
        }

        /// <summary>
        /// Returns the selected node's Tag when it implements ISelectedAidLookup, otherwise null; a
        /// placeholder node, whose Tag is a string, gives null.
        /// </summary>
        public ISelectedAidLookup SelectedAid
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag != null && ultraTreeCatalog.SelectedNodes[0].Tag is ISelectedAidLookup)
                {
                    return (ISelectedAidLookup)ultraTreeCatalog.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        /// <summary>
        /// False when nothing is selected.
        /// </summary>
        public bool SelectedNodeHasOnlyDummyNodes
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0)
                {
                    return NodeHasOnlyDummyNode(ultraTreeCatalog.SelectedNodes[0]);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The finally block restores the cursor even when the presenter call throws.
        /// </summary>
        private void ultraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                _Presenter.OnCatalogNodeClicked();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Created on first read through GetPresenter and cached in _Presenter.
        /// </summary>
        public AidPresenter Presenter
        {
            get
            {
                if (_Presenter == null)
                {
                    _Presenter = this.GetPresenter();
                }
                return _Presenter;
            }
        }

        /// <summary>
        /// The node is selected first so that the Selected* properties and GetSearchFilter describe
        /// the node being expanded. The presenter is called only while the node still holds just
        /// its placeholder, so a node that already has real children is not loaded again.
        /// </summary>
        private void ultraTreeCatalog_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            e.TreeNode.Selected = true;
            if (SelectedNodeHasOnlyDummyNodes)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    _Presenter.OnCatalogNodeExpanding();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Each of these level properties tests the first selected node's Tag for its own type and
        /// returns null otherwise, including when nothing is selected.
        /// </summary>
        protected AidGroup SelectedGroup
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag is AidGroup)
                {
                    return (AidGroup)ultraTreeCatalog.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        protected AidLocation SelectedLocation
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag is AidLocation)
                {
                    return (AidLocation)ultraTreeCatalog.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        protected AidSubGroup SelectedSubGroup
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag is AidSubGroup)
                {
                    return (AidSubGroup)ultraTreeCatalog.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        protected AidProductType SelectedType
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count > 0 && ultraTreeCatalog.SelectedNodes[0].Tag is AidProductType)
                {
                    return (AidProductType)ultraTreeCatalog.SelectedNodes[0].Tag;
                }
                return null;
            }
        }

        /// <summary>
        /// Null when nothing is selected; PopulateCatalog reaches its uses of this property only
        /// after checking that a node is selected.
        /// </summary>
        protected UltraTreeNode SelectedNode
        {
            get
            {
                if (ultraTreeCatalog.SelectedNodes.Count <= 0) return null;

                return ultraTreeCatalog.SelectedNodes[0];
            }
        }
    }
}
