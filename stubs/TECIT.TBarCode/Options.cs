// Stand-in for TECIT.TBarCode: the per-symbology settings of a Barcode.
namespace TECIT.TBarCode
{
    public class DataMatrixOptions
    {
        /// <summary>The symbol size; Default picks the smallest square that holds the data.</summary>
        public DataMatrixSize Size { get; set; }
    }

    public class Pdf417Options
    {
        /// <summary>
        /// Kept with the settings; this plain renderer adds no error-correction codewords.
        /// </summary>
        public int ErrorCorrectionLevel { get; set; }

        /// <summary>Data codewords (bytes) a row; zero or less picks a roughly square layout.</summary>
        public int NumberOfColumns { get; set; }

        /// <summary>Row height in millimetres; zero or less gives three module widths.</summary>
        public float RowHeight { get; set; }
    }
}
