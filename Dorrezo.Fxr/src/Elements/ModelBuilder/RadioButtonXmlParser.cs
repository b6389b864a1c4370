using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a parser which knows how to construct a RadioButton instance from a XmlFilePath.
    /// </summary>
    /// <remarks>
    /// Note that it is intended that this class is instantiated once within PartXmlParser.
    /// As such, it is stored in a static field and needs to be stateless.
    /// </remarks>
    public class RadioButtonXmlParser : FormElementXmlParser<RadioButton> {
        private readonly bool _CreateTransparent;
        private const string _TextPropertyName = "Text";
        private const string _CheckedPropertyName = "Checked";
        private const string _IsNullablePropertyName = "IsNullable";
        private const string _GroupPropertyName = "Group";
        private const string _ValuePropertyName = "Value";
        private const string _CheckedCharPropertyName = "CheckChar";

        public RadioButtonXmlParser()
            : base("IRadiobutton") {
        }

        public RadioButtonXmlParser(bool createTransparent)
            : base(createTransparent ? "ITransparentRadiobutton" : "IRadiobutton") {

            _CreateTransparent = createTransparent;
        }

        #region Overrides

        /// <summary>
        /// The base class creates the instance and reads the common properties; this override then
        /// adds the radio button values on top of that result.
        /// </summary>
        protected override ParserResult<RadioButton> OnParseInternal(XPathNavigator navigator) {
 	        var result = base.OnParseInternal(navigator);
            var rbutton = result.Result;
            rbutton.IsNullable = BooleanParser.Parse(_IsNullablePropertyName, navigator, false);
            rbutton.Group = StringParser.Parse(_GroupPropertyName, navigator, string.Empty);
            rbutton.Value = StringParser.Parse(_ValuePropertyName, navigator, string.Empty);
            // Checked is read from the XML as it stands; nothing here clears other buttons in the
            // same Group, so two checked buttons in one group stay checked after parsing.
            rbutton.Checked = BooleanParser.Parse(_CheckedPropertyName, navigator, false);
            rbutton.CheckChar = StringParser.Parse(_CheckedCharPropertyName, navigator, string.Empty);
            rbutton.Text = StringParser.Parse(_TextPropertyName, navigator, string.Empty);

            // IsTransparent is only ever set to true here, never reset, so a plain parser leaves
            // whatever value the RadioButton starts with.
            if (_CreateTransparent)
                rbutton.IsTransparent = true;

            return result;
        }

        protected override RadioButton CreateInstance(string name) {
 	        return new RadioButton(name);
        }
        #endregion
    }
}
