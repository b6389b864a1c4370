// Stand-in for TECIT.TBarCode: the settings enumerations that the barcode widget sets or parses
// from the form's model (BarcodeType and CodePage are parsed by name, so the names matter).
namespace TECIT.TBarCode
{
    /// <summary>The symbologies the widget's type parsers set.</summary>
    public enum BarcodeType
    {
        DataMatrix,
        PDF417
    }

    /// <summary>How the data text becomes bytes.</summary>
    public enum CodePage
    {
        /// <summary>The machine's ANSI code page.</summary>
        Default,
        /// <summary>ISO-8859-1.</summary>
        Latin1,
        /// <summary>ISO-8859-15 (Latin-1 with the euro sign).</summary>
        Latin9,
        Utf8
    }

    /// <summary>How the module size is found.</summary>
    public enum SizeMode
    {
        /// <summary>Modules as large as the drawing area allows.</summary>
        FitToBoundingRectangle,
        /// <summary>Modules of Barcode.ModuleWidth millimetres at Barcode.Dpi.</summary>
        CustomModuleWidth
    }

    /// <summary>The unit of the QuietZone* values.</summary>
    public enum QuietZoneUnit
    {
        Modules,
        /// <summary>Thousandths of an inch.</summary>
        Mils
    }

    public enum LicenseType
    {
        CombinedDevLicense
    }

    public enum TBarCodeProduct
    {
        combinedUsage
    }

    /// <summary>Square Data Matrix symbol sizes, in modules; Default picks the smallest that holds the data.</summary>
    public enum DataMatrixSize
    {
        Default = 0,
        Matrix10x10 = 10,
        Matrix12x12 = 12,
        Matrix14x14 = 14,
        Matrix16x16 = 16,
        Matrix18x18 = 18,
        Matrix20x20 = 20,
        Matrix22x22 = 22,
        Matrix24x24 = 24,
        Matrix32x32 = 32,
        Matrix36x36 = 36,
        Matrix40x40 = 40,
        Matrix44x44 = 44,
        Matrix48x48 = 48,
        Matrix52x52 = 52,
        Matrix64x64 = 64,
        Matrix72x72 = 72,
        Matrix80x80 = 80,
        Matrix88x88 = 88,
        Matrix96x96 = 96,
        Matrix104x104 = 104,
        Matrix120x120 = 120,
        Matrix132x132 = 132,
        Matrix144x144 = 144
    }
}
