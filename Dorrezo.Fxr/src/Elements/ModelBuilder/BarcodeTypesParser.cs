/*
 * Selects a barcode-type parser by the name of the node's first child element and wraps that
 * parser's result as an IBarcodeType. The two type parsers are static, so every BarcodeTypesParser
 * shares the same instances.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public class BarcodeTypesParser : AbstractXmlParser<IBarcodeType> {
        protected override ParserResult<IBarcodeType> OnParseInternal(XPathNavigator navigator) {
            IBarcodeType barcodeType = CreateInstance(navigator);
            return new ParserResult<IBarcodeType>(barcodeType);
        }

        private IBarcodeType CreateInstance(XPathNavigator navigator) {
            // This moves the caller's navigator. If there is no child, MoveToFirstChild returns
            // false, the position stays put, and the node's own name is matched instead.
            navigator.MoveToFirstChild();
            IBarcodeType result = null;

            // The first parser whose CanHandle accepts the name wins. If none does, the result
            // stays null.
            foreach(IBarcodeTypeXmlParser parser in WellKnownElementParsers) {
                if (parser.CanHandle(navigator.Name)) {
                    result = parser.Parse(navigator);
                    break;
                }
            }

            return result;
        }

        private static IEnumerable<IBarcodeTypeXmlParser> WellKnownElementParsers {
            get {
                return new IBarcodeTypeXmlParser[] {_Pdf417Parser, _dataMatrixParser};
            }
        }
        private static readonly IBarcodeTypeXmlParser _Pdf417Parser = new BarcodeTypePdf417XmlParser();
        private static readonly IBarcodeTypeXmlParser _dataMatrixParser = new BarcodeTypeDataMatrixXmlParser();
    }
}
