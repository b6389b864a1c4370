/*
 * Implements the view side of an image picker that follows the Model View Presenter pattern. The
 * form shows a tree of folders and images with a preview and size labels. Tree click, expand and
 * collapse events and form closing are passed to the assigned presenter. Most property getters
 * read from the presenter, while the setters only update controls. The presenter must be assigned
 * before the form is shown or the tree is used, since those paths call it without a null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Ui
{
    public partial class ImageSelectionEditor : DialogBase, IImageSelectionEditor
    {
        private IImageSelectionEditorPresenter _Presenter;
        private const string NoImage = "No image selected";
        /// <summary>
        /// Font for the no-image text in the preview; the handler added in InitializeEventHandlers
        /// disposes it with the form.
        /// </summary>
        private readonly Font NoImageFont = new Font("Arial", 12, FontStyle.Bold);

        public ImageSelectionEditor() : base()
        {
            InitializeComponent();
            // Order matters: InitializeComponent must create _TreeView before the image list and
            // event handlers are attached to it.
            InitializeImages();
            InitializeEventHandlers();
        }

        private void InitializeImages()
        {
            ImageList images = new ImageList();
            // Image indices follow the Add order, 0 to 3, so any tree node that refers to an icon
            // by index depends on this order.
            images.Images.Add(AppResources.hd);
            images.Images.Add(AppResources.folder);
            images.Images.Add(AppResources.image);
            images.Images.Add(AppResources.otherfiles);
            _TreeView.ImageList = images;
            // The image list is created here, so it is disposed together with the form.
            Disposed += delegate { images.Dispose(); };
        }

        private void InitializeEventHandlers()
        {
            _TreeView.BeforeExpand += OnBeforeNodeExpand;
            _TreeView.AfterCollapse += OnAfterNodeCollapse;
            _TreeView.NodeMouseClick += OnNodeSelected;
            Disposed += delegate { NoImageFont.Dispose(); };
        }

        #region IEditorView Members

        public IList Tree
        {
            get
            {
                return _TreeView.Nodes;
            }
            set
            {
                // Setting the tree replaces all root nodes with the items of value as TreeNodes;
                // the getter returns the live node collection, not a copy.
                _TreeView.Nodes.Clear();
                _TreeView.Nodes.AddRange(value.ToArray<TreeNode>());
            }
        }

        public TreeNode SelectedTreeNode
        {
            get
            {
                return _TreeView.SelectedNode;
            }
            set
            {
                if (value != null)
                {
                    // Find searches all levels by Name, so nodes with the same name in different
                    // branches are told apart by comparing FullPath. The first match is selected,
                    // expanded, checked and given focus; with no match the selection stays as it
                    // was.
                    TreeNode[] nodes = _TreeView.Nodes.Find(value.Name, true);
                    foreach (TreeNode node in nodes)
                    {
                        if (node.FullPath.Equals(value.FullPath))
                        {
                            _TreeView.SelectedNode = node;
                            _TreeView.SelectedNode.ExpandAll();
                            _TreeView.SelectedNode.Checked = true;
                            _TreeView.Select();
                            break;
                        }
                    }
                }
                else
                {
                    // Null moves the selection up to the parent, or to the first root when nothing
                    // is selected. A selected root stays selected. When nothing is selected the tree
                    // needs at least one root.
                    _TreeView.SelectedNode = _TreeView.SelectedNode != null ? (_TreeView.SelectedNode.Parent ?? _TreeView.SelectedNode) : _TreeView.Nodes[0];
                    _TreeView.SelectedNode.Checked = true;
                    _TreeView.SelectedNode.ExpandAll();
                    _TreeView.Select();
                }
            }
        }

        public bool IsActive
        {
            get
            {
                // Getters that read from the presenter throw a NullReferenceException until
                // Presenter is set.
                return _Presenter.IsActive;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Once the form is displayed, the presenter is told that initialization is over.
            _Presenter.IsInitializing = false;
        }

        #endregion


        #region IView<IImageSelectionEditorPresenter> Members

        public string Title
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public IImageSelectionEditorPresenter Presenter
        {
            get
            {
                return _Presenter;
            }
            set
            {
                _Presenter = value;
            }
        }

        #endregion

        #region IImageSelectionEditorView Members

        public bool HasSelectedImage
        {
            get
            {
                return _Presenter.HasSelectedImage;
            }
        }

        public Image SelectedImage
        {
            get
            {
                // The getter returns the presenter's image, not the preview box's; the setter only
                // drives the display.
                return _Presenter.SelectedImage;
            }
            set
            {
                // Null shows the no-image label and text in the bold font; an image becomes the
                // preview background and clears the text.
                if (value == null)
                {
                    _PreviewBox.BackgroundImage = null;
                    _LabelNoImageSelected.Visible = true;
                    _PreviewBox.Text = NoImage;
                    _PreviewBox.Font = NoImageFont;
                }
                else
                {
                   _LabelNoImageSelected.Visible = false;
                   _PreviewBox.BackgroundImage = value;
                   _PreviewBox.Text = string.Empty; 
                }
            }
        }

        public string LastSelectedPath
        {
            get
            {
                return _Presenter.LastSelectedPath;
            }
        }

        public bool CanClearSelectedImage
        {
            get
            {
                return _BtnClear.Enabled;
            }
            set
            {
               _BtnClear.Enabled = value;
            }
        }

        public string SelectedImageFilesize
        {
            get
            {
                return _Presenter.SelectedImageFilesize;
            }
            set
            {
               // Null or empty clears the label; a value such as "12 KB" shows as "Size: 12 KB".
               _SelectedImageFilesize.Text = !string.IsNullOrEmpty(value)
                                                 ? string.Format(CultureInfo.InvariantCulture, "Size: {0}", value)
                                                 : string.Empty;
            }
        }

        public Size SelectedImageSize
        {
            get
            {
                return _Presenter.SelectedImageSize;
            }
            set
            {
                // Size.Empty clears the label; a size of 640 by 480 shows as "Dimension: 640/480".
                _SelectedImageSize.Text = (value != Size.Empty ? string.Format(CultureInfo.InvariantCulture , "Dimension: {0}/{1}", value.Width, value.Height) : string.Empty);
            }
        }

        public Size ImagePreviewSize
        {
            get 
            {
                return _PreviewBox.Size;
            }
        }

        public void ShowError(string message)
        {
            Guard.ArgumentNotNullOrEmptyString(message, "message");
            MessageBox.Show(this, message, AppResources.DialogCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region IEditorView members

        /// <summary>
        /// Explicit implementation, so IEditorView callers get the form's parameterless modal
        /// ShowDialog.
        /// </summary>
        DialogResult IEditorView.ShowDialog()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Maps the interface's Size onto the form's own Size.
        /// </summary>
        Size IImageSelectionEditor.Size
        {
            get { return Size; }
            set { Size = value; }
        }

        #endregion

        private void OnNodeSelected(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Tree events carry only the node; the presenter decides what selecting, expanding or
            // collapsing does.
            _Presenter.SelectNode(e.Node);
        }

        private void OnBeforeNodeExpand(object sender, TreeViewCancelEventArgs e)
        {
            _Presenter.ExpandNode(e.Node);
        }

        private void OnAfterNodeCollapse(object sender, TreeViewEventArgs e)
        {
            _Presenter.CollapseNode(e.Node);
        }

        private void OnClearSelectedImage(object sender, EventArgs e)
        {
            // Passes the currently selected tree node, so the presenter knows which selection to
            // clear.
            _Presenter.ClearSelectedImage(SelectedTreeNode);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Closing always notifies the presenter, and the close is not cancelled here.
            _Presenter.Close();
        }
    }
}
