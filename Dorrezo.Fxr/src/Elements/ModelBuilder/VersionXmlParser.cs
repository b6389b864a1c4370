/*
 * Reads a Version from the text value of the current node.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System;
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    public class VersionXmlParser : AbstractXmlParser<Version>
    {
        /// <inheritdoc />
        protected override ParserResult<Version> OnParseInternal(XPathNavigator navigator)
        {
            var version = navigator.Value;

            ParserResult<Version> result;

            if (string.IsNullOrEmpty(version))
            {
                // An empty value counts as a parse failure rather than producing a default
                // version.
                result = ParserResult<Version>.Fail(SR.NoStringValueFound);
            }
            else
            {
                try
                {
                    result = new ParserResult<Version>(new Version(navigator.Value));
                }
                catch (Exception)
                {
                    // Any text the Version constructor rejects, such as "abc" or "1", becomes
                    // version 0.1 instead of a failure.
                    result = new ParserResult<Version>(new Version(0, 1));
                }
            }

            return result;
        }
    }
}
