#region Namespaces

using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// A LinkArea type parser.
    /// </summary>
    public class LinkAreaTypeParser : AbstractXmlParser<System.Windows.Forms.LinkArea>
    {
        private const string _Start = "Start";

        private const string _Length = "Length";

        /// <summary>
        /// Hook for derived classes, which is where the parsing takes place.
        /// Do not raise the Parsed event from here unless fail.
        /// </summary>
        /// <param name="navigator">XPath navigator.</param>
        /// <returns></returns>
        protected override ParserResult<System.Windows.Forms.LinkArea> OnParseInternal(XPathNavigator navigator)
        {
            System.Windows.Forms.LinkArea result = CreateInstance(navigator);
            return new ParserResult<System.Windows.Forms.LinkArea>(result);
        }

        /// <summary>
        /// Start and Length are read as separate integers; for example Start=6 and Length=4 make
        /// characters 6 to 9 the link.
        /// </summary>
        private System.Windows.Forms.LinkArea CreateInstance(XPathNavigator navigator)
        {
            IXmlParser<int> intParser = new IntXmlParser();
            int start = intParser.Parse(_Start, navigator);
            int length = intParser.Parse(_Length, navigator);

            return new System.Windows.Forms.LinkArea(start, length);
        }
    }
}
