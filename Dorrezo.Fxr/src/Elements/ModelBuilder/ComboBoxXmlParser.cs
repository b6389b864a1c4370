/*
 * Parses the XML for a combo box. The base parser creates the element and reads the shared
 * properties, ReadItemElements adds the entries found under descendant Items elements, and then
 * the scalar settings are read. Each Parse call reads one named property from the same navigator
 * and falls back to the given default when the property is absent.
 */
namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    using System;
    using System.Xml.XPath;
    using Foundation.ModelBuilder;

    public class ComboBoxXmlParser : CollectionBasedElementXmlParser<ComboBox>
    {
        private const string _EditablePropertyName = "IsEditable";
        private const string _PreSelectedIndexPropertyName = "PreSelectedIndex";
        private const string _CodesystemNumberPropertyName = "CodesystemNumber";
        private const string _CodesystemVersionPropertyName = "CodesystemVersion";
        private const string _MaxCharsPropertyName = "MaxChars";
        private const string _DropDownWidthPropertyName = "DropDownWidth";
        private const string _StylePropertyName = "Style";
        private const string _DropDownHeightPropertyName = "DropDownHeight";
        private const string _SelectedItemPropertyName = "SelectedItem";

        /// <summary>
        /// One style parser is kept per parser instance and reused on every parse; it turns the
        /// Style property into a ComboBoxStyle.
        /// </summary>
        private readonly ComboBoxStyleXmlParser _ComboBoxStyleParser = new ComboBoxStyleXmlParser();

        /// <inheritdoc />
        public ComboBoxXmlParser()
            : base("ICombobox") { }

        /// <inheritdoc />
        protected override ComboBox CreateInstance(string name)
        {
            return new ComboBox(name);
        }

        /// <inheritdoc />
        protected override ParserResult<ComboBox> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<ComboBox> result = base.OnParseInternal(navigator);
            ComboBox comboBox = result.Result;

            // Items are added to the combo box before PreSelectedIndex and SelectedItem are set.
            ReadItemElements(navigator, comboBox);

            comboBox.PreSelectedIndex = IntParser.Parse(_PreSelectedIndexPropertyName, navigator, 0);
            comboBox.CodesystemNumber = StringParser.Parse(_CodesystemNumberPropertyName, navigator, String.Empty);
            comboBox.CodesystemVersion = StringParser.Parse(_CodesystemVersionPropertyName, navigator, String.Empty);
            comboBox.IsEditable = BooleanParser.Parse(_EditablePropertyName, navigator, false);
            comboBox.MaxChars = IntParser.Parse(_MaxCharsPropertyName, navigator, 0);
            comboBox.DropDownWidth = IntParser.Parse(_DropDownWidthPropertyName, navigator, 0);
            // Unlike the other sizes, which default to 0, the drop-down height defaults to 150.
            comboBox.DropDownHeight = IntParser.Parse(_DropDownHeightPropertyName, navigator, 150);
            // A null default keeps "no selection given" apart from an item that is an empty
            // string.
            comboBox.SelectedItem = StringParser.Parse(_SelectedItemPropertyName, navigator, (string)null);
            // When no Style property is present, the combo box is left as DropDown.
            comboBox.Style = _ComboBoxStyleParser.Parse(_StylePropertyName, navigator, System.Windows.Forms.ComboBoxStyle.DropDown);

            return result;
        }
    }
}
