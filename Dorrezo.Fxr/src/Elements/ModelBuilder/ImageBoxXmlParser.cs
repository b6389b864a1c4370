/*
 * Builds an ImageBox model. After the shared form-element properties it reads the image layout, a
 * background image decoded by the shared image parser, and the image-picker flag. The nested
 * image-picker button is parsed only when that flag is true, through one static parser shared by
 * all instances.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;
using System.Xml.XPath;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.ModelBuilder;

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
    public class ImageBoxXmlParser : FormElementXmlParser<ImageBox>
    {
        #region Fields

        private const string ImageLayoutPropertyName = "ImageLayout";
        private const string BackgroundImagePropertyName = "BackgroundImage";
        private const string ImagePickerPropertyName = "ImagePicker";
        private const string ImagePickerButtonPropertyName = "ImagePickerButton";

        private static readonly ImagePickerButtonXmlParser _ImagePickerButtonParser 
            = new ImagePickerButtonXmlParser();

        #endregion

        #region Constructors

        public ImageBoxXmlParser() : base(FormElementNames.ImageBox) { }

        #endregion

        #region Protected Methods

        protected override ParserResult<ImageBox> OnParseInternal(XPathNavigator navigator)
        {
            ParserResult<ImageBox> baseResult = base.OnParseInternal(navigator);
            ImageBox box = baseResult.Result;
            // ImageLayout.None is the third argument. Layout text is matched against ImageLayout
            // member names by EnumXmlParser.
            box.Layout = ImageLayoutParser.Parse(ImageLayoutPropertyName, navigator, ImageLayout.None);
            box.Image = ImageParser.Parse(BackgroundImagePropertyName, navigator, (System.Drawing.Image)null);
            box.IsImagePicker = BooleanParser.Parse(ImagePickerPropertyName, navigator, false);
            // The flag is read before this check. When it is false, ImagePickerButton is never
            // assigned.
            if (box.IsImagePicker)
            {
                box.ImagePickerButton = _ImagePickerButtonParser.Parse(ImagePickerButtonPropertyName, navigator);
            }

            return baseResult;
        }

        protected override ImageBox CreateInstance(string name)
        {
            return new ImageBox(name);
        }

        #endregion
    }
}
