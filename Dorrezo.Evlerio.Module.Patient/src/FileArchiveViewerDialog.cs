/*
 * Shows one stored patient image in a viewer that the user can zoom, pan, brighten, darken,
 * rotate, copy and export. Load reads the file at _ImagePath into the displayed image and into a
 * separate clone. Zoom flows through the trackbar: its ValueChanged handler pushes the value into
 * the viewer unless _zoomInit is set, which the fit paths set while they copy the viewer's own
 * zoom back. Rotations go to both images; the clone is then written over the file, read back into
 * the entry and stored through the patient record service. Image commands block by pumping
 * messages until command_Finished sets execFinished.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using System.IO;

using Vintasoft.Imaging;
using Vintasoft.Imaging.Codecs.Decoders;
using Vintasoft.Imaging.Codecs.Encoders;
using Vintasoft.Imaging.ImageProcessing;
using Vintasoft.Imaging.UI;
using Vintasoft.Imaging.ImageProcessing.Color;
using Vintasoft.Imaging.ImageProcessing.Transforms;

namespace Dorrezo.Evlerio.Module.Patient
{
    [ToolboxItem(false)]
    public partial class FileArchiveViewerDialog : Form
    {
        /// <summary>
        /// Path of the image on disk: read on load, overwritten after each rotation, and the source
        /// file for export.
        /// </summary>
        private string _ImagePath = null;
        /// <summary>
        /// Supplies the window title and the export file name, and receives the rotated file's
        /// bytes before SaveEntryFile.
        /// </summary>
        private EntryFile _EntryFile = null;
        private IPatientRecordService PhrService;
        private PatientDocument _Document = null;

        /// <summary>
        /// This and _startScrollPosition are captured when a left-button drag starts; every later
        /// move scrolls relative to both.
        /// </summary>
        private Point _startMousePosition;
        private Point _startScrollPosition;
        private bool _isPanning;
        /// <summary>
        /// While true, tbzoom_ValueChanged leaves the viewer alone, so copying the fitted zoom into
        /// the trackbar does not switch the viewer out of FitIfBigger.
        /// </summary>
        bool _zoomInit = false;

        /// <summary>
        /// Clone of the loaded image that receives rotations and is saved to _ImagePath; the
        /// displayed image lives in imageViewer.Images.
        /// </summary>
        private VintasoftImage image2bsaved = null;

        /// <summary>
        /// Brightness delta per menu click: Lighten passes +10, Darker passes -10.
        /// </summary>
        private int brightness_steps = 10;
        /// <summary>
        /// Set by command_Finished and polled by the ImgProc methods; their finally blocks reset it
        /// so the next command waits again.
        /// </summary>
        private bool execFinished = false;
        public FileArchiveViewerDialog(EntryFile EntryFile, string ImagePath, IPatientRecordService PhrService, PatientDocument Document)
        {
            // Runs before InitializeComponent, so registration comes before the viewer control is
            // created.
            Vintasoft.Imaging.ImagingGlobalSettings.RegisterImaging("Licensee Name", "licensee@vendor.example", "YOUR-LICENSE-KEY");

            InitializeComponent();
            imageViewer.MouseMove += new MouseEventHandler(imageViewer_MouseMove);
            imageViewer.MouseUp += new MouseEventHandler(imageViewer_MouseUp);
            imageViewer.ImagePainted += new EventHandler<Vintasoft.Imaging.ImageLoadedEventArgs>(imageViewer_ImagePainted);
            // Wheel events over the viewer go to the form's handler, so both zoom the same way.
            this.imageViewer.MouseWheel += new MouseEventHandler(imageViewer_MouseWheel);
            
            this._ImagePath = ImagePath;
            this._EntryFile = EntryFile;
            this.PhrService = PhrService;
            this._Document = Document;

            // EntryFile is dereferenced here, so a null entry makes the constructor throw.
            this.Text = EntryFile.FileDescription;
            this.MouseWheel += new MouseEventHandler(FileArchiveViewerDialog_MouseWheel);
        }

        private void imageViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            FileArchiveViewerDialog_MouseWheel(sender, e);
        }

        /// <summary>
        /// Each notch moves the trackbar by SmallChange (5), clamped to 1..500; e.g. at 498,
        /// scrolling up gives 503, which is clamped to 500. Setting Value raises
        /// tbzoom_ValueChanged, which applies the zoom. A delta of zero or less zooms out.
        /// </summary>
        private void FileArchiveViewerDialog_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                int oldZoom = tbzoom.Value + tbzoom.SmallChange;
                int newZoom = oldZoom > tbzoom.MaxValue ? tbzoom.MaxValue : oldZoom;
                tbzoom.Value = newZoom;
            }
            else
            {
                int oldZoom = tbzoom.Value - tbzoom.SmallChange;
                int newZoom = oldZoom < tbzoom.MinValue ? tbzoom.MinValue : oldZoom;
                tbzoom.Value = newZoom;
            }
        }

        /// <summary>
        /// Runs once: after the first paint it switches to CenterIfSmaller, caps the zoom at 100,
        /// syncs the trackbar and unsubscribes. Removing a new delegate works because removal
        /// matches by target and method.
        /// </summary>
        void imageViewer_ImagePainted(object sender, Vintasoft.Imaging.ImageLoadedEventArgs e)
        {
            imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.CenterIfSmaller;
               
            // Pumps pending messages so the size mode change is handled before Zoom is read.
            System.Windows.Forms.Application.DoEvents();
            if (imageViewer.Zoom > 100) imageViewer.Zoom = 100;
            // _zoomInit is false here, so this also goes through tbzoom_ValueChanged and sets the
            // viewer to the same zoom.
            tbzoom.Value = imageViewer.Zoom;
            imageViewer.ImagePainted -= new EventHandler<Vintasoft.Imaging.ImageLoadedEventArgs>(imageViewer_ImagePainted);
        }

        /// <summary>
        /// Leaves fit mode first so fitting cannot override the fixed percent; the trackbar change
        /// then applies the zoom through tbzoom_ValueChanged.
        /// </summary>
        private void setPercentZoom(int percent)
        {
            this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.CenterIfSmaller;
            System.Windows.Forms.Application.DoEvents();
                tbzoom.Value = percent;
        }
        private void btn100percent_Click(object sender, EventArgs e)
        {
            setPercentZoom(100);
        }

        private void btn50percent_Click(object sender, EventArgs e)
        {
            setPercentZoom(50);
        }

        private void btn200percent_Click(object sender, EventArgs e)
        {
            setPercentZoom(200);
        }

        /// <summary>
        /// Fit mode lets the viewer compute a zoom, which is copied into the trackbar with
        /// _zoomInit set so the assignment does not leave fit mode. Load and double-click do the
        /// same.
        /// </summary>
        private void btnFit_Click(object sender, EventArgs e)
        {
            _zoomInit = true;
            this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.FitIfBigger;
            this.tbzoom.Value = this.imageViewer.Zoom;
            _zoomInit = false;
        }

        /// <summary>
        /// Gets or sets value indicating whether image panning is turned On.
        /// </summary>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        bool IsPanning
        {
            get { return _isPanning; }
            set
            {
                // Because of this check, the start scroll position is captured only when the state
                // changes, not on every move.
                if (_isPanning != value)
                {
                    _isPanning = value;

                    // The move handler negates this stored position when it computes the new one.
                    _startScrollPosition = imageViewer.AutoScrollPosition;
                    if (value)
                    {
                        // turn panning on
                        this.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        // turn panning off
                        this.Cursor = Cursors.Default;
                    }

                }

            }
        }

        /// <summary>
        /// Updates AutoScrollPosition property.
        /// </summary>
        /// <param name="position">Position.</param>
		void UpdateScrollPosition(Point position)
		{
			imageViewer.AutoScrollPosition = position;
			imageViewer.Invalidate();
		}

        /// <summary>
        /// The first left-button move with an image loaded starts panning and records the mouse
        /// point. Example: start scroll (-100,-40), start mouse (300,200), mouse now (250,180)
        /// gives (100+50, 40+20) = (150,60).
        /// </summary>
        private void imageViewer_MouseMove(Object sender, MouseEventArgs e)
        {
            // Raises the form's own MouseMove event with these arguments.
            base.OnMouseMove(e);

            // if left button is pressed and an image is loaded, move image
            if (e.Button == MouseButtons.Left && imageViewer.Image != null)
            {
                if (!IsPanning)
                {
                    // if we just begone holding mouse button, then save initial position
                    _startMousePosition = e.Location;
                    // The setter also records _startScrollPosition and shows the SizeAll cursor.
                    IsPanning = true;
                }

                // panning
                if (IsPanning)
                {
                    // calculate new scroll position
                    int scrollPositionX = -_startScrollPosition.X + (_startMousePosition.X - e.Location.X);
                    int scrollPositionY = -_startScrollPosition.Y + (_startMousePosition.Y - e.Location.Y);
                    Point scrollPosition = new Point(scrollPositionX, scrollPositionY);

                    // update scroll position
                    UpdateScrollPosition(scrollPosition);
                }
            }
        }




        /// <summary>
        /// Releasing any button ends the drag, so the next left-button move records fresh start
        /// positions.
        /// </summary>
        private void imageViewer_MouseUp(Object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // if mouse key is released, turn panning Off
            if (IsPanning) IsPanning = false;
        }

        private void FileArchiveViewerDialog_Load(object sender, EventArgs e)
        {
            //Restore last Dimension and Location
            Dorrezo.Evlerio.Client.Tools.DialogSettings.Restore(this, World.Instance.CurrentUser.ID);

            // The whole file is read into memory, so a missing or unreadable path throws here,
            // before anything is added to the viewer.
            VintasoftImage image = new VintasoftImage(new MemoryStream(File.ReadAllBytes(_ImagePath)));
            // The clone is a separate image object, so the file can be saved from it while the
            // displayed copy belongs to the viewer.
            image2bsaved  = image.Clone() as VintasoftImage;
            imageViewer.Images.Add(image);

            _zoomInit = true;
            this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.FitIfBigger;
            this.tbzoom.Value = this.imageViewer.Zoom;
            _zoomInit = false;
        }

        /// <summary>
        /// Handles the ValueChanged event of the tbzoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tbzoom_ValueChanged(object sender, EventArgs e)
        {
            // Skipped while a fit path copies the viewer's zoom back into the trackbar.
            if(!_zoomInit)
            {
                // Any manual zoom leaves fit mode so the viewer keeps the chosen percent.
                if (this.imageViewer.SizeMode == Vintasoft.Imaging.UI.ImageSizeMode.FitIfBigger)
                    this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.CenterIfSmaller;
                this.imageViewer.Zoom = this.tbzoom.Value;
            }
        }

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">A <see cref="T:System.Windows.Forms.Message"></see>, passed by reference, that represents the window message to process.</param>
        /// <param name="keyData">One of the <see cref="T:System.Windows.Forms.Keys"></see> values that represents the key to process.</param>
        /// <returns>
        /// true if the keystroke was processed and consumed by the control; otherwise, false to allow further processing.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog, but the key still goes to the base method, whose result is
            // returned.
            if (keyData == Keys.Escape) this.Close();

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handles the DoubleClick event of the imageViewer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void imageViewer_DoubleClick(object sender, EventArgs e)
        {
            _zoomInit = true;
            this.imageViewer.SizeMode = Vintasoft.Imaging.UI.ImageSizeMode.FitIfBigger;
            this.tbzoom.Value = this.imageViewer.Zoom;
            _zoomInit = false;
        }

        /// <summary>
        /// Saves window placement first, then disposes the clone and all displayed images.
        /// </summary>
        private void FileArchiveViewerDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Save last Dimension and Location
            Dorrezo.Evlerio.Client.Tools.DialogSettings.Save(this, World.Instance.CurrentUser.ID);

            if (image2bsaved != null) {
                image2bsaved.Dispose();
                image2bsaved = null;
            }
            imageViewer.Images.ClearAndDisposeItems();
        }

        #region ContextMenu Methoden
        private void tsmiLighten_Click(object sender, EventArgs e)
        {
            ImgProc_Brightness(brightness_steps);
        }

        private void tsmiDarker_Click(object sender, EventArgs e)
        {
            ImgProc_Brightness(-brightness_steps);
        }

        /// <summary>
        /// Rotation is written to the file and stored through the service at once; the brightness
        /// items change only the displayed image.
        /// </summary>
        private void tsmiRotateLeft_Click(object sender, EventArgs e)
        {
            ImgProc_Rotate(-90);
            ImgProc_SaveImage();
        }

        private void tsmiRotateRight_Click(object sender, EventArgs e)
        {
            ImgProc_Rotate(90);
            ImgProc_SaveImage();
        }

        private void tsmiCopyToClipboard_Click(object sender, EventArgs e)
        {
            // The bitmap is disposed once SetImage returns.
            using (var clipboardBitmap = imageViewer.Image.GetAsBitmap())
                System.Windows.Forms.Clipboard.SetImage(clipboardBitmap);
            MessageBox.Show(this, "Bild wurde in die Zwischenablage kopiert.", "Kopieren erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsmiExportImage_Click(object sender, EventArgs e)
        {
            ExportSelectedFile();
        }

        /// <summary>
        /// Copies the stored file, not the displayed image, into the chosen folder under the
        /// entry's FileName via the document's CopyFile. Cancelling does nothing, and copy errors
        /// are shown in a message box.
        /// </summary>
        private void ExportSelectedFile()
        {
            if (String.IsNullOrEmpty(_ImagePath)) return;
            FolderBrowserDialog lannetor = new FolderBrowserDialog();
            lannetor.Description = "Zielverzeichnis";
            lannetor.SelectedPath = @"C:\";
            if (lannetor.ShowDialog(this) == DialogResult.OK)
            {
                string exportFilePath = Path.Combine(lannetor.SelectedPath, _EntryFile.FileName);
                try
                {
                    this._Document.CopyFile(_ImagePath, exportFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Problem beim Exportieren des Bildes: " + ex.Message, "Export fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            lannetor.Dispose();
        }
        #endregion

        /// <summary>
        /// Changes the displayed image in place, then pumps messages until command_Finished sets
        /// execFinished; the handler is attached before the command runs.
        /// </summary>
        private void ImgProc_Brightness(int value)
        {
            ChangeBrightnessCommand command = new ChangeBrightnessCommand((double)value);
            try
            {

                command.Finished += new EventHandler<Vintasoft.Imaging.ImageProcessing.ImageProcessedEventArgs>(command_Finished);
                command.ExecuteInPlace(imageViewer.Image);
                while (!execFinished)
                    System.Windows.Forms.Application.DoEvents();

            }
            catch (Vintasoft.Imaging.ImageProcessing.ImageProcessingException exception)
            {
                // Only ImageProcessingException is caught; the finally still resets execFinished.
                System.Windows.Forms.MessageBox.Show(exception.Message);
            }
            finally
            {
                execFinished = false;
            }
        }

        /// <summary>
        /// Rotates the displayed image, then the clone. Only the second call has the Finished
        /// handler attached, so the wait covers the clone's rotation.
        /// </summary>
        private void ImgProc_Rotate(double Angle)
        {
            RotateCommand command = new RotateCommand(Angle);
            try
            {
                command.ExecuteInPlace(imageViewer.Image);

                command.Finished += new EventHandler<Vintasoft.Imaging.ImageProcessing.ImageProcessedEventArgs>(command_Finished);
                command.ExecuteInPlace(image2bsaved);
                
                while (!execFinished)
                    System.Windows.Forms.Application.DoEvents();

            }
            catch (Vintasoft.Imaging.ImageProcessing.ImageProcessingException exception)
            {
                System.Windows.Forms.MessageBox.Show(exception.Message);
            }
            finally
            {
                execFinished = false;
            }

        }

        void command_Finished(object sender, Vintasoft.Imaging.ImageProcessing.ImageProcessedEventArgs e)
        {
            execFinished = true;
        }

        /// <summary>
        /// Overwrites the file with the rotated clone, waits 500 ms, reloads its bytes into the
        /// entry, and passes the entry and this dialog to SaveEntryFile.
        /// </summary>
        private void ImgProc_SaveImage()
        {
            image2bsaved.Save(_ImagePath);
            System.Threading.Thread.Sleep(500);
            _EntryFile.File = File.ReadAllBytes(_ImagePath);
            PhrService.SaveEntryFile(_EntryFile, this);
        }
    }
}
