using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;
using Dorrezo.Fxr.Common;
using Dorrezo.Fxr.Common.Ui;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Represents an image that can be printed and stored.
    /// </summary>
    public class ImageBox : StatefulFormElement<Image>
    {
        private bool _IsImagePicker; 
        private ImageLayout _Layout; 
        private readonly ImageConverter _ImageConverter = new ImageConverter(); 

        private ImagePickerButton _ImagePickerButton = new ImagePickerButton();

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageBox"/> class.
        /// </summary>
        /// <param name="id">Id to identify that instance in a <see cref="CareSupportConsiderationContext">care context</see></param>
        public ImageBox(string id) : base(id)
        {
            AddPluginPoint(new PluginPoint(FormElementPluginPoints.MouseClick.ToString()));
        }

        #region FormElement implementation

        #region Interface params implementation

        /// <summary>
        /// Gets or sets a value indicating the image to be displayed and printed.
        /// </summary>
        public Image Image
        {
            get { return State; }
            set { State = value; }
        }

        /// <summary>
        /// Get/Set the layout of the <see cref="ImageBox"/>
        /// </summary>
        public ImageLayout Layout
        {
            get { return _Layout; }
            set
            {
                _Layout = value;
                // The state property name is raised, so listeners refresh as though the image
                // changed.
                OnPropertyChanged(StatePropertyName);
            }
        }

        /// <summary>
        /// Get/Set whether the <see cref="ImageBox"/> will be styled like an
        /// ImagePicker
        /// </summary>
        public bool IsImagePicker
        {
            get { return _IsImagePicker; }
            set
            {
                ThrowExeptionOnInvalidPropertyModification();
                _IsImagePicker = value;
            }
        }

        /// <summary>
        /// Get/Set the <see cref="ImagePickerButton"/>
        /// </summary>
        public ImagePickerButton ImagePickerButton
        {
            get { return _ImagePickerButton; }
            set { _ImagePickerButton = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the image was set properly.
        /// </summary>
        public bool HasImage { get { return Image != null; } }


        
        /// <summary>
        /// use this method to call from outside the click handler - e.g. from inside a plugin
        /// this will first fire the executing event and then the select image dialog to start.
        /// </summary>
        public void OnClick()
        {
            //the plugin can manipulate anything like "Image" etc. so the select image dialog 
            //has to be called after(!) executing the plugin...
            FindPluginPoint(FormElementPluginPoints.MouseClick.ToString()).Execute(new MouseArgs(this));
            
            // The plugin runs first, so the picker dialog sees any image the plugin set.
            if (IsImagePicker) SelectImage();
        }


        #endregion
        /// <summary>
        /// Opens the image picker dialog
        /// </summary>
        private void SelectImage()
        {
            using (IImageSelectionEditor editView = new ImageSelectionEditorPresenter(Image) )
            {
                DialogResult res = editView.ShowDialog();

                if (res == DialogResult.OK)
                {
                    // The previous image is replaced without being disposed here.
                    Image = editView.SelectedImage as Image;
                }
            }
        }


        #endregion

        #region FormElement members
        /// <summary>
        /// Prints the current image.
        /// </summary>
        /// <param name="graphics">The <see cref="Graphics"/> to be printed.</param>
        /// <param name="targetRectangle">The <see cref="RectangleF"/> to print the <paramref name="graphics"/> to.</param>
        protected override void OnPrinting(Graphics graphics, RectangleF targetRectangle)
        {
            if (ShouldPrintElement())
            {
                // Bar code images keep their pixel size and are drawn at the truncated rectangle
                // origin.
                if (Id.Contains("ibBarCode")) 
                {
                    PrintingHelper.PrintImageUnscaled(Image, graphics, targetRectangle); 
                }
                else
                {
                    PrintingHelper.PrintImageScaledToFit(Image, graphics, targetRectangle);
                }
            }
        }

        /// <summary>
        /// Determines whether the elemnt should be printed.
        /// </summary>
        /// <returns></returns>
        private bool ShouldPrintElement()
        {
            return (Image != null && PrintIt);
        }

        /// <summary>
        /// Restores the image from the care context.
        /// </summary>
        /// <param name="ctx"></param>
        /// <remarks>Uses the TypeConverter that supports 'string -> image' conversions</remarks>
        protected override void OnReadState(DataContext ctx)
        {
            base.OnReadState(ctx);

            string data = ctx.GetData(Id);
            if (data.IsNotNull())
            {
                // A stored empty string clears the image, while a missing value (null) leaves it
                // unchanged. Invalid Base64 throws a FormatException.
                byte[] buffer = data.IsNotNullOrEmpty() ? Convert.FromBase64String(data) : new byte[0];
                if (buffer.Length > 0)
                {
                    Image loadedImage = _ImageConverter.ConvertFrom(buffer) as Image;
                    Image = loadedImage;
                }
                else
                {
                    Image = null;
                }
            }
        }
        
        /// <summary>
        /// stores the image into the care context.
        /// </summary>
        /// <param name="ctx"></param>
        /// <remarks>Uses the TypeConverter that supports 'image -> string' conversions</remarks>
        protected override void OnWriteState(DataContext ctx)
        {
            base.OnWriteState(ctx);
            
            // A failed conversion gives null; the stored value is then kept, so the image is not lost.
            string data = HasImage ? ConvertTo64String(Image) : string.Empty;
            if (data != null)
                ctx.SetData(Id, data);
        }

        /// <summary>
        /// Releases the image.
        /// </summary>
        /// <param name="disposing">Indicates wether disposing was executed.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && ( this.Image != null )  )
                    this.Image.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// When there is no image, state is not written, even though OnWriteState would write an
        /// empty string.
        /// </summary>
        protected override bool ShouldWriteState()
        {
            return Image != null;
        }
        #endregion

        /// <summary>
        /// Converts <paramref name="image"/> to a valid string value.
        /// </summary>
        /// <param name="image">image to be converted.</param>
        /// <returns>valid string, or null when the conversion fails.</returns>
        private string ConvertTo64String(Image image)
        {
            try
            {
                Object convertedBytes = this._ImageConverter.ConvertTo(image, typeof(byte[]));
                byte[] buffer = convertedBytes != null ? (byte[])convertedBytes : null;
                return buffer != null ? Convert.ToBase64String(buffer) : string.Empty;
            }
            catch
            {
                return null;
            }
        }
}
}
