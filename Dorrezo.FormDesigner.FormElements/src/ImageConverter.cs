/*
 * Adjusts the standard image converter for the property grid. It shows no expandable
 * sub-properties, displays a localized placeholder instead of image details, and reads an empty
 * byte array as no image.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Dorrezo.FormDesigner.FormElements.Localization;

namespace Dorrezo.FormDesigner.FormElements
{
    public class ImageConverter : System.Drawing.ImageConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value != null)
                {
                    return SR.ImageConverter_Image;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            byte[] arr = value as byte[];

            // An empty array becomes null rather than being handed to the base converter; null and
            // all other values still go to the base.
            if (arr != null && arr.Length == 0)
                return null;
            else
                return base.ConvertFrom(context, culture, value);
        }
    }
}
