/*
 * Parses a System.Drawing ContentAlignment value through the generic EnumXmlParser.
 */
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public sealed class ContentAlignmentXmlParser : EnumXmlParser<ContentAlignment> {
    }
}
