/*
 * Produces the document by running the shared DocumentXmlParser over an IXPathNavigable taken from
 * the build context. Both a missing source and XML errors are raised as ModelBuilderException.
 */
using System.Xml;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a strategy for Document model which uses the DocumentXmlParser to construct instances.
    /// </summary>
    public sealed class XmlLoaderStrategy : DocumentBuilderStrategy
    {
        private static readonly DocumentXmlParser _DocumentParser = new DocumentXmlParser();

        protected override Document OnBuildUp(IModelBuilderContext<Document> context, Document existing) {
            var xmlSource = context.FindContextItemByType<IXPathNavigable>();

            // The XML source must be placed in the context before the build runs.
            if(xmlSource == null)
                throw new ModelBuilderException(SR.XmlSourceWasntFound);

            var navigator = xmlSource.CreateNavigator();

            // Only XmlException is wrapped; any other exception from parsing passes through
            // unchanged.
            try {
                return _DocumentParser.Parse(navigator);
            } catch (XmlException ex) {
                throw new ModelBuilderException(SR.UnrecoverableParserEx, ex);
            }
        }
    }
}
