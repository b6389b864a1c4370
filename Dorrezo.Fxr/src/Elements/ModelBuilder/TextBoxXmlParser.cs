using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a parser which knows how to construct a Textbox instance from a XmlFilePath.
    /// </summary>
    /// <remarks>
    /// Note that it is intended that this class is instantiated once within PartXmlParser.
    /// As such, it is stored in a static field and needs to be stateless.
    /// </remarks>
    public class TextBoxXmlParser : FormElementXmlParser<TextBox> {
        private readonly AutoCompleteTypeParser _AutoCompleteParser = new AutoCompleteTypeParser();

        private const string _TextPropertyName = "Text";
        private const string _DescriptionTextPropertyName = "DescriptionText";
        private const string _BorderPropertyName = "Border";
        private const string _MaxCharsPropertyName = "MaxChars";
        private const string _ScrollBarPropertyName = "ScrollBar";
        private const string _MaxLinesPropertyName = "MaxLines";
        private const string _AutoCompleteNamePropertyName = "AutoComplete";
        private const string _EditablePropertyName = "Editable";

        private readonly bool _ProduceMultilined;


        public TextBoxXmlParser()
            : base("ITextbox") {
        }

        public TextBoxXmlParser(bool produceMultilined)
            : base(produceMultilined ? "IMultiLineTextbox" : "ITextbox") {
            _ProduceMultilined = produceMultilined;
        }

        #region Overriden methods
        /// <summary>
        /// Adds the text box values to the result of the base parse. The order of the final steps
        /// matters: Text has to be set before it is cut to MaxChars.
        /// </summary>
        protected override ParserResult<TextBox> OnParseInternal(XPathNavigator navigator) {
 		    var result = base.OnParseInternal(navigator);
            var textbox = result.Result;

            // A missing MaxChars or MaxLines defaults to 0.
            textbox.MaxChars = IntParser.Parse(_MaxCharsPropertyName, navigator, 0);
            textbox.MaxLines = IntParser.Parse(_MaxLinesPropertyName, navigator, 0);
            textbox.HasBorder = BooleanParser.Parse(_BorderPropertyName, navigator);
            textbox.ScrollBar = BooleanParser.Parse(_ScrollBarPropertyName, navigator, false); ;

            var txt = StringParser.Parse(_TextPropertyName, navigator, string.Empty);
            // Each "&#xA" sequence left in the stored text becomes a Windows line break, so
            // "a&#xAb" turns into "a", CR LF, "b".
            textbox.Text = string.IsNullOrEmpty(txt) ? "" : txt.Replace("&#xA", "\r\n");
            textbox.DescriptionText = StringParser.Parse(_DescriptionTextPropertyName, navigator, string.Empty);

            // Multiline mode comes from which parser instance is used, not from the XML.
            textbox.IsMultiline = _ProduceMultilined;

            textbox.AutoComplete = _AutoCompleteParser.Parse(_AutoCompleteNamePropertyName, navigator, default(AutoCompleteType));

            textbox.Editable = BooleanParser.Parse(_EditablePropertyName, navigator, true);

            // Runs last so that the cut applies to the text after line breaks are replaced; each
            // replacement grows the text by one character less than the sequence it replaces.
            textbox.CutTextByMaxLength(textbox.Text);
            return result;
        }

        protected override TextBox CreateInstance(string name) {
 	        return new TextBox(name);
        }
        #endregion
    }
}
