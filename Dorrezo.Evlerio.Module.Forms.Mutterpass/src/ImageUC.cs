using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.Properties;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// User interface which provides an infrastructur in order to adminitrate images. Includes functionality 
    /// for loading, saving, editing and deleting of images.
    /// </summary>
    public class ImageUC : UserControl, INotifyPropertyChanged
    {
        #region Members
        // The list of images
        private List<ImageWrapper> _ImageList;
        // The list for images to be deleted
        private List<ImageWrapper> _DeleteList;
        // The type which indicates what kind of images are displayed
        private ImageType _ImageType;

        private IContainer components;
        private SortableListView lvPhotos;
        private ColumnHeader colHeaderDate;
        private ColumnHeader colHeaderDesc;
        private TextBox tbFileName;
        private Label label13;
        private Button btnOpenPicture;
        private Button btnSavePhoto;
        private PictureBox pbPhoto;
        private TextBox tbFileDesc;
        private Label label12;
        private Label label11;
        private ContextMenuStrip contextMenuStrip;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpPhotoDate;
        private GroupBox grpbxMain;

        #endregion
        #region Events
        ///<summary>
        /// Eventhandler called when property of this class changed
        ///</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Properties

        /// <summary>
        /// Gets a value whether or not the images has any changes.
        /// </summary>
        public bool HasChanges
        {
            // True whenever the list holds any image, not only after edits, so a record with saved
            // photos always reports changes and the bound expander turns white.
            get { return _ImageList.Count > 0; }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Notifies about changes in the specified property
        /// </summary>
        /// <param name="pPropertyName">Name of the property.</param>
        public void NotifyChanged(string pPropertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(pPropertyName));
        }

        /// <summary>
        /// Eventhandler called when property of this class changed
        /// </summary>
        /// <param name="e">Eventargs</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Notifies about changes in the specified property
        /// </summary>
        /// <param name="pPropertyNames">collection of property names called</param>
        protected virtual void NotifyChanged(params string[] pPropertyNames)
        {
            foreach (string property in pPropertyNames)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(property));
            }
        }
        #endregion
        #region Constructor

        /// <summary>
        /// new instance of ImageUC
        /// </summary>
        /// <param name="pImageList">List of images</param>
        /// <param name="pDeleteList">List of images which should be deleted</param>
        /// <param name="pImageType">Type of images</param>
        public ImageUC(List<ImageWrapper> pImageList, List<ImageWrapper> pDeleteList, ImageType pImageType)
        {
            InitializeComponent();
            _ImageType = pImageType;
            _ImageList = pImageList;
            _DeleteList = pDeleteList;
            // The menu items are added in code after InitializeComponent, because the designer
            // leaves the strip empty.
            contextMenuStrip.Items.Add(Properties.Resources.MutterpassSpecificDataDialog_NewPhoto, null, new EventHandler(OnNewImage));
            contextMenuStrip.Items.Add(Properties.Resources.MutterpassSpecificDataDialog_EditCurrentPhoto, null, new EventHandler(OnEditSelectedImage));
            contextMenuStrip.Items.Add(Resources.MutterpassSpecifcDocumentDialog_DeleteSelectedPhoto, null, new EventHandler(OnDeleteSelectedImage));
            // Fills the list from the caller's collection. Both lists are shared by reference, so
            // changes here are visible to the owner.
            RefreshImageUI();
        }
        #endregion
        #region Events
        /// <summary>
        /// The Control.Load event occurs before a control is first displayed. You can use
        /// this event to perform time-consuming operations, such as opening files or database
        /// connections.    
        /// </summary>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Set on load rather than in the constructor, so that the shared read-only look is
            // applied once the control has been created.
            ApplicationAppearance.SetTextBoxReadOnly(tbFileName, true);
            base.OnLoad(e);
        }
        #endregion
        #region User Interface
        /// <summary>
        /// Refreshes the image UI.
        /// </summary>
        private void RefreshImageUI()
        {
            // clear list
            if (lvPhotos.Items.Count > 0)
                lvPhotos.Items.Clear();
            // add all images to listview
            foreach (ImageWrapper images in _ImageList)
            {
                var item = new ListViewItem(new[] { images.Date.ToShortDateString(), images.Description });
                item.Tag = images;
                lvPhotos.Items.Add(item);
            }
        }

        /// <summary>
        /// Determines whether the specified image is new and has to be stored.
        /// </summary>
        /// <param name="pFileName">Name of the p file.</param>
        /// <returns>true if image is new</returns>
        private bool IsNew(string pFileName)
        {
            foreach (ImageWrapper img in _ImageList)
            {
                if (img.FileName == pFileName) // File already loaded
                    return false;
            }
            return true;
        }

        // Indicates wheter or not the showed image is a new image.
        private bool _IsNewFile = true;

        /// <summary>
        /// Disposes the shown image if it belongs to no listed image.
        /// </summary>
        private void DisposeUnsavedImage()
        {
            var shown = pbPhoto.Image;
            if (shown == null) return;
            foreach (ImageWrapper img in _ImageList)
            {
                if (object.ReferenceEquals(img.Image, shown))
                    return;
            }
            foreach (ImageWrapper img in _DeleteList)
            {
                if (object.ReferenceEquals(img.Image, shown))
                    return;
            }
            pbPhoto.Image = null;
            shown.Dispose();
        }

        /// <summary>
        /// Shows the image.
        /// </summary>
        /// <param name="pImage">The image.</param>
        /// <param name="pIsNew">if set to <c>true</c> image is new.</param>
        private void ShowImage(ImageWrapper pImage, bool pIsNew)
        {
            // Callers pass only a selected list tag. A null here means a list item carries no
            // ImageWrapper.
            if (pImage == null)
                throw new ArgumentNullException("Image");

            tbFileName.Text = pImage.FileName;
            tbFileDesc.Text = pImage.Description;
            dtpPhotoDate.Value = pImage.Date;
            DisposeUnsavedImage();
            pbPhoto.Image = pImage.Image;
            // False marks the shown image as an existing entry, so saving edits it in place.
            _IsNewFile = pIsNew;
            pbPhoto.Update();
        }
        private void OnDtpValueChanged(object sender, EventArgs e)
        {

            // The date editor may be cleared to null. Refilling it keeps the (DateTime) casts in
            // OnImageSave from throwing. It uses the selected image's date if there is one, else
            // the current time.
            if (dtpPhotoDate.Value == null)
            {
                if (lvPhotos.SelectedItemTag != null)
                {
                    var tag = lvPhotos.SelectedItemTag as ImageWrapper;
                    dtpPhotoDate.Value = tag.Date;
                }
                else
                {
                    dtpPhotoDate.Value = DateTime.Now;
                }
            }
        }
        #endregion
        #region Eventhandling
        /// <summary>
        /// Shows the context menu strip.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        private void OnShowContextMenu(object sender, MouseEventArgs e)
        {
            // Shown at the screen cursor position, since MousePosition is in screen coordinates.
            contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        /// <summary>
        /// Called when [open image].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnOpenImage(object sender, EventArgs e)
        {
            using (var open = new OpenFileDialog())
            {
                // Set filter for open file dialog
                var filter = "{0} |*.bmp;*.jpg;*.png;*.tif";
                open.Filter = string.Format(filter, Properties.Resources.MutterpassSpecificDataDialog_AllPictures);
                open.Multiselect = false;
                open.RestoreDirectory = true;

                if (open.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Image.FromFile keeps the file locked while the bitmap lives. An
                        // unsupported format throws OutOfMemoryException, and that failure, like a
                        // missing file, leaves the form unchanged.
                        var img = Image.FromFile(open.FileName);
                        tbFileName.Text = open.FileName;
                        DisposeUnsavedImage();
                        pbPhoto.Image = img;
                        pbPhoto.Update();
                        _IsNewFile = true;
                    }
                    catch (OutOfMemoryException)
                    {
                    }
                    catch (FileNotFoundException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Creates new empty entries for an image.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnNewImage(object sender, EventArgs e)
        {
            if (!_IsNewFile)
                _IsNewFile = true;
            tbFileName.Text = string.Empty;
            tbFileDesc.Text = string.Empty;
            dtpPhotoDate.Value = DateTime.Now;
            DisposeUnsavedImage();
            pbPhoto.Image = null;
            pbPhoto.Update();
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnImageSave(object sender, EventArgs e)
        {
            // A name that matches no listed image counts as new. This includes an empty name after
            // OnNewImage, so saving an empty form reaches the null-picture check.
            if (IsNew(tbFileName.Text))
            {
                if (pbPhoto.Image == null)
                {
                    MessageDialog.ShowError(this, Resources.MutterpassSpecificDataDialog_NoPictureSelected);
                    return;
                }
                else
                {
                    // The stored name is a fresh GUID plus that extension, so two files with the
                    // same original name never collide in storage.
                    string filename = Guid.NewGuid().ToString();
                    string filetype = _ImageType.ToString();
                    // The extension is taken from the last dot of the opened path, for example
                    // "C:\a\b.photo.jpg" gives ".jpg". A path with no dot, or an empty one, falls
                    // back to ".bmp".
                    string fileExt = tbFileName.Text != null ? (tbFileName.Text.LastIndexOf(".") > -1 ? tbFileName.Text.Substring(tbFileName.Text.LastIndexOf(".")) : ".bmp") : ".bmp";
                    filename += fileExt;
                    ImageWrapper image = new ImageWrapper(tbFileDesc.Text, pbPhoto.Image, tbFileName.Text, (DateTime)dtpPhotoDate.Value, filename, filetype, null);
                    image.FileExtension = fileExt;
                    image.Id = ServiceManager.GetService<IMutterpassService>().SaveMutterpassImage( image, this);
                    
                    //ist Bild erfolgreich in der DB gespeichert
                    if (image.Id != null)
                    {
                        _ImageList.Add(image);
                        NotifyChanged("HasChanges");
                    }
                }
            }
            else
            {
                // refresh image information
                for (int i = 0; i < _ImageList.Count; ++i)
                {
                    // Every entry with the same file name is updated and saved again, not just the
                    // first one.
                    if (_ImageList[i].FileName == tbFileName.Text)
                    {
                        var image = _ImageList[i];
                        image.Date = (DateTime)dtpPhotoDate.Value;
                        image.FileName = tbFileName.Text;
                        image.Description = tbFileDesc.Text;
                        if (image.Image != null)
                        {
                            // The old bitmap is disposed only when the picture box shows a
                            // different one. Disposing the shared instance would break the image
                            // still on screen.
                            if (!object.ReferenceEquals(image.Image, pbPhoto.Image))
                                image.Image.Dispose();
                        }
                        image.Image = pbPhoto.Image;
                        image.Id = ServiceManager.GetService<IMutterpassService>().SaveMutterpassImage(image, this);
                    }
                }
            }
            // After any save the shown image is no longer new, so a second click updates the entry
            // instead of adding a duplicate.
            _IsNewFile = false;
            RefreshImageUI();
        }

        /// <summary>
        /// Edits the selected image.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnEditSelectedImage(object sender, EventArgs e)
        {
            var selected = lvPhotos.SelectedItemTag as ImageWrapper;
            if (selected == null) return;
            ShowImage(selected, false);
        }

        /// <summary>
        /// Called when [image list selected index changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnImageListSelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = lvPhotos.SelectedItemTag as ImageWrapper;
            if (selected == null) return;
            ShowImage(selected, false);
        }

        /// <summary>
        /// Deletes the highlighted/selected image.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnDeleteSelectedImage(object sender, EventArgs e)
        {
            if (_ImageList.Count > 0)
            {
                var selected = lvPhotos.SelectedItemTag as ImageWrapper;
                if (selected == null) return;
                if (MessageDialog.YesNo(this, Resources.ConfirmDeletion) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The removed image is queued on the shared delete list rather than deleted
                    // here. The owner of that list performs the actual removal.
                    _DeleteList.Add(selected);
                    _ImageList.Remove(selected);
                    NotifyChanged("HasChanges");
                    RefreshImageUI();
                    // Clears the form, so the deleted image's name no longer matches and cannot be
                    // saved back by mistake.
                    OnNewImage(this, EventArgs.Empty);
                }
            }
        }

        #endregion
        #region Designer

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tbFileName = new TextBox();
            this.label13 = new Label();
            this.btnOpenPicture = new Button();
            this.btnSavePhoto = new Button();
            this.pbPhoto = new PictureBox();
            this.tbFileDesc = new TextBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.dtpPhotoDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.grpbxMain = new GroupBox();
            this.lvPhotos = new SortableListView();
            this.colHeaderDate = new ColumnHeader();
            this.colHeaderDesc = new ColumnHeader();
            ((ISupportInitialize)(this.pbPhoto)).BeginInit();
            ((ISupportInitialize)(this.dtpPhotoDate)).BeginInit();
            this.SuspendLayout();
            // 
            // tbFileName
            // 
            this.tbFileName.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbFileName.Location = new Point(88, 152);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new Size(210, 24);
            this.tbFileName.TabIndex = 63;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(7, 158);
            this.label13.Name = "label13";
            this.label13.Size = new Size(61, 13);
            this.label13.TabIndex = 71;
            this.label13.Text = "Dateiname:";
            // 
            // btnOpenPicture
            // 
            this.btnOpenPicture.Location = new Point(303, 153);
            this.btnOpenPicture.Name = "btnOpenPicture";
            this.btnOpenPicture.Size = new Size(75, 23);
            this.btnOpenPicture.TabIndex = 68;
            this.btnOpenPicture.Text = "Öffnen";
            this.btnOpenPicture.UseVisualStyleBackColor = true;
            this.btnOpenPicture.Click += new EventHandler(this.OnOpenImage);
            // 
            // btnSavePhoto
            // 
            this.btnSavePhoto.Location = new Point(303, 243);
            this.btnSavePhoto.Name = "btnSavePhoto";
            this.btnSavePhoto.Size = new Size(75, 23);
            this.btnSavePhoto.TabIndex = 70;
            this.btnSavePhoto.Text = "Speichern";
            this.btnSavePhoto.UseVisualStyleBackColor = true;
            this.btnSavePhoto.Click += new EventHandler(this.OnImageSave);
            // 
            // pbPhoto
            // 
            this.pbPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.pbPhoto.Location = new Point(384, 18);
            this.pbPhoto.Name = "pbPhoto";
            this.pbPhoto.Size = new Size(357, 248);
            this.pbPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbPhoto.TabIndex = 69;
            this.pbPhoto.TabStop = false;
            // 
            // tbFileDesc
            // 
            this.tbFileDesc.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbFileDesc.Location = new Point(89, 45);
            this.tbFileDesc.MaxLength = 250;
            this.tbFileDesc.Multiline = true;
            this.tbFileDesc.Name = "tbFileDesc";
            this.tbFileDesc.Size = new Size(289, 95);
            this.tbFileDesc.TabIndex = 67;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(7, 52);
            this.label12.Name = "label12";
            this.label12.Size = new Size(75, 13);
            this.label12.TabIndex = 66;
            this.label12.Text = "Beschreibung:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(7, 23);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 13);
            this.label11.TabIndex = 64;
            this.label11.Text = "Datum:";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new Size(61, 4);
            // 
            // dtpPhotoDate
            // 
            this.dtpPhotoDate.Location = new Point(89, 18);
            this.dtpPhotoDate.Name = "dtpPhotoDate";
            this.dtpPhotoDate.Size = new Size(289, 21);
            this.dtpPhotoDate.TabIndex = 73;
            this.dtpPhotoDate.ValueChanged += new EventHandler(this.OnDtpValueChanged);
            // 
            // grpbxMain
            // 
            this.grpbxMain.Location = new Point(0, 3);
            this.grpbxMain.Name = "grpbxMain";
            this.grpbxMain.Size = new Size(778, 385);
            this.grpbxMain.TabIndex = 74;
            this.grpbxMain.TabStop = false;
            this.grpbxMain.Text = "Bilder";
            // 
            // lvPhotos
            // 
            this.lvPhotos.BackColor = SystemColors.ControlLightLight;
            this.lvPhotos.Columns.AddRange(new ColumnHeader[] { this.colHeaderDate, this.colHeaderDesc });
            this.lvPhotos.ContextMenuStrip = this.contextMenuStrip;
            this.lvPhotos.FullRowSelect = true;
            this.lvPhotos.GridLines = true;
            this.lvPhotos.Location = new Point(10, 272);
            this.lvPhotos.MultiSelect = false;
            this.lvPhotos.Name = "lvPhotos";
            this.lvPhotos.Size = new Size(731, 106);
            this.lvPhotos.TabIndex = 72;
            this.lvPhotos.UseCompatibleStateImageBehavior = false;
            this.lvPhotos.View = View.Details;
            this.lvPhotos.ShowContextMenu += new MouseEventHandler(this.OnShowContextMenu);
            this.lvPhotos.SelectedIndexChanged += new EventHandler(this.OnImageListSelectedIndexChanged);
            // 
            // colHeaderDate
            // 
            this.colHeaderDate.Text = "Datum";
            this.colHeaderDate.Width = 119;
            // 
            // colHeaderDesc
            // 
            this.colHeaderDesc.Text = "Beschreibung";
            this.colHeaderDesc.Width = 604;
            // 
            // ImageUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dtpPhotoDate);
            this.Controls.Add(this.lvPhotos);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnOpenPicture);
            this.Controls.Add(this.btnSavePhoto);
            this.Controls.Add(this.pbPhoto);
            this.Controls.Add(this.tbFileDesc);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.grpbxMain);
            this.Name = "ImageUC";
            this.Size = new Size(780, 391);
            ((ISupportInitialize)(this.pbPhoto)).EndInit();
            ((ISupportInitialize)(this.dtpPhotoDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
