using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a base strategy for Form ModelBuilders.
    /// </summary>
    public class DocumentBuilderStrategy : ModelBuilderStrategy<Document>
    {
    }
}
