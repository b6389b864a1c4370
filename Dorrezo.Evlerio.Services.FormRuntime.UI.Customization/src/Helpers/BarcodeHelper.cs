using System.Drawing;
using Dorrezo.Common;
using TECIT.TBarCode;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers
{
    /// <summary>
    /// Draws the Data Matrix codes of an e-prescription's patient copy: a small code per
    /// prescription line and one big code for all lines (ERPPatientCopyPluginSet shows them in the
    /// form's image boxes, which fit the image to their size).
    /// </summary>
    public class BarcodeHelper
    {
        /// <summary>Side of the small codes' bitmap, in pixels.</summary>
        private const int _SmallCodeSize = 200;

        /// <summary>Side of the big code's bitmap, in pixels.</summary>
        private const int _BigCodeSize = 400;

        public Bitmap Get_eRP_DataMatrix_Bitmap(string data)
        {
            return DrawDataMatrix(data, _SmallCodeSize);
        }

        public Bitmap Get_eRP_DataMatrix_Bitmap_BigBC(string data)
        {
            return DrawDataMatrix(data, _BigCodeSize);
        }

        private static Bitmap DrawDataMatrix(string data, int size)
        {
            Guard.ArgumentNotNullOrEmptyString(data, "data");

            var barcode = new Barcode
            {
                BarcodeType = BarcodeType.DataMatrix,
                Codepage = CodePage.Utf8,
                SizeMode = SizeMode.FitToBoundingRectangle,
                Data = data
            };
            return barcode.DrawBitmap(size, size);
        }
    }
}
