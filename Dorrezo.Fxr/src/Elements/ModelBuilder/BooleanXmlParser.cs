/*
 * Turns the text of the current XML node into a bool with bool.TryParse, and returns a failed
 * result carrying the invalid-boolean message when the text is not a recognised value.
 */
#region Using Directives

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class BooleanXmlParser : AbstractXmlParser<bool>
    {
        protected override ParserResult<bool> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<bool> result = null;
            bool value;
            // bool.TryParse accepts "True" or "False" in any letter case, with surrounding
            // whitespace; text such as "1" or "yes" fails.
            if (bool.TryParse(navigator.Value, out value))
                result = new ParserResult<bool>(value);
            else
                result = ParserResult<bool>.Fail(SR.InvalidValueForBoolean);

            return result;
        }
    }
}
