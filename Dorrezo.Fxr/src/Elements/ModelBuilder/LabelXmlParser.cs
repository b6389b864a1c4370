/*
 * Builds a Label model. The shared form-element parse creates and fills the label; then its
 * FormatString, MaxCharacters and Text are read from the same element, and the base result is
 * returned with the label updated in place.
 */
#region Using Directives

using System;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class LabelXmlParser : FormElementXmlParser<Label>
    {
        public LabelXmlParser()
            : base(FormElementNames.Label) { }
        
        protected override ParserResult<Label> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<Label> baseResult = base.OnParseInternal(navigator);

            Label label = baseResult.Result;
            label.FormatString = StringParser.Parse("FormatString", navigator, (string)null);
            // MaxCharacters gets 0 as its third argument. FormatString gets null and Text an empty
            // string.
            label.MaxCharacters = IntParser.Parse("MaxCharacters", navigator, 0);
            label.Text = StringParser.Parse("Text", navigator, String.Empty); 

            return baseResult;
        }

        protected override Label CreateInstance(string name)
        {
            return new Label(name);
        }
    }
}
