#region Namespaces
#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// An info provider style xml parser.
    /// </summary>
    public class InfoProviderStyleXmlParser : EnumXmlParser<InfoProviderStyle>
    {
    }
}
