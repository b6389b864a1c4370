// Stand-in for TECIT.TBarCode: Barcode, the settings of one code and its plain renderer. The data
// bytes (in the chosen code page) are drawn as dark and light modules: Data Matrix as a square with
// its solid L border and alternating clock borders around the data bits; PDF417 as rows of byte
// codewords between start and stop guards. No error-correction codewords are added, so scanners
// will not read it; it shows where and how large the code sits.
using System;
using System.Drawing;
using System.Text;

namespace TECIT.TBarCode
{
    public class Barcode
    {
        private const float _MillimetresPerInch = 25.4f;
        private const int _Pdf417CodewordModules = 10;
        private static readonly bool[] _StartGuard = { true, true, true, true, false, true, false };
        private static readonly bool[] _StopGuard = { false, true, false, true, true, true, true };

        public Barcode()
        {
            Format = "Default";
            Dpi = 96f;
            ModuleWidth = 0.254f;
            DataMatrix = new DataMatrixOptions();
            Pdf417 = new Pdf417Options();
        }

        public BarcodeType BarcodeType { get; set; }

        public CodePage Codepage { get; set; }

        public SizeMode SizeMode { get; set; }

        public QuietZoneUnit QuietZoneUnit { get; set; }

        /// <summary>Width of one module in millimetres (used with SizeMode.CustomModuleWidth).</summary>
        public float ModuleWidth { get; set; }

        /// <summary>The text to encode.</summary>
        public string Data { get; set; }

        /// <summary>Resolution the bitmap from DrawBitmap is drawn for, in dots per inch.</summary>
        public float Dpi { get; set; }

        public int QuietZoneTop { get; set; }

        public int QuietZoneBottom { get; set; }

        public int QuietZoneLeft { get; set; }

        public int QuietZoneRight { get; set; }

        /// <summary>Format string of the symbology; "Default" is the only one drawn.</summary>
        public string Format { get; set; }

        /// <summary>The area of the bitmap DrawBitmap draws into; empty means all of it.</summary>
        public Rectangle BoundingRectangle { get; set; }

        public DataMatrixOptions DataMatrix { get; }

        public Pdf417Options Pdf417 { get; }

        public string Licensee { get; private set; }

        /// <summary>Records the licence the caller names; the stand-in draws the same either way.</summary>
        public void License(string licensee, LicenseType licenseType, int licenseCount, string key, TBarCodeProduct product)
        {
            Licensee = licensee;
        }

        /// <summary>A white bitmap of the given size with the code drawn into BoundingRectangle.</summary>
        public Bitmap DrawBitmap(int width, int height)
        {
            if (width <= 0 || height <= 0)
            {
                throw new ArgumentOutOfRangeException(width <= 0 ? nameof(width) : nameof(height));
            }
            var bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Rectangle area = BoundingRectangle.IsEmpty
                    ? new Rectangle(0, 0, width, height)
                    : Rectangle.Intersect(BoundingRectangle, new Rectangle(0, 0, width, height));
                Draw(graphics, area, Dpi);
            }
            return bitmap;
        }

        /// <summary>Draws the code into the area, module sizes taken at the given resolution.</summary>
        public void Draw(Graphics graphics, Rectangle area, float dpi)
        {
            graphics.FillRectangle(Brushes.White, area);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            bool[,] modules = BarcodeType == BarcodeType.DataMatrix ? BuildDataMatrix() : BuildPdf417();
            int rows = modules.GetLength(0);
            int columns = modules.GetLength(1);

            float moduleWidth = ModuleWidth / _MillimetresPerInch * dpi;
            float moduleHeight = BarcodeType == BarcodeType.PDF417
                ? (Pdf417.RowHeight > 0 ? Pdf417.RowHeight / _MillimetresPerInch * dpi : 3 * moduleWidth)
                : moduleWidth;
            float left = QuietZone(QuietZoneLeft, moduleWidth, dpi);
            float top = QuietZone(QuietZoneTop, moduleWidth, dpi);
            float right = QuietZone(QuietZoneRight, moduleWidth, dpi);
            float bottom = QuietZone(QuietZoneBottom, moduleWidth, dpi);
            float freeWidth = Math.Max(1f, area.Width - left - right);
            float freeHeight = Math.Max(1f, area.Height - top - bottom);

            // Fit mode, or a custom width that would not fit: the largest modules the area holds,
            // keeping the ratio of module height to width.
            float ratio = moduleWidth > 0 ? moduleHeight / moduleWidth : 1f;
            if (SizeMode != SizeMode.CustomModuleWidth || moduleWidth <= 0
                || columns * moduleWidth > freeWidth || rows * moduleHeight > freeHeight)
            {
                moduleWidth = Math.Min(freeWidth / columns, freeHeight / (rows * ratio));
                moduleHeight = moduleWidth * ratio;
            }

            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    if (modules[row, column])
                    {
                        graphics.FillRectangle(Brushes.Black,
                            area.X + left + column * moduleWidth, area.Y + top + row * moduleHeight,
                            moduleWidth, moduleHeight);
                    }
                }
            }
        }

        private float QuietZone(int value, float moduleWidth, float dpi)
        {
            return QuietZoneUnit == QuietZoneUnit.Mils ? value / 1000f * dpi : value * moduleWidth;
        }

        private byte[] GetDataBytes()
        {
            Encoding encoding;
            switch (Codepage)
            {
                case CodePage.Latin1: encoding = Encoding.GetEncoding("iso-8859-1"); break;
                case CodePage.Latin9: encoding = Encoding.GetEncoding("iso-8859-15"); break;
                case CodePage.Utf8: encoding = new UTF8Encoding(false); break;
                default: encoding = Encoding.Default; break;
            }
            return encoding.GetBytes(Data ?? string.Empty);
        }

        /// <summary>A square: solid left column and bottom row, alternating top row and right column, data bits inside.</summary>
        private bool[,] BuildDataMatrix()
        {
            byte[] data = GetDataBytes();
            int bits = data.Length * 8;
            int size = (int)DataMatrix.Size;
            if (size == 0)
            {
                foreach (DataMatrixSize candidate in Enum.GetValues(typeof(DataMatrixSize)))
                {
                    size = (int)candidate;
                    if (size > 0 && (size - 2) * (size - 2) >= bits)
                    {
                        break;
                    }
                }
            }
            int inner = size - 2;
            if (inner * inner < bits)
            {
                throw new InvalidOperationException(string.Format("{0} bytes of data do not fit a {1}x{1} Data Matrix symbol.", data.Length, size));
            }

            var modules = new bool[size, size];
            for (int i = 0; i < size; i++)
            {
                modules[i, 0] = true;                   // left column
                modules[size - 1, i] = true;            // bottom row
                modules[0, i] = i % 2 == 0;             // top clock row
                modules[i, size - 1] = i % 2 == 1 || i == size - 1; // right clock column
            }
            for (int bit = 0; bit < bits; bit++)
            {
                modules[1 + bit / inner, 1 + bit % inner] = (data[bit / 8] & (0x80 >> (bit % 8))) != 0;
            }
            return modules;
        }

        /// <summary>Rows of byte codewords (a light and a dark separator, then the eight bits) between guards.</summary>
        private bool[,] BuildPdf417()
        {
            byte[] data = GetDataBytes();
            int perRow = Pdf417.NumberOfColumns > 0
                ? Pdf417.NumberOfColumns
                : Math.Max(1, (int)Math.Ceiling(Math.Sqrt(data.Length / 3.0)));
            int rows = Math.Max(1, (data.Length + perRow - 1) / perRow);
            int width = _StartGuard.Length + perRow * _Pdf417CodewordModules + _StopGuard.Length;

            var modules = new bool[rows, width];
            for (int row = 0; row < rows; row++)
            {
                for (int i = 0; i < _StartGuard.Length; i++)
                {
                    modules[row, i] = _StartGuard[i];
                    modules[row, width - _StopGuard.Length + i] = _StopGuard[i];
                }
                for (int column = 0; column < perRow; column++)
                {
                    int index = row * perRow + column;
                    int x = _StartGuard.Length + column * _Pdf417CodewordModules;
                    modules[row, x + 1] = true;
                    if (index < data.Length)
                    {
                        for (int bit = 0; bit < 8; bit++)
                        {
                            modules[row, x + 2 + bit] = (data[index] & (0x80 >> bit)) != 0;
                        }
                    }
                }
            }
            return modules;
        }
    }
}
