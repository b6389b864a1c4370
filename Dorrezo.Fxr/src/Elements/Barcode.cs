using System;
using System.Drawing;
using Dorrezo.Fxr.Foundation.DataShare;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A barcode whose data is put together from other elements' values in the data share context
    /// (the DataShare entries, joined by the delimiter). The widget that shows it draws the image
    /// when the form is printed.
    /// </summary>
    public class Barcode : FormElement
    {
        private readonly DataShareInfosDataBuilder _DataBuilder = new DataShareInfosDataBuilder();

        /// <summary>
        /// Raised when the barcode is printed; the handler draws the symbol into the target rectangle.
        /// </summary>
        public event EventHandler<GraphicsEventArgs> CreateBarcodeImageForPrinting;

        public Barcode(string id)
            : base(id)
        {
        }

        public string TypeOfBarcode { get; set; }

        public string Codepage { get; set; }

        /// <summary>
        /// Gets or sets the resolution in dots per inch.
        /// </summary>
        public double Resolution { get; set; }

        /// <summary>
        /// Gets or sets the module width in mils.
        /// </summary>
        public float ModuleWidth { get; set; }

        public IBarcodeType BarcodeType { get; set; }

        public string Delimeter { get; set; }

        public DataShareInfos DataShare { get; set; }

        public int QuietTop { get; set; }

        public int QuietBottom { get; set; }

        public int QuietLeft { get; set; }

        public int QuietRight { get; set; }

        /// <summary>
        /// Gets the data to encode: the shared values of the DataShare entries, each cut or padded
        /// to its length.
        /// </summary>
        public string GetData()
        {
            if (DataShare == null || DataShareContext == null)
                return string.Empty;

            return _DataBuilder.CreateDataShareInfosData(DataShare, DataShareContext, Delimeter);
        }

        protected override void OnPrinting(Graphics gfx, RectangleF targetRectangle)
        {
            if (PrintIt && Visible)
                CreateBarcodeImageForPrinting?.Invoke(this, new GraphicsEventArgs(gfx, targetRectangle));
        }
    }
}
