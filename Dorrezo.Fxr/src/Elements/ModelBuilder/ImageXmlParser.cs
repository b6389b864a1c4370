/*
 * Decodes an image from the base64 text of the current node. The text is turned into bytes, and
 * ImageConverter turns the bytes into an Image. Malformed base64 and bytes the converter rejects
 * with ArgumentException both become the invalid-image failure.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class ImageXmlParser : AbstractXmlParser<Image>
    {
        #region Fields

        private ImageConverter _ImageConverter = new ImageConverter();

        #endregion

        #region Protected Methods

        protected override ParserResult<Image> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<Image> result = null;

            try
            {
                byte[] rawBytes = Convert.FromBase64String(navigator.Value);
                // The as cast yields null when the converter returns something other than an
                // Image, and that null is wrapped as a successful result.
                Image image = _ImageConverter.ConvertFrom(rawBytes) as Image;
                result = new ParserResult<Image>(image);
            }
            catch (ArgumentException)
            {
                result = ParserResult<Image>.Fail(SR.InvalidValueForImage);
            }
            catch (FormatException)
            {
                result = ParserResult<Image>.Fail(SR.InvalidValueForImage);
            }

            return result;
        }

        #endregion
    }
}
