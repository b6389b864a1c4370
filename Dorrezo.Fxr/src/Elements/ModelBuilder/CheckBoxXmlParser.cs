/*
 * Builds a CheckBox model from an XML element. The shared form-element parse creates the instance
 * and reads the common properties, and then the Checked, CheckChar and Text values are read from
 * the same navigator. One parser class serves two element names: the constructor flag picks the
 * transparent mapping and makes CreateInstance mark each new box transparent.
 */
#region Using Directives

using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class CheckBoxXmlParser : FormElementXmlParser<CheckBox>
    {
        #region Fields

        /// <summary>
        /// Set only by the flag constructor; the parameterless constructor leaves it false and maps
        /// to the plain CheckBox name.
        /// </summary>
        private bool _CreateTransparent;
        private const string _CheckedPropertyName = "Checked";
        private const string _CheckCharPropertyName = "CheckChar";
        private const string _TextPropertyName = "Text";

        #endregion

        #region Constructors

        public CheckBoxXmlParser() : base(FormElementNames.CheckBox) { }
        public CheckBoxXmlParser(bool createTransparent) : 
            base(createTransparent ? FormElementNames.TransparentCheckbox : FormElementNames.CheckBox)
        {
            _CreateTransparent = createTransparent;
        }

        #endregion

        #region Protected Methods

        protected override ParserResult<CheckBox> OnParseInternal(XPathNavigator navigator)
        {
            // The base call runs CreateInstance and reads the shared properties. Its Result is
            // then extended in place, and the same result object is returned.
            ParserResult<CheckBox> baseResult = base.OnParseInternal(navigator);
            CheckBox check = baseResult.Result;
            check.Checked = BooleanParser.Parse(_CheckedPropertyName, navigator, false);
            // CheckChar gets null as its third argument, while Text gets an empty string.
            check.CheckChar = StringParser.Parse(_CheckCharPropertyName, navigator, (string)null);
            check.Text = StringParser.Parse(_TextPropertyName, navigator, String.Empty);

            return baseResult;
        }

        protected override CheckBox CreateInstance(string name)
        {
            CheckBox check = new CheckBox(name);
            if (_CreateTransparent) check.IsTransparent = true;
            return check;
        }

        #endregion
    }
}
