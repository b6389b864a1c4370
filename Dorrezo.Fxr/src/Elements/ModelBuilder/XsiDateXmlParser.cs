using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a class which knows how to extract a System.DateTime instance from an IXPathNavigable container.
    /// </summary>
    public class XsiDateXmlParser : AbstractXmlParser<DateTime>
    {
        /// <summary>
        /// Parses with DateTime.TryParse under the current culture, so the same text can give
        /// different dates or fail on machines with different regional settings.
        /// </summary>
        protected override ParserResult<DateTime> OnParseInternal(XPathNavigator navigator) {
            ParserResult<DateTime> result = null;
            DateTime date;

            if (DateTime.TryParse(navigator.Value, out date)) {
                result = new ParserResult<DateTime>(date);
            } else {
                result = ParserResult<DateTime>.Fail(SR.InvalidValueForDate);
            }

            return result;
        }
    }
}
