using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Foundation;
using Component = Dorrezo.Fxr.Foundation.Component;

namespace Dorrezo.Fxr.Elements {
    /// <summary>
    /// This element is used for parts of a form.
    /// </summary>
    public class Part : StrongTypedComposite<FormElement>, ISupportInitialize {
        /// <summary>
        /// Starts at 1x1 pixel; the setter below only takes a new value between BeginInit and
        /// EndInit.
        /// </summary>
        private readonly TypedSize _Size = new TypedSize(new Size(1, 1), Dorrezo.Fxr.Common.Util.Unit.Pixel);
        /// <summary>
        /// Print size is kept in hundredths of an inch, separate from the on-screen pixel size.
        /// </summary>
        private readonly TypedSize _PrintSize = new TypedSize(new Size(1, 1), Dorrezo.Fxr.Common.Util.Unit.OneHundredOfInch);

        private Color _BackColor;
        private bool _PrintBackground;
        private bool _PrintAsLandscape;
        private bool _IsInitializing;
        private bool _CustomizedPrinting;
        private Image _BackgroundImage;
        /// <summary>
        /// Both flags start false, so a part stays hidden and disabled until state is read or set.
        /// </summary>
        private bool _Visible = false;		//Visible property starts with false
        private bool _Enabled = false;		//Enabled property starts with false
        private bool _PrintIt;
        private Image _BackgroundImagePrint;
        private Point _PrintOffset;
        /// <summary>
        /// Initializes the Part instance.
        /// </summary>
        public Part(string id)
            : base(id) {
        }

        /// <summary>
        /// Size of the part in pixel
        /// </summary>
        public Size Size {
            get {
                return _Size.Quantity;
            }

            internal set {
                // Layout properties may only change while initializing; outside BeginInit/EndInit
                // this throws InvalidOperationException.
                ThrowExeptionOnInvalidPropertyModification();
                this._Size.Quantity = value;
            }
        }

        /// <summary>
        /// Gets the background color.
        /// </summary>
        /// <value>The background color.</value>
        public Color BackColor {
            get {
                return this._BackColor;
            }

            internal set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._BackColor = value;
            }
        }

        /// <summary>
        /// Background image that should be printed at specific background.
        /// </summary>
        /// <remarks>
        /// None of its properties are reevaluated by
        /// accessing them, they must be cached. Since calling
        /// a properties of image causes it to refind the resources by 
        /// itself and reload it causing the system to rescale the image.
        /// </remarks>
        /// <value>The background image.</value>
        public Image BackgroundImage {
            get {
                return this._BackgroundImage;
            }
            internal set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._BackgroundImage = value;
            }
        }

        /// <summary>
        /// Background image for the print.
        /// </summary>
        public Image BackgroundImagePrint {
            get {
                return this._BackgroundImagePrint;
            }
            internal set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._BackgroundImagePrint = value;
            }
        }

        /// <summary>
        /// Has this element a background image or not?
        /// </summary>
        public bool HasBackgroundImage {
            get {
                return this._BackgroundImage != null;
            }
        }

        /// <summary>
        /// Has this element a background image for the print.
        /// </summary>
        public bool HasBackgroundImagePrint {
            get {
                return this._BackgroundImagePrint != null;
            }
        }

        /// <summary>
        /// Specifies if a customized printing size is used. This determines if the PrintSize is used for printing.
        /// </summary>
        public bool CustomizedPrinting {
            get {
                return this._CustomizedPrinting;
            }
            internal set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._CustomizedPrinting = value;
            }
        }

        /// <summary>
        /// Size of the part for the printing
        /// </summary>
        public Size PrintSize {
            get {
                return _PrintSize.Quantity;
            }
            internal set {
                this.ThrowExeptionOnInvalidPropertyModification();
                this._PrintSize.Quantity = value;
            }
        }

        /// <summary>
        /// Specify the Element intends to draw its background.
        /// </summary>
        public bool PrintBackground {
            get {
                // True only when printing was requested and at least one background image exists,
                // so callers never get a request to print a missing image.
                return (this.BackgroundImage != null || this.BackgroundImagePrint != null) && this._PrintBackground;
            }
            set {
                this._PrintBackground = value;
            }
        }

        public bool PrintAsLandscape {
            get {
                return this._PrintAsLandscape;
            }
            set {
                this._PrintAsLandscape = value;
            }
        }

        /// <summary>
        /// Is this control visible for the user?
        /// </summary>
        public bool Visible {
            get {
                return this._Visible;
            }
            set {
                // The new value goes down to every child form element first, even when the part's
                // own flag does not change.
                this.ForEach(delegate(Component component) {
                    if (component is FormElement)
                        (component as FormElement).Visible = value;
                });

                if (value != this._Visible)
                    this._Visible = value;
            }
        }

        /// <summary>
        /// Is this control enabled for the user?
        /// </summary>
        public bool Enabled {
            get {
                return this._Enabled;
            }
            set {
                // Children are always updated, so setting the same value again still resets any
                // child that was changed on its own.
                this.ForEach(delegate(Component component) {
                    if (component is FormElement)
                        (component as FormElement).Enabled = value;
                });
                this._Enabled = value;
            }
        }

        /// <summary>
        /// Sets or gets whether or not this element will be printed.
        /// </summary>
        public bool PrintIt {
            get {
                return this._PrintIt;
            }
            set {
                this._PrintIt = value;
            }
        }

        /// <summary>
        /// Point which specifies the left upper corner of the element in print.
        /// </summary>
        public Point PrintOffset {
            get {
                return this._PrintOffset;
            }
            set {
                this._PrintOffset = value;
            }
        }

        /// <summary>
        /// Opens the window in which the internal setters may be used; EndInit closes it again.
        /// </summary>
        public void BeginInit() {
            this._IsInitializing = true;
        }

        public void EndInit() {
            this._IsInitializing = false;
        }

        /// <summary>
        /// Gets an instance of <see cref="System.Drawing.Image">Image</see> which is optimized for printing of the document.
        /// If a customized image is available, this method uses it. 
        /// If not, it optimizes the BackgroundImage.
        /// </summary>
        /// <returns>An instance of the image, which should be used for printing of this part.</returns>
        public Image GetImageOptimizedForPrinting() {
            // Stays null when PrintBackground is false, and callers must handle that case.
            Image image = null;

            if (this.PrintBackground) {
                if (!this.CustomizedPrinting) {
                    if (this.HasBackgroundImagePrint)
                        image = BackgroundImagePrint.Clone() as Image;
                    else {
                        // Copies the screen image and keeps its DPI, so the print comes out at the
                        // same physical size.
                        image = new Bitmap(BackgroundImage);
                        ((Bitmap)image).SetResolution(BackgroundImage.HorizontalResolution, BackgroundImage.VerticalResolution);
                    }
                }
                else {
                    // With customized printing the screen image is rescaled to the print size; a
                    // print image, if present, is used unscaled.
                    RectangleF rect = PrintingHelper.ConvertToOneHundredOfInch(Point.Empty, this.PrintSize);

                    image = this.HasBackgroundImagePrint
                        ? BackgroundImagePrint.Clone() as Image
                        : new Bitmap(this.BackgroundImage, new Size(Convert.ToInt32(rect.Width), Convert.ToInt32(rect.Height)));
                }

                if (image != null) {
                    // Indexed and 16-bit grayscale bitmaps are redrawn into 24bpp RGB so that
                    // high-quality interpolation can be used on them; other formats pass through
                    // unchanged.
                    switch (image.PixelFormat) {
                        case PixelFormat.Format1bppIndexed:
                        case PixelFormat.Format4bppIndexed:
                        case PixelFormat.Format8bppIndexed:
                        case PixelFormat.Format16bppGrayScale:
                            Bitmap newimage = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                            //cache the resolution
                            newimage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

                            Graphics gfx = Graphics.FromImage(newimage);
                            ImageAttributes attr = new ImageAttributes();
                            attr.ClearColorMatrix();
                            attr.ClearNoOp();

                            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

                            Rectangle imgrect = new Rectangle(0, 0, newimage.Width, newimage.Height);
                            // Draws at the same pixel size, so only the pixel format changes, not
                            // the dimensions.
                            gfx.DrawImage(image, imgrect, 0, 0, imgrect.Width, imgrect.Height, GraphicsUnit.Pixel, attr);

                            attr.Dispose();
                            gfx.Dispose();

                            // The intermediate image is replaced and disposed here.
                            image.Dispose();
                            image = newimage;
                            break;
                        default:
                            break;
                    }
                }
            }

            return image;
        }

        public override bool IsIntercepted(string identifier) {
            // Interception is decided by the parent; a part with no parent cannot answer this.
            return Parent.IsIntercepted(identifier);
        }

        public void ReadState(DataContext ctx) {
            Guard.ArgumentNotNull(ctx, "ctx");

            FormElementInfo info = ctx.GetInfo(Id);

            // If the context holds no entry for this id, the current flags stay as they are.
            if (info.IsNotNull()) {
                // These go through the property setters, so the values also reach all children.
                this.Enabled = info.Enabled;
                this.Visible = info.Visible;
            }
        }

        public void WriteState(DataContext ctx) {
            Guard.ArgumentNotNull(ctx, "ctx");

            ctx.SetInfo(Id, new FormElementInfo() { Id = Id, Type = typeof(Part), Enabled = Enabled, Visible = Visible });
        }

        protected override void Dispose(bool disposing) {
            try {
                // Both the screen background image and BackgroundImagePrint are disposed here.
                if (disposing && this.BackgroundImage != null) this.BackgroundImage.Dispose();
                if (disposing && this.BackgroundImagePrint != null) this.BackgroundImagePrint.Dispose();
            }
            finally {
                // The base dispose runs even if disposing the image throws.
                base.Dispose(disposing);
            }
        }

        private void ThrowExeptionOnInvalidPropertyModification() {
            if (!this._IsInitializing)
                throw new InvalidOperationException(SR.InvalidPropertyModification);
        }
    }
}
