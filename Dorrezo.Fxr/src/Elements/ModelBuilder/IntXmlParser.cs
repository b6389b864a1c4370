using System.Globalization;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a class which knows how to construct a System.Int32 object from a XPathIterator.
    /// </summary>
    /// <remarks>
    /// Note that it is intended that this class is instantiated once within PartXmlParser.
    /// As such, it is stored in a static field and needs to be stateless.
    /// </remarks>
    public class IntXmlParser : AbstractXmlParser<int>
    {
        #region IXmlParser<int[]> members

        /// <summary>
        /// Accepts an optional sign and surrounding white space, using invariant culture. Text that
        /// is not a number, or is out of the Int32 range, gives a failed result.
        /// </summary>
        protected override ParserResult<int> OnParseInternal(XPathNavigator navigator) {
            ParserResult<int> result = null;
            int intValue;

            if (int.TryParse(navigator.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue)){
                result = new ParserResult<int>(intValue);
            } else {
                result = ParserResult<int>.Fail(SR.UnableToParseIntValue);
            }

            return result;
        }

        #endregion

    }
}
