namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// The symbology-specific settings of a barcode element, read from the template's
    /// BarCodeTypeInformation node.
    /// </summary>
    public interface IBarcodeType
    {
    }

    /// <summary>
    /// PDF417 settings: module height, error correction level and number of data columns
    /// (-1 leaves the choice to the renderer).
    /// </summary>
    public class BarcodeTypePdf417 : IBarcodeType
    {
        public float ModuleHeight { get; set; } = -1;

        public int ErrorLevel { get; set; }

        public int Columns { get; set; } = -1;
    }

    /// <summary>
    /// Data Matrix settings: the module width.
    /// </summary>
    public class BarcodeTypeDataMatrix : IBarcodeType
    {
        public float ModuleWidth { get; set; } = 0.8f;
    }
}
