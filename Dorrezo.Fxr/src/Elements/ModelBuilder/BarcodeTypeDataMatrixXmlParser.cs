/*
 * Parses DataMatrix barcode settings, which here is only ModuleWidth as a float with 0.8 as its
 * default. CanHandle lets a dispatcher select this parser by the name in
 * BarcodeTypeNames.DataMatrix. Parse(navigator) passes that same name to the inherited Parse.
 */
using System;
using System.Xml.XPath;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public class BarcodeTypeDataMatrixXmlParser : AbstractXmlParser<BarcodeTypeDataMatrix>, IBarcodeTypeXmlParser {
        private const string _ModuleWidth = "ModuleWidth";

        private readonly string _Mapping;

        public BarcodeTypeDataMatrixXmlParser() {
            // The name is copied from a public, writable static field at construction, so later
            // changes to that field don't affect existing parsers.
            _Mapping = BarcodeTypeNames.DataMatrix;
        }

        protected override ParserResult<BarcodeTypeDataMatrix> OnParseInternal(XPathNavigator navigator) {

            BarcodeTypeDataMatrix result = new BarcodeTypeDataMatrix();
            ParserResult<BarcodeTypeDataMatrix> parserResult = new ParserResult<BarcodeTypeDataMatrix>(result);

            IXmlParser<int> intParser = new IntXmlParser();
            IXmlParser<float> floatParser = new FloatXmlParser();

            result.ModuleWidth = floatParser.Parse(_ModuleWidth, navigator, 0.8f);

            return parserResult;
        }

        #region IBarcodeTypeXmlParser Member

        public bool CanHandle(string mappingName) {
            // Guard rejects a null or empty name first. The culture-invariant comparison is
            // case-sensitive, so "datamatrix" is not handled.
            Guard.ArgumentNotNullOrEmptyString(mappingName, "mappingName");
            return String.Compare(mappingName, _Mapping, StringComparison.InvariantCulture) == 0;
        }

        public IBarcodeType Parse(XPathNavigator navigator) {
            return Parse(_Mapping, navigator);
        }
        #endregion
    }
}
