/*
 * Reads a Size from a node's text value in the invariant culture, so "300, 200" yields Size(300,
 * 200). Any exception from the converter or the cast becomes a failed result with the size format
 * message.
 */
using System;
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;


namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents an IXmlParser{T} implementation capable of extracting a Size instance from
    /// an Nav.Xml.XPath.IXPathNavigable.
    /// </summary>
    public class SizeXmlParser : AbstractXmlParser<Size>
    {
        #region IXmlParser<Size> implementations

        protected override ParserResult<Size> OnParseInternal(XPathNavigator navigator) {
            ParserResult<Size> result = null;

            try {
                var parsedSize = _SizeConverter.ConvertFromInvariantString(navigator.Value);
                result = new ParserResult<Size>((Size) parsedSize);
            } catch (Exception) {
                result = ParserResult<Size>.Fail(SR.InvalidFormatForSize);
            }

            return result;
        }

        #endregion

        private readonly SizeConverter _SizeConverter = new SizeConverter();
    }
}
