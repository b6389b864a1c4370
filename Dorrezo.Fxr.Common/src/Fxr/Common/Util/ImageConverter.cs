/*
 * Narrows the standard image type converter so that it hides expandable sub-properties. Any
 * non-null value converted to string becomes one fixed resource text, and an empty byte array
 * becomes null instead of reaching the base image conversion. All other conversions go to
 * System.Drawing.ImageConverter unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using Dorrezo.Fxr.Common.Resources;

namespace Dorrezo.Fxr.Common.Util
{
    public class ImageConverter : System.Drawing.ImageConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) => false;

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null value falls through to the base class, so only actual values get the fixed
            // text.
            if (IsStringDestinationType(destinationType) && IsNotNull(value))
            {
                return AppResources.ImageConverter_Image;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        private static bool IsNotNull(object value) => value != null;

        private static bool IsStringDestinationType(Type destinationType) => destinationType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is byte[] b && b.Length == 0)
                return null;
            return base.ConvertFrom(context, culture, value);        // delegate rest to image conversion
        }
    }
}
