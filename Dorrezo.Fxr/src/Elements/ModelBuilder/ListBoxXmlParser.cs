/*
 * Parses the XML for a list box. The base parser creates the element and reads the shared
 * properties; then the codesystem values, the selected item and the preselected index are read,
 * and finally ReadItemElements adds the entries found under descendant Items elements.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    public class ListBoxXmlParser : CollectionBasedElementXmlParser<ListBox>
    {
        const string _SelectedItemPropertyName = "SelectedItem";
        const string _PreSelectedIndexPropertyName = "PreSelectedIndex";
        const string _CodesystemNumberPropertyName = "CodesystemNumber";
        const string _CodesystemVersionPropertyName = "CodesystemVersion";

        /// <inheritdoc />
        public ListBoxXmlParser()
            : base("IListbox") { }

        /// <inheritdoc />
        protected override ListBox CreateInstance(string name)
        {
            return new ListBox(name);
        }

        /// <inheritdoc />
        protected override ParserResult<ListBox> OnParseInternal(XPathNavigator navigator)
        {
            var result = base.OnParseInternal(navigator);
            var listBox = result.Result;
            listBox.CodesystemNumber = StringParser.Parse(_CodesystemNumberPropertyName, navigator, string.Empty);
            listBox.CodesystemVersion = StringParser.Parse(_CodesystemVersionPropertyName, navigator, string.Empty);
            // A null default keeps an absent SelectedItem apart from an item that is an empty
            // string.
            listBox.SelectedItem = StringParser.Parse(_SelectedItemPropertyName, navigator, (string)null);
            // With no PreSelectedIndex property, the index is 0.
            listBox.PreSelectedIndex = IntParser.Parse(_PreSelectedIndexPropertyName, navigator, 0);
            ReadItemElements(navigator, listBox);
            return result;
        }
    }
}
