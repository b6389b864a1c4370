/*
 * Closes EnumXmlParser over ImageLayout, so component parsers can read layout names from XML.
 */
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public sealed class ImageLayoutXmlParser : EnumXmlParser<ImageLayout> { }
}
