/*
 * Parses the XML for a medication selector. The base parser creates the element and reads the
 * shared properties, and then the border flag, the character limit and the display type are read
 * from the same node.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    public class MedicationSelectorXmlParser : FormElementXmlParser<MedicationSelector>
    {
        private const string _MaxCharsPropertyName = "MaxChars";
        private const string _BorderPropertyName = "Border";
        private const string _DisplayTypePropertyName = "DisplayType";

        /// <inheritdoc />
        public MedicationSelectorXmlParser()
            : base("IMedicationSelector") { }

        /// <inheritdoc />
        protected override MedicationSelector CreateInstance(string name)
        {
            return new MedicationSelector(name);
        }

        /// <inheritdoc />
        protected override ParserResult<MedicationSelector> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<MedicationSelector> result = base.OnParseInternal(navigator);
            MedicationSelector medicationSelector = result.Result;
            // The XML property is named Border while the element property is HasBorder, and no
            // default value is passed for it.
            medicationSelector.HasBorder = BooleanParser.Parse(_BorderPropertyName, navigator);
            // A missing MaxChars property gives 0, and a missing DisplayType gives an empty
            // string.
            medicationSelector.MaxChars = IntParser.Parse(_MaxCharsPropertyName, navigator, 0);
            medicationSelector.DisplayType = StringParser.Parse(_DisplayTypePropertyName, navigator, string.Empty);
            return result;
        }
    }
}
