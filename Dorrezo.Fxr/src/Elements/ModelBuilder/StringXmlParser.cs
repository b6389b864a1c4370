using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents an IXMLParse{T} implementation capable of extracting a String instance from a IXPathNavigable instance.
    /// </summary>
    public class StringXmlParser : AbstractXmlParser<string>
    {
        #region IXmlParser<string> 

        /// <summary>
        /// An empty value counts as failure, so callers with a default get the default instead of
        /// an empty string.
        /// </summary>
        protected override ParserResult<string> OnParseInternal(XPathNavigator navigator) {
            string value = navigator.Value;
            ParserResult<string> result = null;

            if (string.IsNullOrEmpty(value)) {
                result = ParserResult<string>.Fail(SR.NoStringValueFound);
            } else {
                result = new ParserResult<string>(navigator.Value);
            }

            return result;
        }
        #endregion

    }
}
