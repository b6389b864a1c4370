/*
 * Parses the XML for a codesystem tree selector. The base parser builds the element through
 * CreateInstance and reads the shared form-element properties, and then the two codesystem values
 * are read from the same node.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    public class CodesystemTreeSelectorXmlParser : FormElementXmlParser<CodesystemTreeSelector>
    {
        private const string _CodesystemNumberPropertyName = "CodesystemNumber";
        private const string _CodesystemVersionPropertyName = "CodesystemVersion";

        /// <inheritdoc />
        public CodesystemTreeSelectorXmlParser()
            : base("ICodesystemTreeSelector") { }

        /// <inheritdoc />
        protected override CodesystemTreeSelector CreateInstance(string name)
        {
            return new CodesystemTreeSelector(name);
        }

        /// <inheritdoc />
        protected override ParserResult<CodesystemTreeSelector> OnParseInternal(XPathNavigator navigator)
        {
            // The base call must run first, because it creates the instance that the following
            // lines fill in.
            ParserResult<CodesystemTreeSelector> result = base.OnParseInternal(navigator);
            CodesystemTreeSelector codesystemTreeSelector = result.Result;

            // A missing property yields an empty string rather than null, so later code can read
            // these values without a null check.
            codesystemTreeSelector.CodesystemNumber = StringParser.Parse(_CodesystemNumberPropertyName, navigator, string.Empty);
            codesystemTreeSelector.CodesystemVersion = StringParser.Parse(_CodesystemVersionPropertyName, navigator, string.Empty);

            return result;
        }
    }
}
