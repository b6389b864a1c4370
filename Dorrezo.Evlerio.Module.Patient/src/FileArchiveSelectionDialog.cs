/*
 * Lists the files of one folder in a grid with thumbnails, previews the selected file, and turns
 * the ticked files into a new entry of a patient document. Callers set the root folder, extension
 * filters and delete options before the form loads. Load then fills the grid and wires the option
 * handlers; when automatic refresh is on, it also starts a file system watcher whose created and
 * deleted events add or remove grid rows on the UI thread. Import reads each ticked file into
 * memory, checks the entry name and type, and hands the files to the document. It then stores the
 * folder as the last location and deletes the imported files, the whole folder content, or
 * nothing. The dialog result is OK only when at least one file was imported, and the new entry is
 * then read from Entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Vintasoft.Imaging;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client;
using System.Diagnostics;
using System.Globalization;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common.Util;
using Vintasoft.Imaging.Pdf;
using System.Threading;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The constructor's second argument hides the folder selection button, so the user can only
    /// browse the root the caller set. Every setting the listing reads must be assigned between
    /// construction and ShowDialog: RootDirectory, the three filters and SearchRecursive.
    /// </summary>
    [ToolboxItem(false)]
    public class FileArchiveSelectionDialog : Form
    {
        #region constants

        /// <summary>
        /// Defines grid column names as constants.
        /// </summary>
        static class ColumnName
        {
            /// <summary>
            /// These strings match the names InitGrid gives the columns. Some code indexes cells by
            /// these constants, some by the same literals and some by column position, so renaming
            /// or reordering a column has to change all three.
            /// </summary>
            public const string CheckBox = "CheckBox";
            public const string Thumbnail = "Thumbnail";
            public const string FilePath = "FilePath";
            public const string Description = "Description";
        }

        #endregion constants

        #region Import result

        /// <summary>
        /// Kept in step with the three radio buttons by the DeleteOption setter, and read only
        /// after an import to choose what PostImportOperations removes.
        /// </summary>
        private DeleteAfterImportOption _DeleteOption = DeleteAfterImportOption.NoDelete;
        private string _DefaultDescription;
        private PatientDocument _Document;
        private string _EntryName;
        /// <summary>
        /// Read once when the header checkbox is created, where true ticks every listed row, and
        /// again as the initial tick of each row the file watcher adds.
        /// </summary>
        private bool _SelectAll;
        private EntryType _EntryTypeSelected;
        /// <summary>
        /// Rebuilt by GetListOfFiles on every LoadFileList and holds full paths; a path can occur
        /// twice when a file matches more than one pattern.
        /// </summary>
        private List<string> _FileList;
        private string _FilterImages;
        private string _FilterOther;
        private string _FilterVideos;
        /// <summary>
        /// Full paths of the files handed to the document in the last import attempt. It is cleared
        /// again when validation fails, so its count decides both the OK result and which files the
        /// OnlySelected option deletes.
        /// </summary>
        private List<string> _ImportedFiles = new List<string>();
        private PatientRecordEntry _Entry;
        private string _RootDirectory;
        private string _SelectedFilePath;
        private bool _ShowDeleteOptions = false;
        private bool _ShowFilterOptions = false;
        private bool _SearchRecursive = false;
        private FileSystemWatcher _FileWatcher;

        /// <summary>
        /// Null until an import has run; then it holds whatever the patient document returned for
        /// the new entry.
        /// </summary>
        public PatientRecordEntry Entry
        {
            get
            {
                if (_Entry != null)
                    return _Entry;
                else
                    return null;
            }
        }

        /// <summary>
        /// 1 means the refresh box is ticked, and any other value unticks it. Setting it ticks the
        /// box at once, which runs cbAutomaticRefresh_CheckedChanged and builds a watcher on
        /// _RootDirectory, so RootDirectory has to be set first.
        /// </summary>
        public int AutomaticRefresh
        {
            get { return cbAutomaticRefresh.Checked ? 1 : 0; }
            set { cbAutomaticRefresh.Checked = value == 1; }
        }

        #endregion Import result

        #region Properties

        /// <summary>
        /// True while the root is the Documents folder taken in place of an invalid path;
        /// PostImportOperations then skips the delete-all branch.
        /// </summary>
        private bool _RootIsFallback;

        private string _DefaultDirectory
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Personal); }
        }

        /// <summary>
        /// any items in grid have been selected?
        /// </summary>
        private bool _HasSelectedFiles
        {
            get
            {
                // Each CheckBox cell is unboxed directly, so this relies on LoadFileList and
                // AddFileToGrid giving every row a bool value.
                foreach (DataGridViewRow row in gvFileList.Rows)
                { if ((bool)row.Cells["CheckBox"].Value) return true; }
                return false;
            }
        }

        private DateTime _EntryDate
        {
            get
            {
                // The date editor reporting DateTime.MinValue is treated as no date, and the entry
                // gets the current time instead.
                if (this._dteDate.DateTime == DateTime.MinValue)
                    return DateTime.Now;
                else
                    return this._dteDate.DateTime;
            }
        }

        /// <summary>
        /// Must be set before the dialog loads, because listing, watching and deleting read the
        /// field, not this getter. An empty or missing path shows a warning and falls back to the
        /// user's Documents folder without changing the title; that folder is never emptied.
        /// </summary>
        public string RootDirectory
        {
            get { return string.IsNullOrEmpty(_RootDirectory) ? _DefaultDirectory : _RootDirectory; }
            set
            {
                if (!string.IsNullOrEmpty(value) && Directory.Exists(value))
                {
                    _RootDirectory = string.IsNullOrEmpty(value) ? _DefaultDirectory : value;
                    _RootIsFallback = false;
                    this.Text = _RootDirectory;
                }
                else
                {
                    MessageDialog.ShowWarning(StringResources.SR.FileArchiveSelectionDialog_DirectoryInvalid);
                    _RootDirectory = _DefaultDirectory;
                    _RootIsFallback = true;
                }
            }
        }

        public string DefaultDescription
        {
            get { return _DefaultDescription; }
            // A null value becomes an empty string. LoadFileList copies the value into the
            // Description cell of every row it lists, so it has to be set before Load to reach the
            // first listing.
            set { _DefaultDescription = value ?? string.Empty; }
        }

        public DeleteAfterImportOption DeleteOption
        {
            get { return _DeleteOption; }
            // Also checks the matching radio button, and any value other than OnlySelected or All
            // checks the NoDelete button. After Load, checking a button raises
            // rdbDel_CheckedChanged, which sets this property again with the same value; that
            // stops there because the button is already checked.
            set
            {
                _DeleteOption = value;
                switch (_DeleteOption)
                {
                    case DeleteAfterImportOption.OnlySelected:
                        rdbDelSelected.Checked = true;
                        break;

                    case DeleteAfterImportOption.All:
                        rdbDelAll.Checked = true;
                        break;

                    default:
                        rdbDelNothing.Checked = true;
                        break;
                }
            }
        }

        public bool SelectAll
        {
            get { return _SelectAll; }
            set { _SelectAll = value; }
        }

        /// <summary>
        /// Standard-Eintragstyp setzen (zb z.B. den Typ "Bild" bei Auswahz eines Bildes)
        /// </summary>
        /// <param name="entryType"></param>
        public void SetEntryType(string entryType)
        {
            // Matches on the TypeShort of the listed types, so the combo must already be filled,
            // which the constructor does. A name with no match leaves both the selection and
            // _EntryTypeSelected unchanged.
            SelectEntryType(entryType);
        }

        public string EntryName
        {
            get { return _EntryName; }
            // A null value becomes empty. Writing the text box raises TextChanged only once Load
            // has attached txtEntryName_TextChanged, which then replaces the field with the
            // trimmed text.
            set
            {
                _EntryName = value ?? string.Empty;
                txtEntryName.Text = _EntryName;
            }
        }

        /// <summary>
        /// Filterexpression for image files ( example ".jpg,.bmp,.tif" ). Can be left blank to turn off image filter
        /// </summary>
        public string FilterImages
        {
            get { return _FilterImages ?? string.Empty; }
            // An empty filter also disables its checkbox, so the user cannot switch that group on,
            // and a non-empty filter starts ticked. GetFilters splits the value on commas without
            // trimming, so a space after a comma becomes part of the next pattern.
            set
            {
                _FilterImages = value ?? string.Empty;
                bool b = !string.IsNullOrEmpty(_FilterImages);
                ckbFltImages.Checked = b;
                ckbFltImages.Enabled = b;
            }
        }

        /// <summary>
        /// Filterexpression for other files ( example ".doc,.pdf" ). Can be left blank to turn off other filter
        /// </summary>
        public string FilterOther
        {
            // Unlike the other two filters, this getter returns the stored field, which stays null
            // until the setter runs; GetFilters guards it with IsNullOrEmpty.
            get { return _FilterOther; }
            set
            {
                _FilterOther = value ?? string.Empty;
                bool b = !string.IsNullOrEmpty(_FilterOther);
                ckbFltOther.Checked = b;
                ckbFltOther.Enabled = b;
            }
        }

        /// <summary>
        /// Filterexpression for video files ( example ".avi,.flv" ). Can be left blank to turn off video filter
        /// </summary>
        public string FilterVideos
        {
            get { return _FilterVideos ?? string.Empty; }
            set
            {
                _FilterVideos = value ?? string.Empty;
                bool b = !string.IsNullOrEmpty(_FilterVideos);
                ckbFltVideos.Checked = b;
                ckbFltVideos.Enabled = b;
            }
        }

        public bool ShowDeleteOptions
        {
            get { return _ShowDeleteOptions; }
            // Hiding the group also resets the option to NoDelete, so nothing is deleted through a
            // choice the user cannot see.
            set
            {
                _ShowDeleteOptions = value;
                groupDelete.Visible = _ShowDeleteOptions;
                if (!_ShowDeleteOptions)
                    this.DeleteOption = DeleteAfterImportOption.NoDelete;
            }
        }

        public bool ShowFilterOptions
        {
            get { return _ShowFilterOptions; }
            set
            {
                // Load hides the group anyway when all three filters are empty, even if this was
                // set to true.
                _ShowFilterOptions = value;
                groupFilter.Visible = _ShowFilterOptions;
            }
        }

        public bool SearchRecursive
        {
            // GetListOfFiles reads this on every listing. InitFileWatcher reads it only when it
            // creates a new watcher, not when it retargets an existing one.
            get { return _SearchRecursive; }
            set { _SearchRecursive = value; }
        }
        #endregion Properties

        #region Constructors

        public FileArchiveSelectionDialog(PatientDocument PatientDocument, bool StaticRootDirectory)
        {
            // The imaging library and its PDF reader and writer are registered before any control
            // is built.
            ImagingGlobalSettings.RegisterImaging(
                "Jane Example",
                "jane.example@licensee.example",
                "<IMAGING_REGISTRATION_CODE>");

            ImagingGlobalSettings.RegisterPdfReader("<PDF_READER_REGISTRATION_CODE>");
            ImagingGlobalSettings.RegisterPdfWriter("<PDF_WRITER_REGISTRATION_CODE>");

            // Set globalization info    
            CultureInfo currentCulture = CultureInfo.CurrentCulture;
            CultureInfo currentUICulture = CultureInfo.CurrentUICulture;

            InitializeComponent();

            // Set globalization info
            Thread.CurrentThread.CurrentCulture = new CultureInfo(currentCulture.LCID);
            // The cultures read before InitializeComponent are reapplied to the thread afterwards,
            // so the thread ends with the culture it had on entry even if component setup changed
            // it.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(currentUICulture.LCID);
            if (ScreenSettings.IsSystemDpiGreater96())
            {
                // The top panel is fixed at 146 px (its buttons end at 131, 141 under Mono's larger font); high DPI makes it 181.
                splitContainer1.SplitterDistance += 35;
            }
            // InitGrid must run before any listing, because LoadFileList and AddFileToGrid address
            // the columns by name and by index.
            InitGrid();
            this._dteDate.Value = DateTime.Now;
            _Document = PatientDocument;
            // With a static root the user cannot pick another folder, so the listing stays on the
            // caller's RootDirectory.
            btnDirectorySelector.Visible = !StaticRootDirectory;

            imageViewer.MouseMove += imageViewer_MouseMove;
            imageViewer.MouseUp += imageViewer_MouseUp;
            imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.NormalNoScrollbars;
            // The combo is filled here rather than in Load, so SetEntryType works between
            // construction and ShowDialog.
            FillEntryTypes();
        }

        #endregion Constructors

        #region Image pan and zoom

        /// <summary>
        /// Indicates whether image is panning.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private bool IsPanning
        {
            get
            {
                return _isPanning;
            }
            set
            {
                // Entering or leaving panning records the viewer's scroll offset at that moment,
                // and MouseMove measures the drag from it.
                if (_isPanning != value)
                {
                    _isPanning = value;
                    _startScrollPosition = imageViewer.AutoScrollPosition;

                    if (value)
                    {
                        this.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        private Point _startMousePosition;
        private Point _startScrollPosition;
        private bool _isPanning;

        /// <summary>
        /// Updates the scroll position of ImageViewer.
        /// </summary>
        /// <param name="position">The new scroll position.</param>
        private void UpdateScrollPosition(Point position)
        {
            imageViewer.AutoScrollPosition = position;
            imageViewer.Invalidate();
        }

        /// <summary>
        /// Handles the OnMouseMove event of the imageViewer control.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void imageViewer_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Only a left-button drag over a loaded image pans; the first such move stores the
            // mouse position and switches panning on.
            if (e.Button == MouseButtons.Left && imageViewer.Image != null)
            {
                if (!IsPanning)
                {
                    _startMousePosition = e.Location;
                    IsPanning = true;
                }

                if (IsPanning)
                {
                    // Worked example: a stored offset of (-100,-50), a press at (200,200) and the
                    // mouse now at (180,210) give x = 100 + 20 = 120 and y = 50 - 10 = 40.
                    // Dragging left therefore scrolls right, and dragging down scrolls up.
                    int x = -_startScrollPosition.X + (_startMousePosition.X - e.Location.X);
                    int y = -_startScrollPosition.Y + (_startMousePosition.Y - e.Location.Y);

                    Point newPosition = new Point(x, y);

                    UpdateScrollPosition(newPosition);
                }
            }
        }

        /// <summary>
        /// Handles the OnMouseUp event of the imageViewer control.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void imageViewer_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends panning and restores the default cursor.
            if (IsPanning)
                IsPanning = false;
        }

        #endregion Image pan and zoom

        #region GUI

        private void FileArchiveSelectionDialog_Load(object sender, EventArgs e)
        {
            // With all three filters empty, GetFilters yields "*" and there is nothing to toggle,
            // so the filter group is hidden.
            if (string.IsNullOrEmpty(_FilterImages) && string.IsNullOrEmpty(_FilterOther) && string.IsNullOrEmpty(_FilterVideos))
            {
                groupFilter.Visible = false;
            }

            LoadFileList();

            // Handlers are attached only after LoadFileList and after all property setters have
            // run. Setting DeleteOption, the filters or EntryName before Load therefore changes
            // the controls without prompting, reloading or trimming.
            this.rdbDelAll.CheckedChanged += rdbDel_CheckedChanged;
            this.rdbDelNothing.CheckedChanged += rdbDel_CheckedChanged;
            this.rdbDelSelected.CheckedChanged += rdbDel_CheckedChanged;

            this.ckbFltImages.CheckedChanged += ckbFilters_CheckedChanged;
            this.ckbFltVideos.CheckedChanged += ckbFilters_CheckedChanged;
            this.ckbFltOther.CheckedChanged += ckbFilters_CheckedChanged;

            this.cmbEntryType.ValueChanged += cmbEntryType_ValueChanged;
            this.txtEntryName.TextChanged += txtEntryName_TextChanged;
            // Window placement and the splitter position (default 300) are restored per user and
            // written back in FormClosing.
            DialogSettings.Restore(this, World.Instance.CurrentUser.ID);
            splitContainer2.SplitterDistance = DialogSettings.Load(this.Name, World.Instance.CurrentUser.ID, "Splitter1", 300);

            // The watcher is created here even when refresh is off, so the checkbox handler only
            // has to enable it later.
            InitFileWatcher();
            if (cbAutomaticRefresh.Checked)
            {
                _FileWatcher.EnableRaisingEvents = true;
            }
        }

        private void ckbFilters_CheckedChanged(object sender, EventArgs e)
        {
            DialogResult lannetorRes = DialogResult.Yes;
            // The user is asked first only if some row is ticked, because a reload drops every
            // tick and every edited description.
            if (_HasSelectedFiles)//yes->proceed
                lannetorRes = MessageDialog.YesNo(this, StringResources.SR.FileArchiveDialog_LoseSelection);

            if (lannetorRes == DialogResult.No)//no=>undo
            {
                // On No, the checkbox is flipped back with this handler detached, so the revert
                // neither prompts again nor reloads.
                CheckBox ckb = (CheckBox)sender;
                ckb.CheckedChanged -= ckbFilters_CheckedChanged;
                (sender as CheckBox).Checked = !(sender as CheckBox).Checked;
                ckb.CheckedChanged += ckbFilters_CheckedChanged;
            }
            else
                this.LoadFileList();
        }

        private void gvFileList_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            imageViewer.Image = null;
            // MultiSelect is off, so at most one row is selected. Any other count clears
            // _SelectedFilePath and leaves the preview empty.
            bool singleFileSelected = (dgv.SelectedRows.Count == 1);
            if (singleFileSelected)
            {
                _SelectedFilePath = dgv.SelectedRows[0].Tag as string;

                if (!string.IsNullOrWhiteSpace(_SelectedFilePath) && File.Exists(_SelectedFilePath))
                {
                    try
                    {
                        #region document viewing
                        // The extension is compared in upper case. .DOCX, .TXT, .PDF, .DOC and
                        // .RTF go to the text control, and every other file is tried as an image.
                        string FileExtension = System.IO.Path.GetExtension(_SelectedFilePath).ToUpper(CultureInfo.CurrentCulture);
                        bool isFileForRichtTextBox =
                            FileExtension.Equals(".DOCX") ||
                            FileExtension.Equals(".TXT") ||
                            FileExtension.Equals(".PDF") ||
                            FileExtension.Equals(".DOC") ||
                            FileExtension.Equals(".RTF");

                        if (isFileForRichtTextBox)
                        {
                            // HTML is only the starting value, because each of the five extensions
                            // that reach this switch overwrites it.
                            TXTextControl.StreamType streamType = TXTextControl.StreamType.HTMLFormat;
                            switch (FileExtension)
                            {
                                case ".DOCX":
                                    streamType = TXTextControl.StreamType.WordprocessingML;
                                    break;

                                case ".PDF":
                                    streamType = TXTextControl.StreamType.AdobePDF;
                                    break;

                                case ".DOC":
                                    streamType = TXTextControl.StreamType.MSWord;
                                    break;

                                case ".TXT":
                                    streamType = TXTextControl.StreamType.PlainText;
                                    break;

                                case ".RTF":
                                    streamType = TXTextControl.StreamType.RichTextFormat;
                                    break;

                                default: break;
                            }

                            try
                            {
                                // The control is made read-only, and its formatting, content and
                                // page borders are reset before each load, so nothing from the
                                // previous file carries over.
                                pagesViewer.EditMode = TXTextControl.EditMode.ReadOnly;
                                pagesViewer.ResetAutoControlSize();
                                pagesViewer.ResetBackColor();
                                pagesViewer.ResetPageSize();
                                pagesViewer.ResetPageMargins();
                                pagesViewer.ResetContents();
                                pagesViewer.ResetDisplayColors();
                                pagesViewer.ResetFontSettings();
                                pagesViewer.ResetForeColor();
                                pagesViewer.ResetTextBackColor();
                                //Reset page border in all sections
                                foreach (TXTextControl.Section section in pagesViewer.Sections)
                                {
                                    section.Format.PageBorder.LeftLineWidth = 0;
                                    section.Format.PageBorder.RightLineWidth = 0;
                                    section.Format.PageBorder.TopLineWidth = 0;
                                    section.Format.PageBorder.BottomLineWidth = 0;
                                }

                                pagesViewer.Load(_SelectedFilePath, streamType);
                                FitToWidth();
                            }
                            catch (Exception exc)
                            {
                                // A load error is reported, but the text control is still brought
                                // to the front, showing whatever it holds after the resets.
                                MessageDialog.ShowError("Bei der Anzeige der Datei ist ein Fehler aufgetreten:" + Environment.NewLine + exc.Message);
                            }
                            pagesViewer.BringToFront();
                        }
                        else
                        {
                            panelImageViewer.BringToFront();

                            // The previous preview images are disposed before the new file is
                            // added.
                            imageViewer.Images.ClearAndDisposeItems();

                            imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.NormalNoScrollbars;

                            // The file is copied into a MemoryStream inside the using block, so
                            // the file handle is closed as soon as the copy exists and the viewer
                            // works on memory only.
                            using (FileStream stream = File.OpenRead(_SelectedFilePath))
                            {
                                MemoryStream ms = new MemoryStream();
                                ms.SetLength(stream.Length);
                                stream.Read(ms.GetBuffer(), 0, (int)stream.Length);
                                imageViewer.Images.Add(ms, true);
                            }

                            // Prepare the caption of the displayed image
                            imageViewer.Image.Tag = _SelectedFilePath;

                            imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.NormalNoScrollbars;
                            FitToWidth();
                            tbzoom.Value = imageViewer.Zoom;
                        }
                        #endregion document viewing
                    }
                    catch
                    {
                        // Any failure in either viewer branch shows the "cannot be displayed"
                        // label in place of a preview.
                        lblFileNotOpen.BringToFront();
                    }
                }
            }
            else
            {
                _SelectedFilePath = string.Empty;
            }
        }

        private void rdbDel_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = sender as RadioButton;
            // Unchecking the previous button raises CheckedChanged too; only the newly checked
            // button goes on to set DeleteOption.
            if (!rdb.Checked) return;

            if (rdbDelNothing.Checked) DeleteOption = DeleteAfterImportOption.NoDelete;
            if (rdbDelSelected.Checked) DeleteOption = DeleteAfterImportOption.OnlySelected;
            if (rdbDelAll.Checked) DeleteOption = DeleteAfterImportOption.All;
        }

        #endregion GUI

        #region Actions

        private void btnImport_Click(object sender, EventArgs e)
        {
            List<EntryFile> entryFiles = new List<EntryFile>();
            _ImportedFiles.Clear();

            foreach (DataGridViewRow row in gvFileList.Rows)
            {
                // A row with a null tick counts as unticked. A ticked row whose file no longer
                // exists is skipped without notice.
                bool isChecked = row.Cells["CheckBox"].Value != null ? (bool)row.Cells["CheckBox"].Value : false;

                if (isChecked)
                {
                    string filepath = row.Tag as string;
                    if (!string.IsNullOrWhiteSpace(filepath) && File.Exists(filepath))
                    {
                        string descr = row.Cells["Description"].Value != null ? row.Cells["Description"].Value.ToString() : string.Empty;
                        // The whole file is read into memory here, so the entry carries the bytes
                        // and not just the path.
                        EntryFile ef = new EntryFile(filepath, descr, File.ReadAllBytes(filepath));
                        string ext = Path.GetExtension(ef.FileUrl);
                        // The type comes from an extension substring search. With FilterImages
                        // ".jpg,.bmp" and a file "scan.JPG", ".JPG" is found ignoring case, so the
                        // type is Image. The video test runs second and wins when an extension is
                        // in both lists; a file in neither list keeps the EntryFile's own type.
                        if (FilterImages.IndexOf(ext, StringComparison.OrdinalIgnoreCase) >= 0)
                            ef.MetaData.FileType = EntryFileType.Image;
                        if (FilterVideos.IndexOf(ext, StringComparison.OrdinalIgnoreCase) >= 0)
                            ef.MetaData.FileType = EntryFileType.Video;
                        entryFiles.Add(ef);
                        _ImportedFiles.Add(filepath);
                    }
                }
            }

            // With nothing ticked, validation and import are skipped, and PostImportOperations
            // closes the dialog with Cancel.
            if (_ImportedFiles.Count > 0)
            {
                // ValidateAll runs first, so name and type errors appear before the document
                // checks the file count. On any failure the list is emptied and the dialog stays
                // open.
                if (!ValidateAll() || !_Document.ValidateNumberImportFiles(entryFiles.ToArray(), this))
                {
                    _ImportedFiles.Clear();
                    return;
                }
                _Entry = _Document.ImportEntryFiles(_EntryTypeSelected, entryFiles.ToArray(), EntryName, this, _EntryDate);
            }
            PostImportOperations();
        }

        #endregion Actions

        #region Data

        private void cmbEntryType_ValueChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank placeholder, so selecting it means no entry type.
            if (cmbEntryType.SelectedItem == null || cmbEntryType.SelectedIndex == 0)
            {
                _EntryTypeSelected = null;
                cmbEntryType.Appearance.BackColor = Color.White;
            }
            else
            {
                _EntryTypeSelected = (EntryType)cmbEntryType.SelectedItem.DataValue;
                cmbEntryType.Appearance.BackColor = _EntryTypeSelected.EntryColor;
                errproviderEntryType.Clear();
            }
        }

        private void txtEntryName_TextChanged(object sender, EventArgs e)
        {
            errproviderEntryType.Clear();
            // The field keeps the trimmed text, and ValidateEntryName trims the box again on its
            // own.
            _EntryName = txtEntryName.Text.Trim();
        }

        /// <summary>
        /// Hole alle vorhandenen Karteikartentypen und fülle das Dropdowncontrol
        /// </summary>
        private void FillEntryTypes()
        {
            IPatientRecordService _PatientService = ServiceManager.GetService<IPatientRecordService>();
            Dictionary<long, EntryType> dict = new Dictionary<long, EntryType>();
            dict = _PatientService.GetAllEntryTypes();

            // Any type the service returns under key -1 is replaced by a blank placeholder. The
            // placeholder is inserted at position 0 and becomes the default, which
            // ValidateEntryType rejects, so the user has to pick a real type.
            if (dict.ContainsKey(-1)) dict.Remove(-1);
            dict.Add(-1, new EntryType(-1, " ", " ", " ", Color.White, true, SystemEntryType.Nachweis, false, BooleanOrUnknown.Unbekannt, false, 0));

            BindingList<ComboBoxItem> lstContacts = new BindingList<ComboBoxItem>();

            // Only Nachweis, Import, Patienteninformation and Einwilligung types are offered;
            // other system types are left out of the list.
            foreach (EntryType entryType in dict.Values)
            {
                if (entryType.IdEntryType.Equals(-1))
                {
                    lstContacts.Insert(0, new ComboBoxItem(entryType.TypeLong, entryType));
                }
                else if (entryType.SystemEntryType == SystemEntryType.Nachweis
                    || entryType.SystemEntryType == SystemEntryType.Import
                    || entryType.SystemEntryType == SystemEntryType.Patienteninformation
                    || entryType.SystemEntryType == SystemEntryType.Einwilligung
                )
                {
                    lstContacts.Add(new ComboBoxItem(entryType.TypeLong, entryType));
                }
            }

            cmbEntryType.DataSource = lstContacts;
            cmbEntryType.DisplayMember = "TypeLong";
            cmbEntryType.ValueMember = "Tag";
            foreach (var item in cmbEntryType.Items)
            {
                item.Appearance.BackColor = ((EntryType)item.DataValue).EntryColor;
            }
            cmbEntryType.SelectedIndex = 0;
            // When only the placeholder remains, the combo is disabled and import can never pass
            // ValidateEntryType.
            cmbEntryType.Enabled = (cmbEntryType.Items.Count > 1);
        }

        /// <summary>
        /// Aus der Liste der vorhandenen EintragsTypen wird der gewünschte Typ herausgefischt
        /// </summary>
        /// <param name="entryType">der gewünschte Entrytype</param>
        private void SelectEntryType(string entryType)
        {
            foreach (var item in cmbEntryType.Items)
            {
                // string.Equals is an ordinal, case-sensitive comparison, and the first matching
                // item wins.
                if (item.DataValue != null && ((EntryType)item.DataValue).TypeShort.Equals(entryType))
                {
                    cmbEntryType.SelectedItem = item;
                    _EntryTypeSelected = (EntryType)item.DataValue;
                    break;
                }
            }
        }

        /// <summary>
        /// get all filters as a combined list
        /// </summary>
        /// <returns>combnined filters</returns>
        private List<string> GetFilters()
        {
            // Worked example: FilterImages "*.jpg,*.png" with its box ticked and the other filters
            // empty gives ["*.jpg","*.png"]. When every box is unticked or every filter is empty,
            // the list is ["*"], which lists all files and matches every watcher event.
            char[] delimiter = { ',' };
            List<string> lstFilter = new List<string>();
            if (!string.IsNullOrEmpty(this.FilterImages) && ckbFltImages.Checked) lstFilter.AddRange(this.FilterImages.Split(delimiter));
            if (!string.IsNullOrEmpty(this.FilterVideos) && ckbFltVideos.Checked) lstFilter.AddRange(this.FilterVideos.Split(delimiter));
            if (!string.IsNullOrEmpty(this.FilterOther) && ckbFltOther.Checked) lstFilter.AddRange(this.FilterOther.Split(delimiter));
            if (lstFilter.Count == 0) lstFilter.Add("*");
            return lstFilter;
        }

        /// <summary>
        /// Returns a new Bitmap owned by the caller, or null when the file cannot be opened.
        /// Callers release it through DisposeThumbnails or RefreshThumbnail.
        /// </summary>
        private Image GetImageFromFile(string FilePath)
        {
            Image retVal = null;
            bool isImage = false;
            Bitmap result = null;

            bool foundRepresentativeImage = false;//sobald hier true, wird kein Ersatzbild für die Datei eingesetzt
            bool failure = false;

            #region Offene Datei return handlen

            // Probes whether the file can be opened. FileNotFoundException ends the probe at once,
            // and any other error retries after one second. Trace: attempts 1 to 5 fail and each
            // is followed by a sleep; attempt 6 fails with count 6 > 5, so the probe gives up
            // after about five seconds on the calling thread.
            int count = 0;
            bool retry = true;
            while (retry)
            {
                count++;
                try
                {
                    FileStream fileStream =
                    File.OpenRead(FilePath);

                    retry = false;
                    fileStream.Close();
                    fileStream.Dispose();
                    break;
                }
                catch (System.IO.FileNotFoundException)
                {
                    retry = false;
                }
                catch
                {
                    if (count <= 5) retry = true;
                    else retry = false;
                }

                if (retry)
                    Thread.Sleep(1000);
                else
                {
                    failure = true;
                    foundRepresentativeImage = true;
                }
            }
            #endregion Offene Datei returns handlen

            // Image.FromFile decodes the formats GDI+ supports and raises OutOfMemoryException for
            // a format it cannot decode. Only that case gets a substitute picture; every other
            // error returns null.
            if (!failure) //wird nicht bestätigt wenn die Datei gesperrt (Office?) oder unbekannten CRC enthält
            {
                try//versuchen, als Bild zu öffnen:
                {
                    retVal = Image.FromFile(FilePath);
                    isImage = true;
                    foundRepresentativeImage = true;
                    panelImageViewer.BringToFront();
                }
                catch (System.IO.FileNotFoundException)
                {
                    foundRepresentativeImage = true;
                    failure = true;
                }
                catch (System.OutOfMemoryException)
                {
                    foundRepresentativeImage = false;
                }
                catch (Exception)
                {
                    failure = true;
                    foundRepresentativeImage = true;
                }
            }

            if (!foundRepresentativeImage)//neue Logik: passende preview suchen
            {
                lblFileNotOpen.BringToFront();

                // The substitute depends on the lower-cased extension: .pdf, the four document
                // extensions and anything else each take a different IR member.
                string extension = System.IO.Path.GetExtension(FilePath);
                switch (extension.ToLower())
                {
                    case ".pdf":
                        retVal = IR.pdf;
                        break;

                    case ".doc":
                    case ".docx":
                    case ".txt":
                    case ".rtf":
                        retVal = IR.document;
                        break;

                    default:
                        retVal = IR.ausrufezeichen_32x32;
                        break;
                }
            }

            // On success the picture is copied into a fresh Bitmap and the source is disposed,
            // because an image from Image.FromFile keeps its file locked until disposed. If the
            // copy fails, a blank 100×100 bitmap is returned.
            if (failure)
            {
                result = null;
            }
            else
            {
                try
                {
                    if (retVal != null)
                    {
                        if (isImage)
                        {
                            result = new Bitmap(retVal);
                        }
                        else
                        {
                            result = new Bitmap(retVal);
                        }
                        retVal.Dispose();
                        retVal = null;
                    }
                }
                catch (Exception exc)
                {
                    Debug.Write(exc.Message);
                    if (result == null)
                        result = new Bitmap(100, 100);
                }
            }
            return result;
        }

        private void GetListOfFiles()
        {
            List<string> lstFiles = new List<string>();
            // Each pattern's matches are appended in turn, so a file matching two patterns appears
            // twice. Directory.GetFiles throws if _RootDirectory does not exist.
            SearchOption sOption = SearchRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (string filter in GetFilters())
            {
                lstFiles.AddRange(Directory.GetFiles(_RootDirectory, filter, sOption));
            }

            _FileList = lstFiles;
        }

        private bool IsSpecialFolder(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath)) { return false; }
            // Trailing spaces and backslashes are removed before comparing, so "C:\" becomes "C:".
            // The path counts as special only on an exact, case-insensitive match with the C:
            // drive, the SystemRoot folder or a special folder; subfolders of them do not count.
            string modPath = filePath.Trim().TrimEnd('\\');

            if (modPath.Equals("C:", StringComparison.InvariantCultureIgnoreCase) ||
                modPath.Equals(Environment.GetEnvironmentVariable("SystemRoot").TrimEnd('\\'), StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            foreach (Environment.SpecialFolder sf in Enum.GetValues(typeof(Environment.SpecialFolder)))
            {
                try
                {
                    // A special folder that does not exist on this machine yields an empty path,
                    // and Path.GetFullPath throws on that; the empty catch skips it.
                    string realPath = Path.GetFullPath(Environment.GetFolderPath(sf)).TrimEnd('\\');
                    if (modPath.Equals(realPath, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Column positions are fixed here: 0 CheckBox, 1 Thumbnail, 2 FilePath, 3 Description.
        /// AddFileToGrid and RefreshThumbnail address cells by these positions.
        /// </summary>
        private void InitGrid()
        {
            //insert CheckBox
            this.gvFileList.Columns.Add(new DataGridViewCheckBoxColumn(false));
            //1
            this.gvFileList.Columns[0].Name = "CheckBox";
            this.gvFileList.Columns[0].HeaderText = string.Empty;
            this.gvFileList.Columns[0].Width = 30;
            this.gvFileList.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.gvFileList.Columns[0].Resizable = DataGridViewTriState.False;

            //2
            this.gvFileList.Columns.Add(new DataGridViewImageColumn(false));
            this.gvFileList.Columns[1].Name = "Thumbnail";
            this.gvFileList.Columns[1].HeaderText = StringResources.SR.FileArchiveImportDialog_ColHeader_Preview;
            ((DataGridViewImageColumn)this.gvFileList.Columns[1]).ImageLayout = DataGridViewImageCellLayout.Zoom;

            this.gvFileList.Columns.Add("FilePath", StringResources.SR.FileArchiveImportDialog_ColHeader_Path);
            this.gvFileList.Columns.Add("Description", StringResources.SR.FileArchiveImportDialog_ColHeader_Description);

            // 3
            this.gvFileList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Creates the header checkbox once per dialog, since later listings find it by name and
        /// return. _SelectAll therefore ticks rows only through the first listing.
        /// </summary>
        private void show_chkBox()
        {
            if (gvFileList.Controls.Find("checkboxHeader", true).Length != 0)
                return;

            //Get the column header cell bound
            Rectangle rect = gvFileList.GetCellDisplayRectangle(0, -1, true);

            rect.Y = 3;
            // The box sits 3 px from the top and a quarter of the column width in from its left
            // edge. With the 30 px column starting at 0, that is X = 7.
            rect.X = rect.Location.X + (rect.Width / 4);

            CheckBox chkBox = new CheckBox();
            chkBox.Name = "checkboxHeader";
            chkBox.Size = new System.Drawing.Size(15, 15);
            chkBox.Location = rect.Location;
            chkBox.CheckedChanged += checkboxHeader_CheckedChanged;
            gvFileList.Controls.Add(chkBox);

            // Checking the box raises checkboxHeader_CheckedChanged, which ticks every row just
            // listed.
            if (_SelectAll)
            {
                chkBox.Checked = true;
            }
        }

        private void checkboxHeader_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)gvFileList.Controls.Find("checkboxHeader", true)[0];
            bool isChecked = chk.Checked;

            // Every row gets the header's state, overwriting ticks the user set one by one.
            foreach (DataGridViewRow row in gvFileList.Rows)
            {
                row.Cells[ColumnName.CheckBox].Value = isChecked;
            }
        }

        /// <summary>
        /// create the filelist view
        /// </summary>
        private void LoadFileList()
        {
            //first clear them
            gvFileList.ClearSelection();
            // Thumbnails are disposed before the rows are cleared, because clearing the rows alone
            // does not dispose the images.
            DisposeThumbnails();
            gvFileList.Rows.Clear();
            // The preview handler is detached while rows are added, so filling the grid does not
            // load a preview per row. It is attached again below and called once for the first
            // row.
            gvFileList.SelectionChanged -= gvFileList_SelectionChanged;

            //load new filelist in selected filter
            GetListOfFiles();

            foreach (string item in _FileList)
            {
                if (!string.IsNullOrWhiteSpace(item) && File.Exists(item))
                {
                    Image img = GetImageFromFile(item);

                    int rowId = gvFileList.Rows.Add(1);

                    DataGridViewRow row = gvFileList.Rows[rowId];
                    row.Height = 35;                                            //row height, increase for a larger thumbnail image.
                    row.Cells["CheckBox"].Value = false;
                    row.Cells["Thumbnail"].Value = img;                         //thumbnail
                    row.Cells[ColumnName.FilePath].Value = Path.GetFileName(item);//filename (as string)
                    row.Cells[ColumnName.Description].Value = _DefaultDescription; //description input
                    row.Tag = item;                                             //filepath invisible (as object)
                }
            }
            gvFileList.Columns["Thumbnail"].ReadOnly = true;
            gvFileList.Columns["FilePath"].ReadOnly = true;
            gvFileList.Columns["Description"].Width = 300;
            gvFileList.SelectionChanged += gvFileList_SelectionChanged;

            //select first row
            if (gvFileList.Rows.Count > 0)
            {
                gvFileList.Rows[0].Selected = true;
                // The handler is called directly because selecting the row alone is not relied on
                // to raise SelectionChanged.
                this.gvFileList_SelectionChanged(gvFileList, new EventArgs());
            }
            this.show_chkBox();
        }

        /// <summary>
        /// Each thumbnail is taken out of its cell before disposal, so the grid never paints a
        /// disposed image.
        /// </summary>
        private void DisposeThumbnails()
        {
            foreach (DataGridViewRow row in gvFileList.Rows)
            {
                Image img = row.Cells[ColumnName.Thumbnail].Value as Image;
                row.Cells[ColumnName.Thumbnail].Value = null;
                if (img != null) img.Dispose();
            }
        }

        private void PostImportOperations()
        {
            bool isFirstAccess = false;

            // The last folder is saved per user under a key containing the workstation name, so
            // each computer remembers its own location. With a fallback root, the Documents folder
            // is what is saved.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            pc.SetProperty("ImportDialog_LastLocation", RootDirectory);
            AppRuntime.PropertyService.SaveProperties(pc);

            DialogResult lannetorRes = DialogResult.Yes;

            // Delete-all with nothing imported asks for confirmation first. Answering No skips all
            // deletion, but the dialog still closes, with Cancel.
            if (DeleteOption == DeleteAfterImportOption.All && _ImportedFiles.Count == 0)
            {
                lannetorRes = MessageBox.Show(StringResources.SR.FileArchiveImportDialog_MsgNoFilesDeleted, StringResources.SR.FileArchiveImportDialog_MsgNoFilesDeletedTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (lannetorRes == DialogResult.Yes)
            {
                // The watcher stops before any deletion, so the deletions below trigger no grid
                // updates.
                UnloadFileWatcher(); // no need for watching anymore!
                // Nothing is deleted from the drive root, the system folder or a special folder;
                // the user only gets a notice.
                if (DeleteOption != DeleteAfterImportOption.NoDelete && IsSpecialFolder(RootDirectory))
                {
                    MessageBox.Show(
                        this,
                        String.Format(StringResources.SR.FileArchiveDialog_NoDeleteInfoMessage, RootDirectory),
                        StringResources.SR.FileArchiveDialog_NoDeleteInfoMessageTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The image viewer, its cache and the text control are emptied before any file
                    // is removed.
                    imageViewer.Images.ClearAndDisposeItems();
                    imageViewer.Images.ClearCache();
                    pagesViewer.Clear();
                    switch (DeleteOption)
                    {
                        case DeleteAfterImportOption.OnlySelected:
                            if (!isFirstAccess)
                            {
                                // Only the files actually handed to the document are deleted, not
                                // every row that was listed.
                                foreach (string item in _ImportedFiles)
                                {
                                    ExtendedDeleteFile(item);
                                }
                            }
                            break;

                        // This empties the whole root: all subfolders recursively, then the
                        // top-level files, whether or not they were listed or ticked. The
                        // Documents folder taken in place of an invalid root is left alone.
                        case DeleteAfterImportOption.All:
                            if (!isFirstAccess && !_RootIsFallback)
                            {
                                foreach (string subDir in Directory.GetDirectories(_RootDirectory))
                                {
                                    try
                                    {
                                        Directory.Delete(subDir, true);
                                    }
                                    catch (IOException ex)
                                    {
                                        Trace.TraceError("IOException while trying to delete directory {0}: {1}", subDir, ex.Message);
                                    }
                                    catch (UnauthorizedAccessException ex)
                                    {
                                        Trace.TraceError("UnauthorizedAccessException while trying to delete directory {0}: {1}", subDir, ex.Message);
                                    }
                                }

                                foreach (string file in Directory.GetFiles(_RootDirectory))
                                {
                                    ExtendedDeleteFile(file);
                                }
                            }
                            break;

                        case DeleteAfterImportOption.NoDelete:
                        default:
                            break;
                    }
                }
            }

            // The caller reads Entry only after an OK result.
            this.DialogResult = _ImportedFiles.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Resets the attributes to Normal first, so read-only files can be deleted. Access errors
        /// are logged. Other exceptions, such as an IOException for a file still open, are not
        /// caught here and reach PostImportOperations.
        /// </summary>
        private void ExtendedDeleteFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                FileInfo fi = new FileInfo(filePath);
                try
                {
                    File.SetAttributes(filePath, FileAttributes.Normal);
                    fi.Delete();
                }
                catch (UnauthorizedAccessException ex)
                {
                    Trace.TraceError("UnauthorizedAccessException while trying to delete file {0}: {1}", filePath, ex.Message);
                }
            }
        }

        private void tbzoom_ValueChanged(object sender, System.EventArgs e)
        {
            // Moving the track bar switches the viewer to custom zoom. The preview handler sets
            // tbzoom.Value after fitting, which also lands here.
            imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.CustomZoom;
            imageViewer.Zoom = tbzoom.Value;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The error shown here stays until txtEntryName_TextChanged or a real type choice clears
        /// the shared error provider.
        /// </summary>
        private bool ValidateEntryName()
        {
            bool valid = !string.IsNullOrEmpty(txtEntryName.Text.Trim());
            if (!valid)
                errproviderEntryType.SetError(txtEntryName, "Es muss ein Eintragsname eingegeben werden.");
            return valid;
        }

        private bool ValidateEntryType()
        {
            bool valid = cmbEntryType.SelectedIndex > 0;
            if (!valid)
                errproviderEntryType.SetError(cmbEntryType, "Es muss ein Eintragstyp ausgewählt werden.");
            return valid;
        }

        private bool ValidateAll()
        {
            bool valid = ValidateEntryName();
            // ValidateEntryType is called before the && test, so both validators always run and
            // both errors can show at once.
            valid = ValidateEntryType() && valid;
            return valid;
        }

        private void btnDirectorySelector_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Verzeichnis auswählen";
                folderBrowserDialog.ShowNewFolderButton = false;
                folderBrowserDialog.SelectedPath = _RootDirectory;
                if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // An invalid choice falls back to the Documents folder, which is then listed
                    // and watched.
                    RootDirectory = folderBrowserDialog.SelectedPath;
                    LoadFileList();
                    // An existing watcher is only retargeted here and keeps its earlier
                    // IncludeSubdirectories setting. Its events are enabled only while refresh is
                    // ticked.
                    InitFileWatcher();
                    if (cbAutomaticRefresh.Checked) _FileWatcher.EnableRaisingEvents = true;
                }
            }
        }

        /// <summary>
        /// A preset that shows the delete and filter options and lists subfolders. It must be
        /// called before Load, because listing and watcher creation read these values then.
        /// </summary>
        public void SetDefaultConfigGDT()
        {
            this.ShowDeleteOptions = true;
            this.ShowFilterOptions = true;
            this.SearchRecursive = true;
        }

        /// <summary>
        /// Hiding the delete options also forces NoDelete.
        /// </summary>
        public void SetDefaultConfigStandard()
        {
            this.ShowDeleteOptions = false;
            this.ShowFilterOptions = false;
            this.SearchRecursive = false;
        }

        #endregion Data

        private void FileArchiveSelectionDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogSettings.Save(this, World.Instance.CurrentUser.ID);
            DialogSettings.Save(this.Name, World.Instance.CurrentUser.ID, "Splitter1", splitContainer2.SplitterDistance);
            // This also runs after PostImportOperations has unloaded the watcher; the null check
            // makes the second call do nothing.
            this.UnloadFileWatcher();
            imageViewer.Images.ClearAndDisposeItems();  //especially for memory handling
            DisposeThumbnails();
            this.gvFileList.Rows.Clear();               //especially for memory handling
            pagesViewer.Clear();                        //especially for Documents Viewer
        }

        /// <summary>
        /// Disables the watcher, detaches its handler and drops the reference. The next
        /// InitFileWatcher therefore builds a new watcher using the current SearchRecursive.
        /// </summary>
        private void UnloadFileWatcher()
        {
            if (_FileWatcher != null)
            {
                _FileWatcher.EnableRaisingEvents = false;
                _FileWatcher.Created -= Directory_Changed;
                _FileWatcher.Changed -= Directory_Changed;
                _FileWatcher.Deleted -= Directory_Changed;
                _FileWatcher = null;
            }
        }

        private void FileArchiveSelectionDialog_Shown(object sender, EventArgs e)
        {
            // The caret is moved past the text, so a preset EntryName is not fully selected and
            // replaced by the first keystroke.
            txtEntryName.Focus();
            // Set cursor focus at end to prevent whole text selected
            if (txtEntryName.Text.Trim().Length > 0)
                txtEntryName.SelectionStart = txtEntryName.Text.Length + 1;
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private void FileArchiveSelectionDialog_Resize(object sender, EventArgs e)
        {
        }

        #region preview

        /// <summary>
        /// fit document to page width - for pdf
        /// </summary>
        private void FitToWidth()
        {
            pagesViewer.PageUnit = TXTextControl.MeasuringUnit.Inch;

            int fRandImZoom = 200;
            Thread.Sleep(100);
            System.Drawing.Graphics graphic = pagesViewer.CreateGraphics();
            // Despite its name, this holds twips per screen pixel: 1440 / 96 = 15 at 96 DPI.
            int dpi = (int)((float)1440 / (float)graphic.DpiX);
            graphic.Dispose();
            double PreferedPageSizeInPercent = 100;
            TXTextControl.SectionFormat section = null;
            if (pagesViewer.Sections.GetItem() != null)
            {
                section = (pagesViewer.Sections.GetItem()).Format;

                // Worked example: a page width of 12240 and a 600 px control at 96 DPI give 12240
                // / 15 = 816 px, plus the 200 margin = 1016. Then 100 × 600 / 1016 ≈ 59, which
                // lies within 10 to 400, so the zoom is 59.
                PreferedPageSizeInPercent = (100 * pagesViewer.Width) / ((section.PageSize.Width / dpi) + fRandImZoom);
                if (PreferedPageSizeInPercent < 10) PreferedPageSizeInPercent = 10;
                if (PreferedPageSizeInPercent > 400) PreferedPageSizeInPercent = 400;
            }

            // Without a current section, the zoom stays at 100.
            pagesViewer.ZoomFactor = (int)PreferedPageSizeInPercent;
        }

        #endregion preview

        #region auto refreshing documents

        private void cbAutomaticRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // The watcher is paused first. Unticking leaves it paused rather than removed, and
            // ticking retargets it and enables it again.
            if (_FileWatcher != null)
            {
                _FileWatcher.EnableRaisingEvents = false;
            }

            if (cbAutomaticRefresh.Checked)
            {
                InitFileWatcher();
                _FileWatcher.EnableRaisingEvents = true;
            }
        }

        private void InitFileWatcher()
        {
            // The FileSystemWatcher constructor throws when _RootDirectory is null or missing, so
            // the root has to be valid before the first call.
            if (_FileWatcher == null)
            {
                _FileWatcher = new FileSystemWatcher(_RootDirectory, "*.*");
                _FileWatcher.IncludeSubdirectories = SearchRecursive;
                _FileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName
                                                        | NotifyFilters.Size
                                                        | NotifyFilters.LastWrite
                                                        | NotifyFilters.LastAccess | NotifyFilters.CreationTime
                                                        | NotifyFilters.Attributes | NotifyFilters.Security;
            }
            else
            {
                _FileWatcher.Path = _RootDirectory;
                _FileWatcher.Filter = "*.*";
            }
            // The handler is removed before it is added, so repeated calls leave exactly one
            // subscription per event. Changed is subscribed too, but Directory_Changed acts only
            // on Created and Deleted.
            _FileWatcher.Changed -= Directory_Changed;
            _FileWatcher.Created -= Directory_Changed;
            _FileWatcher.Deleted -= Directory_Changed;
            _FileWatcher.Changed += Directory_Changed;
            _FileWatcher.Created += Directory_Changed;
            _FileWatcher.Deleted += Directory_Changed;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. Because GetImageFromFile may wait about five
        /// seconds for a file that is still being written, the form is unresponsive while it waits.
        /// </summary>
        private void AddFileToGrid(string file)
        {
            if (!string.IsNullOrWhiteSpace(file) && File.Exists(file))
            {
                // A file whose thumbnail could not be produced gets no row.
                Image img = GetImageFromFile(file);
                if (img != null)
                {
                    try
                    {
                        DataGridViewRow dgv = (DataGridViewRow)gvFileList.RowTemplate.Clone();
                        dgv.CreateCells(gvFileList);

                        dgv.Height = 35;

                        // The cells are filled by position in InitGrid's order. The tick follows
                        // _SelectAll rather than the header checkbox.
                        dgv.Cells[0].Value = _SelectAll;
                        dgv.Cells[1].Value = img;                                //thumbnail
                        dgv.Cells[2].Value = Path.GetFileName(file);             //filename
                        dgv.Cells[3].Value = _DefaultDescription;                //description
                        dgv.Tag = file;                                          //full path hidden

                        int idx = gvFileList.Rows.Add(dgv);
                        // Selecting the new row raises SelectionChanged, so the newest file is
                        // previewed. Any exception here is swallowed and the row may be missing.
                        gvFileList.Rows[idx].Selected = true;
                        FitToWidth();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private void RemoveFileFromGrid(string filePath)
        {
            foreach (DataGridViewRow dgvr in gvFileList.Rows)
            {
                string currentFile = dgvr.Tag as string;
                // Paths are compared ignoring case, and only the first matching row is removed.
                if (!string.IsNullOrWhiteSpace(currentFile) &&
                    String.Compare(currentFile, filePath, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    gvFileList.Rows.Remove(dgvr);
                    break;
                }
            }
        }

        /// <summary>
        /// The watcher raises this on a worker thread. Invoke blocks that thread until the grid
        /// change has run on the UI thread.
        /// </summary>
        private void Directory_Changed(object sender, FileSystemEventArgs args)
        {
            if (this.Disposing || this.IsDisposed) return;

            if (IsFileInFilterList(args.FullPath))
            {
                if (args.ChangeType == WatcherChangeTypes.Created)
                {
                    if (this.Disposing || this.IsDisposed) return;

                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            AddFileToGrid(args.FullPath);
                        })
                        );
                    }
                    else
                    {
                        AddFileToGrid(args.FullPath);
                    }
                }
                else if (args.ChangeType == WatcherChangeTypes.Deleted)
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            RemoveFileFromGrid(args.FullPath);
                        })
                        );
                    }
                    else
                    {
                        RemoveFileFromGrid(args.FullPath);
                    }
                }
            }
        }

        private bool IsFileInFilterList(string fullPath)
        {
            List<string> filterList = GetFilters();
            if (filterList.Contains("*")) return true;

            string extension = Path.GetExtension(fullPath).ToLower();
            // Worked example: "C:\in\Scan.JPG" yields ".jpg", which matches only if the list holds
            // "*.jpg" exactly, so "*.JPG" or a pattern with a leading space does not match.
            return filterList.Contains("*" + extension);
        }

        /// <summary>
        /// Row of the last right-click in the grid; -1 when the header was clicked.
        /// </summary>
        private int lastRowIndexForCM = -1;

        private void cm1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (String.Compare(e.ClickedItem.Name, "cmRefreshThumbnail", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                DataGridViewRow dgv = null;
                // A stale or header index falls back to the selected row, and with neither a null
                // row reaches RefreshThumbnail, which ignores it.
                if (lastRowIndexForCM >= 0 && gvFileList.Rows.Count > lastRowIndexForCM)
                {
                    dgv = gvFileList.Rows[lastRowIndexForCM];
                }
                else
                {
                    if (gvFileList.SelectedRows != null && gvFileList.SelectedRows.Count > 0)
                    {
                        dgv = gvFileList.SelectedRows[0];
                    }
                }

                RefreshThumbnail(dgv);
            }
        }

        private void RefreshThumbnail(DataGridViewRow selectedRow)
        {
            if (selectedRow != null && selectedRow.Tag is string)
            {
                string file = (string)selectedRow.Tag;
                if (!string.IsNullOrWhiteSpace(file) && File.Exists(file))
                {
                    try
                    {
                        // The old image is disposed before reloading. When the reload returns
                        // null, the cell stays empty.
                        Image oldImg = selectedRow.Cells[1].Value as Image;
                        if (oldImg != null) oldImg.Dispose();
                        selectedRow.Cells[1].Value = null;
                        Image img = GetImageFromFile(file);
                        if (img != null)
                        {
                            selectedRow.Cells[1].Value = img;
                            gvFileList.UpdateCellValue(1, selectedRow.Index);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Records the row on right-click, so the context menu acts on the row under the mouse
        /// rather than the selected one.
        /// </summary>
        private void gvFileList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                lastRowIndexForCM = e.RowIndex;
            }
        }
        #endregion auto refreshing documents

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.DataGridView gvFileList;
        private Vintasoft.Imaging.UI.ImageViewer imageViewer;
        private System.Windows.Forms.GroupBox groupDelete;
        private System.Windows.Forms.RadioButton rdbDelAll;
        private System.Windows.Forms.RadioButton rdbDelSelected;
        private System.Windows.Forms.RadioButton rdbDelNothing;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label lblEntryName;
        private System.Windows.Forms.TextBox txtEntryName;
        private System.Windows.Forms.GroupBox groupFilter;
        private System.Windows.Forms.CheckBox ckbFltImages;
        private System.Windows.Forms.CheckBox ckbFltOther;
        private System.Windows.Forms.CheckBox ckbFltVideos;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEntryType;
        private Infragistics.Win.UltraWinEditors.UltraTrackBar tbzoom;
        private System.Windows.Forms.GroupBox groupKarteikarteneintrag;
        private System.Windows.Forms.Label lblFltEntryType;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelImageViewer;
        private System.Windows.Forms.Label lblFileNotOpen;
        private System.Windows.Forms.ErrorProvider errproviderEntryType;
        private System.Windows.Forms.Button btnDirectorySelector;
        private TXTextControl.TextControl pagesViewer;
        private System.Windows.Forms.Label lblEntryDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dteDate;
        private System.Windows.Forms.GroupBox gbOtherOptions;
        private System.Windows.Forms.CheckBox cbAutomaticRefresh;
        private System.Windows.Forms.ContextMenuStrip cm1;
        private System.Windows.Forms.ToolStripMenuItem cmRefreshThumbnail;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The refresh checkbox handler is wired here, unlike the filter, delete and entry handlers
        /// attached in Load, so it fires even for changes made before the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbOtherOptions = new System.Windows.Forms.GroupBox();
            this.cbAutomaticRefresh = new System.Windows.Forms.CheckBox();
            this.btnDirectorySelector = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupKarteikarteneintrag = new System.Windows.Forms.GroupBox();
            this.lblEntryDate = new System.Windows.Forms.Label();
            this._dteDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblEntryName = new System.Windows.Forms.Label();
            this.lblFltEntryType = new System.Windows.Forms.Label();
            this.txtEntryName = new System.Windows.Forms.TextBox();
            this.cmbEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.groupFilter = new System.Windows.Forms.GroupBox();
            this.ckbFltOther = new System.Windows.Forms.CheckBox();
            this.ckbFltVideos = new System.Windows.Forms.CheckBox();
            this.ckbFltImages = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupDelete = new System.Windows.Forms.GroupBox();
            this.rdbDelAll = new System.Windows.Forms.RadioButton();
            this.rdbDelSelected = new System.Windows.Forms.RadioButton();
            this.rdbDelNothing = new System.Windows.Forms.RadioButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.gvFileList = new System.Windows.Forms.DataGridView();
            this.lblFileNotOpen = new System.Windows.Forms.Label();
            this.panelImageViewer = new System.Windows.Forms.Panel();
            this.imageViewer = new Vintasoft.Imaging.UI.ImageViewer();
            this.tbzoom = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.pagesViewer = new TXTextControl.TextControl();
            this.errproviderEntryType = new System.Windows.Forms.ErrorProvider(this.components);
            this.cm1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmRefreshThumbnail = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbOtherOptions.SuspendLayout();
            this.groupKarteikarteneintrag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.groupDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvFileList)).BeginInit();
            this.panelImageViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbzoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errproviderEntryType)).BeginInit();
            this.cm1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.gbOtherOptions);
            this.splitContainer1.Panel1.Controls.Add(this.btnDirectorySelector);
            this.splitContainer1.Panel1.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel1.Controls.Add(this.groupKarteikarteneintrag);
            this.splitContainer1.Panel1.Controls.Add(this.groupFilter);
            this.splitContainer1.Panel1.Controls.Add(this.btnImport);
            this.splitContainer1.Panel1.Controls.Add(this.groupDelete);
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(897, 555);
            this.splitContainer1.SplitterDistance = 146;
            this.splitContainer1.TabIndex = 0;
            // 
            // gbOtherOptions
            // 
            this.gbOtherOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.gbOtherOptions.Controls.Add(this.cbAutomaticRefresh);
            this.gbOtherOptions.Location = new System.Drawing.Point(695, 3);
            this.gbOtherOptions.Name = "gbOtherOptions";
            this.gbOtherOptions.Size = new System.Drawing.Size(200, 100);
            this.gbOtherOptions.TabIndex = 6;
            this.gbOtherOptions.TabStop = false;
            this.gbOtherOptions.Text = "Weitere Einstellungen";
            // 
            // cbAutomaticRefresh
            // 
            this.cbAutomaticRefresh.AutoSize = true;
            this.cbAutomaticRefresh.Location = new System.Drawing.Point(7, 19);
            this.cbAutomaticRefresh.Name = "cbAutomaticRefresh";
            this.cbAutomaticRefresh.Size = new System.Drawing.Size(145, 17);
            this.cbAutomaticRefresh.TabIndex = 0;
            this.cbAutomaticRefresh.Text = "automatisch aktualisieren";
            this.cbAutomaticRefresh.UseVisualStyleBackColor = true;
            this.cbAutomaticRefresh.CheckedChanged += new System.EventHandler(this.cbAutomaticRefresh_CheckedChanged);
            // 
            // btnDirectorySelector
            // 
            this.btnDirectorySelector.Location = new System.Drawing.Point(8, 108);
            this.btnDirectorySelector.Name = "btnDirectorySelector";
            this.btnDirectorySelector.Size = new System.Drawing.Size(128, 23);
            this.btnDirectorySelector.TabIndex = 1;
            this.btnDirectorySelector.Text = "Verzeichnis auswählen";
            this.btnDirectorySelector.UseVisualStyleBackColor = true;
            this.btnDirectorySelector.Click += new System.EventHandler(this.btnDirectorySelector_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(171, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupKarteikarteneintrag
            // 
            this.groupKarteikarteneintrag.Controls.Add(this.lblEntryDate);
            this.groupKarteikarteneintrag.Controls.Add(this._dteDate);
            this.groupKarteikarteneintrag.Controls.Add(this.lblEntryName);
            this.groupKarteikarteneintrag.Controls.Add(this.lblFltEntryType);
            this.groupKarteikarteneintrag.Controls.Add(this.txtEntryName);
            this.groupKarteikarteneintrag.Controls.Add(this.cmbEntryType);
            this.groupKarteikarteneintrag.Location = new System.Drawing.Point(8, 3);
            this.groupKarteikarteneintrag.Name = "groupKarteikarteneintrag";
            this.groupKarteikarteneintrag.Size = new System.Drawing.Size(377, 99);
            this.groupKarteikarteneintrag.TabIndex = 0;
            this.groupKarteikarteneintrag.TabStop = false;
            this.groupKarteikarteneintrag.Text = "Karteikarteneintrag";
            // 
            // lblEntryDate
            // 
            this.lblEntryDate.AutoSize = true;
            this.lblEntryDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEntryDate.Location = new System.Drawing.Point(15, 78);
            this.lblEntryDate.Name = "lblEntryDate";
            this.lblEntryDate.Size = new System.Drawing.Size(41, 13);
            this.lblEntryDate.TabIndex = 18;
            this.lblEntryDate.Text = "Datum:";
            // 
            // _dteDate
            // 
            this._dteDate.Location = new System.Drawing.Point(95, 74);
            this._dteDate.Name = "_dteDate";
            this._dteDate.Size = new System.Drawing.Size(106, 21);
            this._dteDate.TabIndex = 17;
            // 
            // lblEntryName
            // 
            this.lblEntryName.AutoSize = true;
            this.lblEntryName.Location = new System.Drawing.Point(15, 24);
            this.lblEntryName.Name = "lblEntryName";
            this.lblEntryName.Size = new System.Drawing.Size(65, 13);
            this.lblEntryName.TabIndex = 7;
            this.lblEntryName.Text = "Eintragstext:";
            // 
            // lblFltEntryType
            // 
            this.lblFltEntryType.AutoSize = true;
            this.lblFltEntryType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFltEntryType.Location = new System.Drawing.Point(15, 51);
            this.lblFltEntryType.Name = "lblFltEntryType";
            this.lblFltEntryType.Size = new System.Drawing.Size(62, 13);
            this.lblFltEntryType.TabIndex = 16;
            this.lblFltEntryType.Text = "Eintragstyp:";
            // 
            // txtEntryName
            // 
            this.txtEntryName.Location = new System.Drawing.Point(95, 21);
            this.txtEntryName.Name = "txtEntryName";
            this.txtEntryName.Size = new System.Drawing.Size(254, 20);
            this.txtEntryName.TabIndex = 0;
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbEntryType.Location = new System.Drawing.Point(95, 47);
            this.cmbEntryType.Name = "cmbEntryType";
            this.cmbEntryType.Size = new System.Drawing.Size(126, 21);
            this.cmbEntryType.TabIndex = 1;
            // 
            // groupFilter
            // 
            this.groupFilter.Controls.Add(this.ckbFltOther);
            this.groupFilter.Controls.Add(this.ckbFltVideos);
            this.groupFilter.Controls.Add(this.ckbFltImages);
            this.groupFilter.Location = new System.Drawing.Point(391, 3);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.Size = new System.Drawing.Size(123, 99);
            this.groupFilter.TabIndex = 4;
            this.groupFilter.TabStop = false;
            this.groupFilter.Text = "Filter";
            // 
            // ckbFltOther
            // 
            this.ckbFltOther.AutoSize = true;
            this.ckbFltOther.Location = new System.Drawing.Point(6, 69);
            this.ckbFltOther.Name = "ckbFltOther";
            this.ckbFltOther.Size = new System.Drawing.Size(106, 17);
            this.ckbFltOther.TabIndex = 2;
            this.ckbFltOther.Text = "Andere anzeigen";
            this.ckbFltOther.UseVisualStyleBackColor = true;
            // 
            // ckbFltVideos
            // 
            this.ckbFltVideos.AutoSize = true;
            this.ckbFltVideos.Location = new System.Drawing.Point(6, 47);
            this.ckbFltVideos.Name = "ckbFltVideos";
            this.ckbFltVideos.Size = new System.Drawing.Size(104, 17);
            this.ckbFltVideos.TabIndex = 1;
            this.ckbFltVideos.Text = "Videos anzeigen";
            this.ckbFltVideos.UseVisualStyleBackColor = true;
            // 
            // ckbFltImages
            // 
            this.ckbFltImages.AutoSize = true;
            this.ckbFltImages.Location = new System.Drawing.Point(6, 24);
            this.ckbFltImages.Name = "ckbFltImages";
            this.ckbFltImages.Size = new System.Drawing.Size(98, 17);
            this.ckbFltImages.TabIndex = 0;
            this.ckbFltImages.Text = "Bilder anzeigen";
            this.ckbFltImages.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(281, 108);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(104, 23);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "Importieren";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // groupDelete
            // 
            this.groupDelete.Controls.Add(this.rdbDelAll);
            this.groupDelete.Controls.Add(this.rdbDelSelected);
            this.groupDelete.Controls.Add(this.rdbDelNothing);
            this.groupDelete.Location = new System.Drawing.Point(520, 3);
            this.groupDelete.Name = "groupDelete";
            this.groupDelete.Size = new System.Drawing.Size(169, 95);
            this.groupDelete.TabIndex = 5;
            this.groupDelete.TabStop = false;
            this.groupDelete.Text = "Löschverhalten nach Import";
            // 
            // rdbDelAll
            // 
            this.rdbDelAll.AutoSize = true;
            this.rdbDelAll.Location = new System.Drawing.Point(6, 70);
            this.rdbDelAll.Name = "rdbDelAll";
            this.rdbDelAll.Size = new System.Drawing.Size(82, 17);
            this.rdbDelAll.TabIndex = 2;
            this.rdbDelAll.TabStop = true;
            this.rdbDelAll.Text = "Alle Dateien";
            this.rdbDelAll.UseVisualStyleBackColor = true;
            // 
            // rdbDelSelected
            // 
            this.rdbDelSelected.AutoSize = true;
            this.rdbDelSelected.Location = new System.Drawing.Point(6, 47);
            this.rdbDelSelected.Name = "rdbDelSelected";
            this.rdbDelSelected.Size = new System.Drawing.Size(145, 17);
            this.rdbDelSelected.TabIndex = 1;
            this.rdbDelSelected.TabStop = true;
            this.rdbDelSelected.Text = "Nur ausgewählte Dateien";
            this.rdbDelSelected.UseVisualStyleBackColor = true;
            // 
            // rdbDelNothing
            // 
            this.rdbDelNothing.AutoSize = true;
            this.rdbDelNothing.Location = new System.Drawing.Point(6, 24);
            this.rdbDelNothing.Name = "rdbDelNothing";
            this.rdbDelNothing.Size = new System.Drawing.Size(95, 17);
            this.rdbDelNothing.TabIndex = 0;
            this.rdbDelNothing.TabStop = true;
            this.rdbDelNothing.Text = "Nichts löschen";
            this.rdbDelNothing.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel1.Controls.Add(this.gvFileList);
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer2.Panel2.Controls.Add(this.lblFileNotOpen);
            this.splitContainer2.Panel2.Controls.Add(this.panelImageViewer);
            this.splitContainer2.Panel2.Controls.Add(this.pagesViewer);
            this.splitContainer2.Size = new System.Drawing.Size(897, 417);
            this.splitContainer2.SplitterDistance = 384;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // gvFileList
            // 
            this.gvFileList.AllowUserToAddRows = false;
            this.gvFileList.AllowUserToDeleteRows = false;
            this.gvFileList.AllowUserToOrderColumns = true;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvFileList.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.gvFileList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvFileList.ContextMenuStrip = this.cm1;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvFileList.DefaultCellStyle = defaultCellStyle;
            this.gvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvFileList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvFileList.Location = new System.Drawing.Point(0, 0);
            this.gvFileList.MultiSelect = false;
            this.gvFileList.Name = "gvFileList";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvFileList.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.gvFileList.RowHeadersVisible = false;
            this.gvFileList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvFileList.Size = new System.Drawing.Size(384, 417);
            this.gvFileList.TabIndex = 0;
            this.gvFileList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvFileList_CellMouseDown);
            // 
            // lblFileNotOpen
            // 
            this.lblFileNotOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFileNotOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.lblFileNotOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFileNotOpen.Location = new System.Drawing.Point(0, 0);
            this.lblFileNotOpen.Name = "lblFileNotOpen";
            this.lblFileNotOpen.Size = new System.Drawing.Size(509, 417);
            this.lblFileNotOpen.TabIndex = 14;
            this.lblFileNotOpen.Text = "Die Datei kann im eigenen Viewer nicht angezeigt werden.";
            this.lblFileNotOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelImageViewer
            // 
            this.panelImageViewer.Controls.Add(this.imageViewer);
            this.panelImageViewer.Controls.Add(this.tbzoom);
            this.panelImageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImageViewer.Location = new System.Drawing.Point(0, 0);
            this.panelImageViewer.Name = "panelImageViewer";
            this.panelImageViewer.Size = new System.Drawing.Size(509, 417);
            this.panelImageViewer.TabIndex = 0;
            // 
            // imageViewer
            // 
            this.imageViewer.AutoScroll = true;
            this.imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageViewer.Location = new System.Drawing.Point(0, 22);
            this.imageViewer.MaxThreadsForRendering = 8;
            this.imageViewer.Name = "imageViewer";
            this.imageViewer.ShortcutCopy = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutCut = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutDelete = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutInsert = System.Windows.Forms.Shortcut.None;
            this.imageViewer.ShortcutSelectAll = System.Windows.Forms.Shortcut.None;
            this.imageViewer.Size = new System.Drawing.Size(509, 395);
            this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.NormalNoScrollbars;
            this.imageViewer.TabIndex = 0;
            this.imageViewer.Text = "imageViewer1";
            // 
            // tbzoom
            // 
            this.tbzoom.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbzoom.LargeChange = 20;
            this.tbzoom.Location = new System.Drawing.Point(0, 0);
            this.tbzoom.MaxValue = 1000;
            this.tbzoom.MinValue = 1;
            this.tbzoom.Name = "tbzoom";
            this.tbzoom.Size = new System.Drawing.Size(509, 22);
            this.tbzoom.SmallChange = 10;
            this.tbzoom.TabIndex = 0;
            this.tbzoom.Value = 80;
            this.tbzoom.ValueObject = 80;
            this.tbzoom.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Office2007;
            this.tbzoom.ValueChanged += new System.EventHandler(this.tbzoom_ValueChanged);
            // 
            // pagesViewer
            // 
            this.pagesViewer.BackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.pagesViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagesViewer.DrawingMarkerLines = false;
            this.pagesViewer.EditMode = TXTextControl.EditMode.UsePassword;
            this.pagesViewer.Font = new System.Drawing.Font("Arial", 10F);
            this.pagesViewer.Location = new System.Drawing.Point(0, 0);
            this.pagesViewer.Name = "pagesViewer";
            this.pagesViewer.Size = new System.Drawing.Size(509, 417);
            this.pagesViewer.TabIndex = 15;
            this.pagesViewer.Text = "pagesViewer1";
            this.pagesViewer.TextBackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.pagesViewer.TextFrameMarkerLines = false;
            // 
            // errproviderEntryType
            // 
            this.errproviderEntryType.ContainerControl = this;
            // 
            // cm1
            // 
            this.cm1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cmRefreshThumbnail });
            this.cm1.Name = "cm1";
            this.cm1.Size = new System.Drawing.Size(212, 26);
            this.cm1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cm1_ItemClicked);
            // 
            // cmRefreshThumbnail
            // 
            this.cmRefreshThumbnail.Name = "cmRefreshThumbnail";
            this.cmRefreshThumbnail.Size = new System.Drawing.Size(211, 22);
            this.cmRefreshThumbnail.Text = "Vorschaubild aktualisieren";
            this.cmRefreshThumbnail.ToolTipText = "Lädt das Vorschaubild (Thumbnail) erneut ";
            // 
            // FileArchiveSelectionDialog
            // 
            this.AcceptButton = this.btnImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(897, 555);
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.Name = "FileArchiveSelectionDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FileArchiveSelectionDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileArchiveSelectionDialog_FormClosing);
            this.Load += new System.EventHandler(this.FileArchiveSelectionDialog_Load);
            this.Shown += new System.EventHandler(this.FileArchiveSelectionDialog_Shown);
            this.Resize += new System.EventHandler(this.FileArchiveSelectionDialog_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbOtherOptions.ResumeLayout(false);
            this.gbOtherOptions.PerformLayout();
            this.groupKarteikarteneintrag.ResumeLayout(false);
            this.groupKarteikarteneintrag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntryType)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            this.groupDelete.ResumeLayout(false);
            this.groupDelete.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvFileList)).EndInit();
            this.panelImageViewer.ResumeLayout(false);
            this.panelImageViewer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbzoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errproviderEntryType)).EndInit();
            this.cm1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
