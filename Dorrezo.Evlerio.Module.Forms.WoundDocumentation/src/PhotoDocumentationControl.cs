using System;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Common;

    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// User controller for <see cref="PhotoDocument"/>.
    /// </summary>
    public partial class PhotoDocumentationControl : UserControl
    {
        /// <summary>
        /// True when a new document is added, otherwise false if existing
        /// document is updated.
        /// </summary>
        private bool _IsNewFile = true;

        /// <summary>
        /// List of current <see cref="PhotoDocument"/>.
        /// </summary>
        private List<PhotoDocument> _PhotoList;

        /// <summary>
        /// Container for this control.
        /// </summary>
        private WoundDocumentationControl _ContainerControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="PhotoDocumentationControl"/> class.
        /// </summary>
        /// <param name="photoList"> A list of photo documents.
        /// </param>
        /// <param name="containerControl"> 
        /// The container control for this control.
        /// </param>
        public PhotoDocumentationControl(List<PhotoDocument> photoList, WoundDocumentationControl containerControl)
        {
            // Both arguments are checked before any control is built, so a null list or container
            // fails before the designer runs.
            Guard.ArgumentNotNull(photoList, "photoList");
            Guard.ArgumentNotNull(containerControl, "containerControl");

            InitializeComponent();
            // The list is held by reference, not copied, so adds and removes made here change the
            // caller's list directly.
            _PhotoList = photoList;

            // Prepare context menu
            contextMenuStrip.Items.Add(Properties.Resources.WoundSpecificDataDialog_NewPhoto, null, this.OnNewPhotoDocument);
            contextMenuStrip.Items.Add(Properties.Resources.WoundSpecificDataDialog_EditCurrentPhoto, null, this.OnEditSelectedPhoto);
            contextMenuStrip.Items.Add(Properties.Resources.WoundSpecifcDocumentDialog_DeleteSelectedPhoto, null, OnDeleteSelectedPhoto);

            // Refresh UI
            this.RefreshPhotosUI();
            // The container is set only after the first refresh; nothing before this line may call
            // SetDocumentDirty.
            _ContainerControl = containerControl;
        }

        /// <summary>
        /// Raises the Load event.
        /// </summary>
        /// <param name="e">EventArgs that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Cannot change filename by writing during runtime.
            ApplicationAppearance.SetTextBoxReadOnly(this.tbFileName, true);
            // The text box is made read-only before the base raises Load, so handlers of Load
            // already see it locked; the path can only change through the open dialog.
            base.OnLoad(e);
        }

        /// <summary>
        /// Refresh the current visible photo documents.
        /// </summary>
        private void RefreshPhotosUI()
        {
            // Clearing and refilling keeps the list view in the same order as _PhotoList, with
            // exactly one item per document.
            if (lvPhotos.Items.Count > 0)
            {
                lvPhotos.Items.Clear();
            }

            // Add all photo documents to the list
            foreach (PhotoDocument value in _PhotoList)
            {
                var item = new ListViewItem(new string[] { value.Date.ToShortDateString(), value.Description });
                // The tag holds the document itself, so SelectedItemTag gives back the same
                // instance that edits and deletes act on.
                item.Tag = value;
                lvPhotos.Items.Add(item);
            }
        }
        
        /// <summary>
        /// Occurs when the contents of the dtp-control change.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnDtpValueChanged(object sender, EventArgs e)
        {
            // If asNull is supplied the date maybe uninitialized.
            if (this.dtpPhotoDate.Value == null)
            {
                // Fallback for null values.
                if (lvPhotos.SelectedItemTag != null)
                {
                    // Setting Value here raises ValueChanged again, but with a non-null value, so
                    // the handler runs at most one more time.
                    PhotoDocument photoDoc = lvPhotos.SelectedItemTag as PhotoDocument;
                    this.dtpPhotoDate.Value = photoDoc.Date;
                    return;
                }

                // With no selection the empty date falls back to now, so a save never casts a null
                // Value to DateTime.
                this.dtpPhotoDate.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Occurs when the context menu should be displayed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="MouseEventArgs"/> instance containing the event data.
        /// </param>
        private void OnShowContextMenu(object sender, MouseEventArgs e)
        {
            // The menu opens at the screen cursor position, not at the point in the event
            // arguments.
            this.contextMenuStrip.Show(Control.MousePosition.X, Control.MousePosition.Y);
        }

        /// <summary>
        /// Open a file dialog where the user can select images. If a valid
        /// selection is made, the image is loaded.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnOpenPhoto(object sender, EventArgs e)
        {
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                // Setup filter
                string filterCaption = "{0} |*.bmp;*.ico;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";
                openDialog.Filter = string.Format(filterCaption, Properties.Resources.WoundSpecificDataDialog_AllPictures);
                openDialog.Multiselect = false;

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Image.FromFile raises OutOfMemoryException for a file it cannot read as
                        // an image, which is why that exception is caught below.
                        Image image = Image.FromFile(openDialog.FileName);
                        // The name and picture change only after the image has loaded, so a failed
                        // load leaves the previous selection untouched.
                        this.tbFileName.Text = openDialog.FileName;
                        this.pbPhoto.Image = image; 
                        this.pbPhoto.Update(); 
                    }
                    catch (OutOfMemoryException)
                    {
                        return;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clear all input controls so the user can create a new photo
        /// document.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnNewPhotoDocument(object sender, EventArgs e)
        {
            // If we are not saving a new file clear all controls for this mode.
            if (!_IsNewFile)
            {
                // From here on Save adds a new document instead of updating the selected one.
                _IsNewFile = true;
            }

            // Clear all other controls
            this.tbFileName.Text = string.Empty;
            this.tbFileDesc.Text = string.Empty;
            this.dtpPhotoDate.Value = DateTime.Now;
            // Only the reference is dropped, not disposed, because the image may still belong to a
            // document in the list.
            this.pbPhoto.Image = null;
            this.pbPhoto.Update(); 
        }

        /// <summary>
        /// Save the current file. If filename is anything than empty a new
        /// file is saved. Otherwise, the existing file will be updated. Change
        /// existing file by overriding the value of FileName.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnPhotoDocumentSave(object sender, EventArgs e)
        {
            // Which branch runs depends only on _IsNewFile; ShowPhoto sets it to false and the
            // new-document command sets it to true.
            PhotoDocument savedDoc;
            if (this._IsNewFile)
            {
                // If no file name is found user filename with empty string.
                // Save new file
                if (this.pbPhoto.Image == null)
                {
                    MessageDialog.ShowError(this, Properties.Resources.WoundSpecificDataDialog_NoPictureSelected);
                    return;
                }

                PhotoDocument doc = new PhotoDocument(
                    this.tbFileDesc.Text,
                    this.pbPhoto.Image,
                    this.tbFileName.Text,
                    (DateTime)dtpPhotoDate.Value);

                // The image is shared by reference with the picture box, not copied.
                _PhotoList.Add(doc);
                savedDoc = doc;
            }
            else
            {
                // Update a existing file.
                PhotoDocument doc = lvPhotos.SelectedItemTag as PhotoDocument;

                // In update mode with nothing selected, the save is ignored silently.
                if (doc == null)
                {
                    return;
                }

                doc.Date = (DateTime)dtpPhotoDate.Value;
                doc.FileName = this.tbFileName.Text;
                doc.Description = this.tbFileDesc.Text;
                
                // The replaced image is disposed only when it differs from the one now shown, so a
                // save with the same picture keeps its image alive.
                if (doc.Image != null && doc.Image != this.pbPhoto.Image)
                {
                    doc.Image.Dispose();
                }

                doc.Image = this.pbPhoto.Image;
                savedDoc = doc;
            }

            // After any save the control switches to update mode, so a second click on Save
            // updates the selected item instead of adding a duplicate.
            _IsNewFile = false;
            this.RefreshPhotosUI();
            foreach (ListViewItem item in lvPhotos.Items)
            {
                item.Selected = item.Tag == savedDoc;
            }

            // This marks the container as changed; nothing in this control stores the data.
            _ContainerControl.SetDocumentDirty();
        }

        /// <summary>
        /// Load the current photo in context menu to the view.
        /// A new file will not be created until SavePhotoDocument is invoked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnEditSelectedPhoto(object sender, EventArgs e)
        {
            PhotoDocument doc = lvPhotos.SelectedItemTag as PhotoDocument;
            
            if (doc == null)
            {
                return;
            }

            // The false flag puts the control into update mode for this document.
            this.ShowPhoto(doc, false);
        }

        /// <summary>
        /// Load the current photo to the view. The newly created 
        /// view will not be saved until the SavePhotoDocument button is 
        /// pressed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnPhotoListSelectedIndexChanged(object sender, EventArgs e)
        {
            PhotoDocument doc = lvPhotos.SelectedItemTag as PhotoDocument;

            if (doc == null)
            {
                return;
            }

            // Selecting a row loads it straight into the editors in update mode, just as the edit
            // command does.
            this.ShowPhoto(doc, false);
        }

        /// <summary>
        /// Show all photo information.
        /// </summary>
        /// <param name="doc"> The photo document to show.</param>
        /// <param name="isNewPhoto">
        /// Is <see cref="PhotoDocument"/> a new file?
        /// </param>
        private void ShowPhoto(PhotoDocument doc, bool isNewPhoto)
        {
            if (doc == null)
            {
                // The callers already screen out null; this check guards any other caller.
                throw new ArgumentNullException("doc");
            }

            this.tbFileName.Text = doc.FileName;
            this.tbFileDesc.Text = doc.Description;
            // Assigning a date raises ValueChanged, which does nothing here because the value is
            // not null.
            this.dtpPhotoDate.Value = doc.Date;
            this.pbPhoto.Image = doc.Image;
            // The mode changes only after every field is filled from the document.
            _IsNewFile = isNewPhoto;
            this.pbPhoto.Update();
        }

        /// <summary>
        /// Delete the selected item after confirming deletion.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void OnDeleteSelectedPhoto(object sender, EventArgs e)
        {
            // On an empty list nothing happens and no confirmation is shown.
            if (_PhotoList.Count > 0)
            {
                PhotoDocument doc = lvPhotos.SelectedItemTag as PhotoDocument;
                
                if (doc == null)
                {
                    return;
                }

                // No is the default button, so pressing Enter does not delete.
                if (MessageDialog.YesNo(
                    this,
                    Properties.Resources.ConfirmDeletion,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    _PhotoList.Remove(doc);
                    this.RefreshPhotosUI();
                    // After a delete the editors are cleared and switched to new-document mode, so
                    // a later save cannot update the removed document.
                    this.OnNewPhotoDocument(this, EventArgs.Empty);
                    _ContainerControl.SetDocumentDirty();
                }
            }
        }
    }
}
