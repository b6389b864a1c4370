/*
 * Parses the XML for a diagnoses selector. The base parser creates the element and reads the
 * shared properties, and then the SelectorType string is read from the same node.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    public class DiagnosesSelectorXmlParser : FormElementXmlParser<DiagnosesSelector>
    {
        private const string _SelectorTypePropertyName = "SelectorType";

        /// <inheritdoc />
        public DiagnosesSelectorXmlParser()
            : base("IDiagnosesSelector") { }

        /// <inheritdoc />
        protected override DiagnosesSelector CreateInstance(string name)
        {
            return new DiagnosesSelector(name);
        }

        /// <inheritdoc />
        protected override ParserResult<DiagnosesSelector> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<DiagnosesSelector> result = base.OnParseInternal(navigator);
            DiagnosesSelector diagnosesSelector = result.Result;
            // Unlike the neighbouring parsers' string properties, this overload is passed no
            // default value.
            diagnosesSelector.SelectorType = StringParser.Parse(_SelectorTypePropertyName, navigator);
            return result;
        }
    }
}
