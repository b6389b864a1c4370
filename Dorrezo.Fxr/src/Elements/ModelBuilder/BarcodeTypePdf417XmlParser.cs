/*
 * Parses Pdf417 barcode settings (module height, error level and column count) from the current
 * node. It identifies itself to BarcodeTypesParser by the name in BarcodeTypeNames.Pdf417,
 * captured when the parser is constructed.
 */
using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public class BarcodeTypePdf417XmlParser : AbstractXmlParser<BarcodeTypePdf417>, IBarcodeTypeXmlParser {
        private const string _ModuleHeight = "ModuleHeight";
        private const string _ErrorLevel = "ErrorLevel";
        private const string _Columns = "Columns";

        private readonly string _Mapping;

        public BarcodeTypePdf417XmlParser() {
            _Mapping = BarcodeTypeNames.Pdf417;
        }


        protected override ParserResult<BarcodeTypePdf417> OnParseInternal(XPathNavigator navigator) {
            BarcodeTypePdf417 result = new BarcodeTypePdf417();
            ParserResult<BarcodeTypePdf417> parserResult = new ParserResult<BarcodeTypePdf417>(result);

            IXmlParser<int> intParser = new IntXmlParser();
            IXmlParser<float> floatParser = new FloatXmlParser();

            // The defaults passed are -1 for ModuleHeight and Columns and 0 for ErrorLevel. The
            // int -1 converts implicitly to a float for ModuleHeight.
            result.ModuleHeight = floatParser.Parse(_ModuleHeight, navigator, -1);
            result.ErrorLevel = intParser.Parse(_ErrorLevel, navigator, 0);
            result.Columns = intParser.Parse(_Columns, navigator, -1);

            return parserResult;
        }

        #region IBarcodeTypeXmlParser Member

        public bool CanHandle(string mappingName) {
            Guard.ArgumentNotNullOrEmptyString(mappingName, "mappingName");
            // The comparison is culture-invariant but case-sensitive, so "pdf417" is rejected
            // while "Pdf417" matches.
            return String.Compare(mappingName, _Mapping, StringComparison.InvariantCulture) == 0;
        }

        public IBarcodeType Parse(XPathNavigator navigator) {
            // Delegates to the inherited Parse, using the mapping name as the name argument.
            return Parse(_Mapping, navigator);
        }
        #endregion
    }
}
