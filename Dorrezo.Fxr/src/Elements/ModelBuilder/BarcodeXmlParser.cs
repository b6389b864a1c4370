/*
 * Builds a Barcode element: it starts from the result of the base FormElementXmlParser and fills
 * in the barcode-specific values from named children of the current node. BarCodeTypeInformation
 * is handed to BarcodeTypesParser, which picks the Pdf417 or DataMatrix parser by child element
 * name. DataShare is handed to DataShareInfosXmlParser.
 */
using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.DataShare;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public class BarcodeXmlParser : FormElementXmlParser<Barcode> {
        private const string _TypeOfBarcode = "TypeOfBarcode";
        private const string _Codepage = "Codepage";
        private const string _Resolution = "Resolution";
        private const string _ModuleWidth = "ModuleWidth";
        private const string _Delimeter = "Delimiter";
        private const string _BarCodeTypeInformation = "BarCodeTypeInformation";
        private const string _DataShare = "DataShare";
        private const string _QuietTop = "QuietTop";
        private const string _QuietBottom = "QuietBottom";
        private const string _QuietLeft = "QuietLeft";
        private const string _QuietRight = "QuietRight";

        private readonly BarcodeTypesParser _BarCodeTypeParser = new BarcodeTypesParser();

        private readonly DataShareInfosXmlParser _DataShareParser = new DataShareInfosXmlParser();

        public BarcodeXmlParser() : base("IBarcode") {}

        protected override ParserResult<Barcode> OnParseInternal(XPathNavigator navigator) {
            // The base call must come first, because it supplies the Barcode instance that the
            // following lines populate.
            ParserResult<Barcode> result = base.OnParseInternal(navigator);

            Barcode barCode = result.Result;
            // Only TypeOfBarcode gets an explicit default, an empty string. The other scalar
            // values use the parsers' overload without a default argument.
            barCode.TypeOfBarcode = StringParser.Parse(_TypeOfBarcode, navigator, String.Empty);
            barCode.Codepage = StringParser.Parse(_Codepage, navigator);
            barCode.Resolution = DoubleParser.Parse(_Resolution, navigator);
            barCode.ModuleWidth = FloatParser.Parse(_ModuleWidth, navigator);
            // When no child name matches a known barcode type, BarcodeTypesParser produces null
            // for this property.
            barCode.BarcodeType = _BarCodeTypeParser.Parse(_BarCodeTypeInformation, navigator);
            barCode.Delimeter = StringParser.Parse(_Delimeter, navigator);
            // DataShare gets null as its explicit default.
            barCode.DataShare = _DataShareParser.Parse(_DataShare, navigator, null);
            barCode.QuietBottom = IntParser.Parse(_QuietBottom, navigator);
            barCode.QuietTop = IntParser.Parse(_QuietTop, navigator);
            barCode.QuietRight = IntParser.Parse(_QuietRight, navigator);
            barCode.QuietLeft = IntParser.Parse(_QuietLeft, navigator);
            return result;
        }

        protected override Barcode CreateInstance(string name) {
             return new Barcode(name);
        }
    }
}
