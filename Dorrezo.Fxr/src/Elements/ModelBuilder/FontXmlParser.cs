using System;
using System.Drawing;
using System.Globalization;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    /// <summary>
    /// Represents a class which knows how to construct an instance of a System.Drawing.Font class.
    /// </summary>
    public class FontXmlParser : AbstractXmlParser<Font>
    {
        #region Constants

        /// <summary>
        /// Represents the well-known font name identifier for the XML content serialisation format.
        /// </summary>
        public const string FontNameIdentifier = "Name";

        /// <summary>
        /// Represents the well-known font size identifier for the XML content serialisation format.
        /// </summary>
        public const string FontSizeIdentifier = "Size";
        
        /// <summary>
        /// Represents the well-known font style identifier for the XML content serialisation format.
        /// </summary>
        public const string FontStyleIdentifier = "Style";

        /// <summary>
        /// Represents a suffix for size formats.
        /// </summary>
        public const string FontPoints = "pt";

        #endregion

        #region IXmlParser<Font> Members

        /// <summary>
        /// Two formats are accepted. The attribute form, for example Name="Arial" Size="9pt"
        /// Style="Bold", is used when the node has attributes and no children. Any other node is
        /// read as a legacy font string.
        /// </summary>
        protected override ParserResult<System.Drawing.Font> OnParseInternal(XPathNavigator navigator) {
            ParserResult<Font> result;

            // All three attributes are read first, and then the first failure is reported in the
            // order name, size, style.
            if (IsAttributeBasedFormat(navigator)) {
                var fontNameResult = GetFontNameStr(navigator);
                var sizeResult = GetFontSize(navigator);
                var styleResult = GetFontStyle(navigator);

                if (!fontNameResult.Successful) {
                    result = ParserResult<Font>.Fail(fontNameResult.ErrorMessage);
                } else if (!sizeResult.Successful) {
                    result = ParserResult<Font>.Fail(sizeResult.ErrorMessage);
                } else if (!styleResult.Successful) {
                    result = ParserResult<Font>.Fail(styleResult.ErrorMessage);
                } else {
                    result = new ParserResult<Font>(new Font(fontNameResult.Result, sizeResult.Result, styleResult.Result));  
                }
            } else {
                result = ReadLegacyFormat(navigator);
            }

            return result;
        }

        /// <summary>
        /// Reads a legacy string such as "Arial, 9pt" through FontConverter in invariant culture. A
        /// null result becomes a failed parse.
        /// </summary>
        private ParserResult<Font> ReadLegacyFormat(XPathNavigator navigator) {
            var font = _FontConverter.ConvertFromInvariantString(navigator.Value);
            return (font == null) ? ParserResult<System.Drawing.Font>.Fail(SR.CouldntReadLegacyFormat) : 
                new ParserResult<System.Drawing.Font>(font as System.Drawing.Font);
        }
        
        private static ParserResult<FontStyle> GetFontStyle(XPathNavigator navigator) {
            var defaultFontStyle = FontStyle.Regular;
            // A missing or empty Style attribute means Regular.
            var styleStr = navigator.GetAttribute(FontStyleIdentifier, navigator.NamespaceURI);

            if (string.IsNullOrEmpty(styleStr)) 
                return new ParserResult<FontStyle>(defaultFontStyle);

            try {
                // Enum.Parse accepts combined flags such as "Bold, Italic". Names are
                // case-sensitive here, so "bold" fails.
                var enumValue = Enum.Parse(typeof(FontStyle), styleStr);
                defaultFontStyle = (FontStyle) enumValue;
            } catch (ArgumentException) {
                return ParserResult<FontStyle>.Fail(SR.UnableToParseFontStyle);
            }

            return new ParserResult<FontStyle>(defaultFontStyle);
        }

        private static ParserResult<float> GetFontSize(XPathNavigator navigator) {
            ParserResult<float> result;

            var sizeStr = navigator.GetAttribute(FontSizeIdentifier, navigator.NamespaceURI);

            if (string.IsNullOrEmpty(sizeStr)) {
                result = ParserResult<float>.Fail(SR.EmptyValueForFontSize);
            } else {
                // Trim takes away any leading or trailing 'p' and 't' characters, not only the
                // exact suffix "pt": "9pt" becomes "9".
                var trimmedNumberStr = sizeStr.Trim(FontPoints.ToCharArray());
                float size;

                // The size is read in the invariant culture, as the form designer writes it; a size
                // written in the current culture ("8,25" where a comma is the decimal separator) is
                // still read.
                if(!float.TryParse(trimmedNumberStr, NumberStyles.Float, CultureInfo.InvariantCulture, out size) &&
                    !float.TryParse(trimmedNumberStr, out size)) {
                    result = ParserResult<float>.Fail(SR.InvalidValueForFontSize);
                } else {
                    result = new ParserResult<float>(size);
                }
            }
            return result;
        }

        private static ParserResult<string> GetFontNameStr(XPathNavigator navigator) {
            var result = navigator.GetAttribute(FontNameIdentifier, navigator.NamespaceURI);
            return string.IsNullOrEmpty(result) ? ParserResult<System.String>.Fail(SR.UnableToIdentifyFontFamily) : 
                new ParserResult<string>(result);
        }

        /// <summary>
        /// Attributes without child nodes means the attribute format; anything else, including text
        /// content, is handled by the legacy path.
        /// </summary>
        private static bool IsAttributeBasedFormat(XPathNavigator navigator) {
            if(navigator.HasAttributes && !navigator.HasChildren) {
                return true;
            }

            return false;            
        }


        #endregion

        private readonly FontConverter _FontConverter = new FontConverter();
    }
}
