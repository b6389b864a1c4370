/*
 * Backs a dialog for picking an image file from a drive-and-folder tree that is read from disk
 * only as it is opened, and for previewing the chosen image. The constructor stores the view and
 * pushes the starting image to it. It then builds one root node per logical drive and asks the
 * view to select a starting node. While _IsInitializing is true, ExpandNode loads only the node on
 * LastSelectedPath. Afterwards, ExpandNode re-reads drives and folders on every expansion,
 * CollapseNode drops their children, and SelectNode loads an image file as a Bitmap, updates
 * preview, size and file size, and remembers its folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Ui
{
    public class ImageSelectionEditorPresenter : Presenter<IImageSelectionEditor>,
                                                 IImageSelectionEditorPresenter
    {
        private Image _SelectedImage;
        private bool _IsActive;
        private string _ImageFileSize;
        private string _LastSelectedPath;
        private bool _IsInitializing;
        /// <summary>
        /// Root nodes, one per logical drive in the order Directory.GetLogicalDrives returns them;
        /// FindSelectedTreeNode treats element 0 as the default drive.
        /// </summary>
        private readonly IList _Tree = new ArrayList();
        /// <summary>
        /// Node types, also used as each node's ImageIndex and SelectedImageIndex.
        /// </summary>
        private const int HardDiskIdentifier = 0;
        private const int FolderIdentifier = 1;
        private const int ImageIdentifier = 2;
        /// <summary>
        /// Compared after ToLower in ScaleImage; both values lead to the same scaling.
        /// </summary>
        private const string PortraitIdentifier = "portrait";
        private const string LandscapeIdentifier = "landscape";

        public ImageSelectionEditorPresenter(IImageSelectionEditor view, Image image)
        {
            // Set before the view and tree are built, so that any ExpandNode call during
            // construction populates only the node on LastSelectedPath.
            _IsInitializing = true;
            InitializeView(view, image);
            InitializeTree();
        }
        /// <summary>
        /// Uses a new ImageSelectionEditor as the view.
        /// </summary>
        public ImageSelectionEditorPresenter(Image image) : this(new ImageSelectionEditor(), image) { }

        public DialogResult ShowDialog()
        {
            // IsActive is only ever set to true here; nothing in this class sets it back after the
            // dialog closes.
            IsActive = true;
            return View.ShowDialog();
        }

        #region IImageSelectionEditor implementation

        public IList Tree
        {
            // The getter returns the internal root list; the setter only hands a list to the view
            // and does not replace _Tree.
            get { return _Tree; }
            set { View.Tree = value; }
        }

        public TreeNode SelectedTreeNode
        {
            get { return View.SelectedTreeNode; }
            set { View.SelectedTreeNode = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            private set { _IsActive = value; }
        }

        public string Title
        {
            get { return View.Title; }
            set { View.Title = value; }
        }

        public Size Size
        {
            get { return View.Size; }
            set { View.Size = value; }
        }

        public IImageSelectionEditorPresenter Presenter
        {
            get { return this; }
            // Ignored, because this presenter is always its own presenter.
            set { }
        }
        public Image SelectedImage
        {
            get { return _SelectedImage; }
            set 
            { 
                _SelectedImage = value;
                CanClearSelectedImage = value != null;
                CanClearSelectedImage = value != null;
                // The view gets a copy scaled to ImagePreviewSize when the image is larger, while
                // _SelectedImage keeps the full-size image; null passes through as null.
                View.SelectedImage = ScaleImage(value, ImagePreviewSize);
            }
        }
        public string LastSelectedPath
        {
            get { return _LastSelectedPath; }
            protected set
            {
                // Null or empty is ignored, so ClearSelectedImage leaves the previous path in
                // place.
                if (string.IsNullOrEmpty(value)) return;

                if (Directory.Exists(value))
                    _LastSelectedPath = value;
                else
                {
                    // A file path is reduced to its folder, so c:\pics\a.png becomes c:\pics; when
                    // GetDirectoryName yields null or empty, as for a root, the value is kept as
                    // given.
                    string path = Path.GetDirectoryName(value);
                    _LastSelectedPath = !string.IsNullOrEmpty(path) ? path : value;
                }
            }
        }

        public bool CanClearSelectedImage
        {
            get { return View.CanClearSelectedImage; }
            set { View.CanClearSelectedImage = value; }
        }

        public string SelectedImageFilesize
        {
            get { return _ImageFileSize; }
            set
            {
                _ImageFileSize = value;
                View.SelectedImageFilesize = value;
            }
        }

        public Size SelectedImageSize
        {
            // The getter reads the stored full-size image; the setter only updates the view's size
            // display and stores nothing.
            get { return _SelectedImage != null ? _SelectedImage.Size : Size.Empty; }
            set { View.SelectedImageSize = value; }
        }

        public Size ImagePreviewSize { get { return View.ImagePreviewSize; } }
        public bool HasSelectedImage
        {
            get { return _SelectedImage != null; }
        }

        public void ShowError(string message)
        {
            View.ShowError(message);
        }

        public string[] SupportedFileTypes
        {
            get { return FilesystemTreeNode.SupportedFileTypes; }
        }
        #endregion

        public void ExpandNode(TreeNode node)
        {
            // The node must be a FilesystemTreeNode, otherwise this cast throws
            // InvalidCastException.
            var actualNode = (FilesystemTreeNode)node;
            try
            {
                // only expand backwards on a single node
                if (_IsInitializing && actualNode.Path.EqualsOrdinal(LastSelectedPath))
                    actualNode.Populate();

                // After initialization, every drive or folder is read from disk again on each
                // expansion, replacing its dummy or earlier children; image nodes are never
                // populated.
                if (!_IsInitializing && actualNode.IsPopulateable) actualNode.Populate();
            }
            catch (Exception ex)
            {
                // collapse node and show error
                actualNode.Clear();
                // A failure such as an unreadable folder leaves the node with no children and
                // reports the exception message through the view.
                ShowError(ex.Message);
            }
        }

        public void CollapseNode(TreeNode node)
        {
            var actualNode = (FilesystemTreeNode)node;
            // Drops the loaded children and puts back a dummy child unless the node still reports
            // IsExpanded, so the next expansion reads from disk again.
            actualNode.SetLeaf(true);
        }

        public void SelectNode(TreeNode node)
        {
            var actualNode = (FilesystemTreeNode)node;
            // Records the node's folder: a directory path is kept as it is, and a file path is
            // reduced to its parent folder.
            LastSelectedPath = actualNode.Path;
            if (actualNode.IsImage)
            {
                // An exception from the Bitmap constructor is not caught here and reaches the
                // caller.
                SelectedImage = new Bitmap(actualNode.Path);
                LastSelectedPath = Path.GetDirectoryName(actualNode.Path);
                SelectedImageFilesize = actualNode.GetFileSize();
                SelectedImageSize = SelectedImage.Size;
                CanClearSelectedImage = true;
            }
            else
            {
                // Selecting a drive or folder clears the size displays but keeps the previously
                // selected image.
                SelectedImageFilesize = string.Empty;
                SelectedImageSize = Size.Empty;
            }
        }

        public virtual void Close()
        {
            OnClose();
        }

        public void ClearSelectedImage(TreeNode node)
        {
            // node is not used; the reset does not depend on the tree selection.
            SelectedImage = null;
            LastSelectedPath = string.Empty;
            SelectedImageFilesize = string.Empty;
            SelectedImageSize = Size.Empty;
            CanClearSelectedImage = false;
        }

        private void InitializeView(IImageSelectionEditor view, Image image)
        {
            // View must be set first, because the SelectedImage setter reads ImagePreviewSize and
            // writes CanClearSelectedImage through it.
            View = view;
            View.Presenter = this;
            SelectedImage = image;
            CanClearSelectedImage = image != null;
            Title = AppResources.ImageSelectionEditorTitle;
            // Hook for subclasses, called after the base state has been pushed to the view.
            OnInitializeView();
        }

        private void InitializeTree()
        {
            string[] drives = Directory.GetLogicalDrives();

            foreach (string drive in drives)
            {
                _Tree.Add(new FilesystemTreeNode(drive) {ImageIndex = HardDiskIdentifier});
            }
            // Hands the filled root list to the view before a starting node is looked up.
            Tree = _Tree;
            SelectedTreeNode = FindSelectedTreeNode();
        }

        private TreeNode FindSelectedTreeNode()
        {
            // Unless OnInitializeView has set LastSelectedPath, this branch runs during
            // construction: initialization ends and the first drive is searched for C:\, which
            // returns null when the first drive is another one.
            if (!HasLastSelectedPath)
            {
                IsInitializing = false;
                return FindNodeForPath((FilesystemTreeNode)_Tree[0], @"C:\");
            }
            // Each drive is tried in order and the first match wins; the result is null when the
            // path lies under no drive, and IsInitializing stays true in this branch.
            foreach (FilesystemTreeNode node in _Tree)
            {
                FilesystemTreeNode selectedNode = FindNodeForPath(node, LastSelectedPath);
                if (selectedNode != null) return selectedNode;
            }
            return null;
        }

        private bool HasLastSelectedPath
        {
            get { return !string.IsNullOrEmpty(_LastSelectedPath); }
        }

        private static FilesystemTreeNode FindNodeForPath(FilesystemTreeNode node, string path)
        {
            FilesystemTreeNode tn = null;
            // The comparison ignores case because node paths are stored lower-cased while the
            // target may not be.
            if (node.Path.EqualsOrdinalIgnoreCase(path)) return node;
            if (node.IsPopulateable)
            {
                // Every drive or folder on the way down is read from disk; file-system exceptions
                // are not caught here.
                node.Populate();
            }
            foreach (FilesystemTreeNode child in node.Nodes)
            {
                // Descends into each child whose path is a case-insensitive prefix of the target:
                // for c:\pics\2020, both c:\pic and c:\pics match, and a null result from one lets
                // the loop try the next.
                if (path.StartsWith(child.FullPath, true, CultureInfo.InvariantCulture))
                {
                    tn = FindNodeForPath(child, path);
                    if (tn != null) return tn;
                }
            }
            return tn;
        }

        /// <summary>
        /// Images that fit are returned as the same instance; larger ones are copied into a new
        /// Bitmap. The scale is the smaller of the width and height ratios: 800x600 into 200x150 gives
        /// 0.25, so 200x150; 600x800 gives 150/800, so 112x150.
        /// </summary>
        private static Image ScaleImage(Image image, Size previewSize)
        {
            if (image == null) return image;
            if (image.Size.Width <= previewSize.Width && image.Size.Height <= previewSize.Height)
                return image;
            double scale = 0;

            Size size = image.Size;
            string s = size.Height > size.Width ? PortraitIdentifier : LandscapeIdentifier;

            switch (s.ToLower())
            {
                case PortraitIdentifier:
                case LandscapeIdentifier:
                    scale = Math.Min((double)previewSize.Width / size.Width,
                                     (double)previewSize.Height / size.Height);
                    break;
            }
            // Each side is truncated and kept at 1 pixel or more, so a 4000x10 image scaled into
            // 200x150 (scale 0.05) gives 200x1 rather than 200x0.
            var newSize = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
            return new Bitmap(image, newSize.Width, newSize.Height);
        }

        /// <summary>
        /// While true, ExpandNode populates only the node on LastSelectedPath; within this class
        /// only FindSelectedTreeNode clears it, and only when no last path is known.
        /// </summary>
        public bool IsInitializing
        {
            get { return _IsInitializing; }
            set { _IsInitializing = value; }
        }

        /// <summary>
        /// Hook run by Close; the base does nothing.
        /// </summary>
        protected virtual void OnClose()
        {
        }

        protected virtual void OnInitializeView()
        {
        }

        /// <summary>
        /// Tree node that carries a lower-cased file-system path and a type; drives and folders
        /// start with one dummy child, so the tree shows an expand marker before anything is read.
        /// </summary>
        private sealed class FilesystemTreeNode : TreeNode
        {
            private readonly string _Path;
            private readonly int _Type;
            private bool _IsLeaf = true;

            public FilesystemTreeNode(string name) : base(name)
            {
                // Used for drives: the text stays as given, such as C:\, while the path is
                // lower-cased for comparisons.
                _Path = name.ToLower();
                _Type = HardDiskIdentifier;
                ImageIndex = _Type;
                SelectedImageIndex = _Type;
                SetLeaf(true);
            }

            /// <summary>
            /// Used for entries from Populate: the text is the last path segment from
            /// FileInfo.Name, and only folders get a dummy child, so images stay childless.
            /// </summary>
            private FilesystemTreeNode(string name, int type) : base(new FileInfo(name).Name)
            {
                _Path = name.ToLower();
                _Type = type;
                ImageIndex = _Type;
                SelectedImageIndex = _Type;
                if (_Type == FolderIdentifier) SetLeaf(true);
            }

            public string Path
            {
                get { return _Path; }
            }

            /// <summary>
            /// Hides TreeNode.FullPath, which joins node texts; calls made through a
            /// FilesystemTreeNode reference get the stored path instead.
            /// </summary>
            public string FullPath
            {
                get { return _Path; }
            }

            /// <summary>
            /// Opens the file to read its length, then uses the largest 1024-based unit the length
            /// reaches: 1536 bytes gives 1.5 KB, 2048 gives 2 KB, 500 gives 500 Bytes and an empty
            /// file gives 0 Bytes; the current culture supplies the decimal separator.
            /// </summary>
            public string GetFileSize()
            {
                long length;
                using (var fileStream = new FileStream(Path, FileMode.Open, FileAccess.Read))
                    length = fileStream.Length;
                string size = "0 Bytes";
                if (length >= 1073741824.0)
                    size = string.Format("{0:##.##}", length/1073741824.0) + " GB";
                else if (length >= 1048576.0)
                    size = string.Format("{0:##.##}", length/1048576.0) + " MB";
                else if (length >= 1024.0)
                    size = string.Format("{0:##.##}", length/1024.0) + " KB";
                else if (length > 0 && length < 1024.0)
                    size = length + " Bytes";
                return size;
            }

            public bool IsPopulateable
            {
                get { return _Type == FolderIdentifier || _Type == HardDiskIdentifier; }
            }

            public bool IsImage
            {
                get { return IsImageFile(Path); }
            }

            /// <summary>
            /// Reads the entries again on every call and replaces all children: folders first, then
            /// supported images, each group in the order the file system returned them; other files
            /// are left out.
            /// </summary>
            internal void Populate()
            {
                var directories = new ArrayList();
                var images = new ArrayList();
                string[] entries = Directory.GetFileSystemEntries(Path);
                if (entries.IsNotNull())
                {
                    foreach (string x in entries)
                    {
                        if (IsDirectory(x))
                            directories.Add(new FilesystemTreeNode(x, FolderIdentifier));
                        if (IsImageFile(x))
                            images.Add(new FilesystemTreeNode(x, ImageIdentifier));
                    }
                }
                Nodes.Clear();
                foreach (FilesystemTreeNode tn in directories) Nodes.Add(tn);
                foreach (FilesystemTreeNode tn in images) Nodes.Add(tn);
            }

            /// <summary>
            /// Clears the children and resets the icon; when leaf is true and the node is
            /// collapsed, one empty child is added so the expand marker appears, while
            /// SetLeaf(false) leaves the node childless.
            /// </summary>
            public void SetLeaf(bool leaf)
            {
                Nodes.Clear();
                ImageIndex = _Type;
                _IsLeaf = leaf;
                if (IsExpanded || !_IsLeaf) return;
                Nodes.Add(new TreeNode()); // provide dummy to fool the tree
            }

            /// <summary>
            /// IsImageFile matches these case-insensitively against the end of the path; the
            /// presenter also exposes them as SupportedFileTypes.
            /// </summary>
            internal static readonly string[] SupportedFileTypes =
            {
                ".bmp", ".gif", ".jpg", ".jpeg", ".png",
                ".ico", ".emf", ".wmf"
            };

            private static bool IsDirectory(string file)
            {
                FileAttributes attribs = File.GetAttributes(file);
                return (attribs & FileAttributes.Directory) != 0;
            }

            /// <summary>
            /// Reads attributes from disk on each call, so IsImage and Populate touch the file
            /// system every time; a missing file makes File.GetAttributes throw.
            /// </summary>
            private bool IsImageFile(string file)
            {
                FileAttributes attribs = File.GetAttributes(file);
                if ((attribs & FileAttributes.Directory) != 0) return false;
                foreach (string supportedType in SupportedFileTypes)
                {
                    if (file.EndsWith(supportedType, StringComparison.OrdinalIgnoreCase)) return true;
                }
                return false;
            }

            /// <summary>
            /// Equality is by path only; paths are already lower-cased, so the ordinal compare
            /// treats C:\X and c:\x as the same node.
            /// </summary>
            public override bool Equals(object obj)
            {
                var that = obj as FilesystemTreeNode;
                return that != null && string.Compare(Path, that.Path, StringComparison.Ordinal) == 0;
            }

            public override int GetHashCode()
            {
                return Path.GetHashCode();
            }

            /// <summary>
            /// Removes all children, including the dummy, so a failed node shows no expand marker.
            /// </summary>
            internal void Clear()
            {
                Nodes.Clear();
            }
        }

    }
}
