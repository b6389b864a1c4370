/*
 * Previews an image file with brightness, contrast, size and grayscale options applied through an
 * image handler, and draws the result scaled by a zoom factor into the lower panel. LoadImage has
 * to run before SetOptions or any repaint, because applying and painting both read the handler's
 * current bitmap. The sliders and the checkbox write into the options object and raise the change
 * event. Only the zoom slider and the update button re-run the processing and repaint.
 */
using Dorrezo.Evlerio.Module.Imaging.Model;

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Imaging.Dialogs
{
    public partial class ScanSettingsPreview : Form
    {
        public event ImageManipulationOptionsEventHandler ImageManipulationOptions_Changed;

        /// <summary>
        /// Display scale only; the tbZoom handler sets it to slider value / 100, so slider values 1
        /// to 100 become 0.01 to 1.0.
        /// </summary>
        double _zoomFactor = 1.0;

        Dorrezo.Evlerio.Module.Imaging.Manipulation.ImageHandler imageHandler = new Manipulation.ImageHandler();
        Dorrezo.Evlerio.Module.Imaging.Model.ImageManipulationOptions _Options = new Model.ImageManipulationOptions();

        public ScanSettingsPreview()
        {
            InitializeComponent();
        }

        public void LoadImage(string PreviewImage)
        {
            // The original and current bitmap start as the same object, and Image.FromFile keeps
            // the file locked while the bitmap is alive.
            imageHandler.OriginalBitmap = (Bitmap)Image.FromFile(PreviewImage);
            imageHandler.CurrentBitmap = imageHandler.OriginalBitmap;
            imageHandler.BitmapPath = PreviewImage;
            spcPreview.Panel2.AutoScroll = true;
        }

        public void SetOptions(Dorrezo.Evlerio.Module.Imaging.Model.ImageManipulationOptions Options)
        {
            _Options = Options;
            // Setting a slider value fires its ValueChanged handler, which writes back into the
            // options and raises the change event, and a value outside a slider's range throws.
            // Contrast is truncated: 1.25 gives 12, which is stored back as 1.2 if the slider
            // moved.
            tbBrightness.Value = _Options.Brightness;
            tbContrast.Value = (int)(_Options.Contrast * 10);
            tbSize.Value = _Options.Size;
            ckbGrayscale.Checked = _Options.Grayscale;
            ApplyOptions();
        }

        void InitOptionControls()
        {

        }

        private void ApplyOptions()
        {
            // Handler steps run as resize, optional grayscale, then brightness and contrast. The
            // scroll minimum is the zoomed bitmap size, so an 800x600 bitmap at zoom 0.5 scrolls
            // over 400x300.
            imageHandler.ResizeImage(_Options.Size);
            if (_Options.Grayscale)
            {
                imageHandler.SetGrayscale();
            }
            imageHandler.SetImageAttributes( _Options.Brightness, _Options.Contrast );
            spcPreview.Panel2.AutoScrollMinSize = new Size(Convert.ToInt32(imageHandler.CurrentBitmap.Width * _zoomFactor), Convert.ToInt32(imageHandler.CurrentBitmap.Height * _zoomFactor));
            spcPreview.Panel2.Invalidate();
            GC.Collect();
        }

        void UpdateOptions()
        {
            OnImageManipulationOptionsChanged();
        }

        protected virtual void OnImageManipulationOptionsChanged()
        {

            ImageManipulationOptionsEventArgs e = new ImageManipulationOptionsEventArgs(_Options);

            // With no subscribers nothing is raised; Dispose clears the event list.
            if (ImageManipulationOptions_Changed != null)
                ImageManipulationOptions_Changed(this, e);
        }



        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {
            // AutoScrollPosition is zero or negative, so drawing there shifts the image up and
            // left as the panel scrolls.
            e.Graphics.DrawImage(imageHandler.CurrentBitmap, new Rectangle(spcPreview.Panel2.AutoScrollPosition.X, spcPreview.Panel2.AutoScrollPosition.Y, Convert.ToInt32(imageHandler.CurrentBitmap.Width * _zoomFactor), Convert.ToInt32(imageHandler.CurrentBitmap.Height * _zoomFactor)));
        }

        private void btZoomMinul_Click(object sender, EventArgs e)
        {
            double Step = 0.1;
            if (_zoomFactor > 0.1)
            {
                _zoomFactor -= Step;
            }
            UpdateOptions();
        }

        private void btZoomPlus_Click(object sender, EventArgs e)
        {
            double Step = 0.1;
            if (_zoomFactor < 2.0f)
            {
                _zoomFactor += Step;
            }
            UpdateOptions();
        }

        private void tbBrightness_ValueChanged(object sender, EventArgs e)
        {
            _Options.Brightness = tbBrightness.Value;
            UpdateOptions();
        }

        private void tbContrast_ValueChanged(object sender, EventArgs e)
        {
            // Slider values 1 to 19 map to contrast 0.1 to 1.9, and the default of 10 gives 1.0.
            _Options.Contrast = tbContrast.Value * 0.1;
            UpdateOptions();
        }

        private void tbSize_ValueChanged(object sender, EventArgs e)
        {
            _Options.Size = tbSize.Value;
            UpdateOptions();
        }

        private void tbZoom_ValueChanged(object sender, EventArgs e)
        {
            _zoomFactor = (double)tbZoom.Value / 100;
            ApplyOptions();
        }

        private void btUpdate_Click(object sender, EventArgs e)
        {
            ApplyOptions();
        }

        private void ckbGrayscale_CheckedChanged(object sender, EventArgs e)
        {
            _Options.Grayscale = ckbGrayscale.Checked;
            UpdateOptions();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Overrides the button's designer-set Cancel result so the dialog closes with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
