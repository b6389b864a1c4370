/*
 * Fills a new AutoCompleteType from three named properties of the current node: IsAutoComplete as
 * a bool, SteadyItems as a string list and TimeToLive as an int. It passes false, an empty list
 * and 0 as the defaults.
 */
using System.Collections.Generic;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder {
    public sealed class AutoCompleteTypeParser : AbstractXmlParser<AutoCompleteType> {
        private const string IsAutoCompletePropertyName = "IsAutoComplete";
        private const string SteadyItemsPropertyName = "SteadyItems";
        private const string TimeToLivePropertyName = "TimeToLive";

        protected override ParserResult<AutoCompleteType> OnParseInternal(XPathNavigator navigator) {
            AutoCompleteType autoCompleteType = new AutoCompleteType();
            ParserResult<AutoCompleteType> result = new ParserResult<AutoCompleteType>(autoCompleteType);
            
            IXmlParser<int> intParser = new IntXmlParser();
            IXmlParser<bool> boolParser = new BooleanXmlParser();
            IXmlParser<List<string>> stringListParser = new StringCollectionXmlParser();
            
            autoCompleteType.IsAutoComplete = boolParser.Parse(IsAutoCompletePropertyName, navigator, false);
            // A new list is created on each call, so two parsed objects never receive the same
            // default list instance.
            autoCompleteType.SteadyItems = stringListParser.Parse(SteadyItemsPropertyName, navigator, new List<string>());
            autoCompleteType.TimeToLive = intParser.Parse(TimeToLivePropertyName, navigator, 0);
            return result;
        }
    }
}
