// Stand-in for the QR Code Encoder library: the encoder the form plug-ins call, encoding through
// QRCoder.
using System;
using System.Drawing;
using QRCoder;

namespace QRCodeEncoderLibrary
{
    /// <summary>
    /// Error correction level of a QR code (about 7, 15, 25 and 30 percent).
    /// </summary>
    public enum ErrorCorrection
    {
        L,
        M,
        Q,
        H
    }

    /// <summary>
    /// Encodes a text as a QR code and draws it: ModuleSize pixels a module, QuietZone pixels of
    /// white around it. An ECIAssignValue of -1 leaves the ECI mode unset; 26 asks for UTF-8.
    /// </summary>
    public class QRCodeEncoder
    {
        private QRCodeData _Data;

        public ErrorCorrection ErrorCorrection { get; set; } = ErrorCorrection.M;

        public int ModuleSize { get; set; } = 2;

        public int QuietZone { get; set; } = 8;

        public int ECIAssignValue { get; set; } = -1;

        public void Encode(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)(int)ErrorCorrection;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            {
                _Data = ECIAssignValue == 26
                    ? generator.CreateQrCode(text, level, true, true, QRCodeGenerator.EciMode.Utf8)
                    : generator.CreateQrCode(text, level);
            }
        }

        /// <summary>
        /// The code last encoded as a black-on-white bitmap.
        /// </summary>
        public Bitmap CreateQRCodeBitmap()
        {
            if (_Data == null)
            {
                throw new InvalidOperationException("Encode must be called first.");
            }
            // QRCoder's matrix holds a quiet zone of four modules on each side; the given one is
            // drawn instead.
            const int matrixQuietZone = 4;
            int modules = _Data.ModuleMatrix.Count - 2 * matrixQuietZone;
            int moduleSize = Math.Max(1, ModuleSize);
            int quietZone = Math.Max(0, QuietZone);
            int size = modules * moduleSize + 2 * quietZone;
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                for (int row = 0; row < modules; row++)
                {
                    for (int column = 0; column < modules; column++)
                    {
                        if (_Data.ModuleMatrix[row + matrixQuietZone][column + matrixQuietZone])
                        {
                            graphics.FillRectangle(Brushes.Black, quietZone + column * moduleSize, quietZone + row * moduleSize, moduleSize, moduleSize);
                        }
                    }
                }
            }
            return bitmap;
        }
    }
}
