/*
 * Base parser for form elements, tied to one XML element name given to the constructor; CanHandle
 * tests a name against it, and Parse(navigator) parses under it. OnParseInternal creates the
 * element through the subclass's CreateInstance and calls BeginInit on it. It then reads the
 * layout, color, font, printing, binding and behaviour properties that all form elements share.
 * Subclasses call it first and add their own properties to the returned element, and
 * EndInitStrategy later calls the matching EndInit.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public abstract class FormElementXmlParser<T> : ComponentXmlParser<T>, IFormElementXmlParser
        where T : FormElement
    {
        #region Fields

        /// <summary>
        /// Element name this parser handles. It is set once in the constructor, which rejects null
        /// or empty values.
        /// </summary>
        private readonly string _Mapping;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called with the parsed Name before any other property is read.
        /// </summary>
        protected abstract T CreateInstance(string name);

        #endregion

        #region Public Methods

        /// <summary>
        /// The guard rejects null or empty input before the comparison. The comparison is
        /// case-sensitive, so "icheckbox" does not match ICheckbox.
        /// </summary>
        public bool CanHandle(string mappingName)
        {
            Guard.ArgumentNotNullOrEmptyString(mappingName, "mappingName");
            return String.Compare(mappingName, _Mapping, StringComparison.InvariantCulture) == 0;
        }

        public FormElement Parse(XPathNavigator navigator)
        {
            // The cast widens T to FormElement for callers that hold parsers through
            // IFormElementXmlParser.
            return (FormElement) Parse(_Mapping, navigator);
        }

        protected FormElementXmlParser(string mapping)
        {
            Guard.ArgumentNotNullOrEmptyString(mapping, "mapping");
            _Mapping = mapping;
        }

        #endregion

        #region Protected Methods

        protected override ParserResult<T> OnParseInternal(XPathNavigator navigator)
        {
            string name = StringParser.Parse("Name", navigator);
            T formElement = CreateInstance(name);
            // BeginInit comes right after construction, so every property setter below runs inside
            // the initialization block. The block stays open until EndInitStrategy calls EndInit.
            formElement.BeginInit();
            formElement.Size = SizeParser.Parse("Size", navigator);
            formElement.Location = PointParser.Parse("Location", navigator);
            formElement.BackColor = ColorParser.Parse("BackColor", navigator, Color.White);
            formElement.TabIndex = IntParser.Parse("TabIndex", navigator, 0);
            formElement.BindingKey = StringParser.Parse("BindingKey", navigator, (string)null);
            // CreateDefaultFont runs on every parse, so each call passes a newly created Font.
            formElement.Font = FontParser.Parse("Font", navigator, CreateDefaultFont());
            formElement.CustomizedPrinting = BooleanParser.Parse("CustomizedPrinting", navigator, false);
            formElement.PrintLocation = PointParser.Parse("PrintLocation", navigator, new Point(0, 0));
            formElement.PrintLocationBFB = PointParser.Parse("PrintLocationBFB", navigator, new Point(0, 0));
            // Both print sizes get 1x1 as their third argument, and both print locations above get
            // the origin.
            formElement.PrintSize = SizeParser.Parse("PrintSize", navigator, new Size(1, 1));
            formElement.PrintSizeBFB = SizeParser.Parse("PrintSizeBFB", navigator, new Size(1, 1));
            formElement.BindingKey = StringParser.Parse("BindingKey", navigator, String.Empty);
            formElement.Enabled = BooleanParser.Parse("Enabled", navigator, true);
            formElement.Tooltip = StringParser.Parse("Tooltip", navigator, String.Empty);
            formElement.Visible = BooleanParser.Parse("Visible", navigator, true);
            formElement.PrintIt = BooleanParser.Parse("Print", navigator, true);
            formElement.ValidateOnLeave = BooleanParser.Parse("ValidateOnLeave", navigator, false);
            formElement.ForeColor = ColorParser.Parse("ForeColor", navigator, Color.Black);
            
            return new ParserResult<T>(formElement);
        }

        private static Font CreateDefaultFont()
        {
            // Courier New at 12 points in the regular style, created anew on each call, so
            // elements given this fallback never share one Font object.
            return new Font("Courier New", 12.0F, FontStyle.Regular);
        }

        #endregion
    }
}
