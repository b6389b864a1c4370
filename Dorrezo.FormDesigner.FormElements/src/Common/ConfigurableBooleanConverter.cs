using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Converts a bound value to the state of a check box: a bool as it is, text "true"/"false"
    /// or "1"/"0", a number as non-zero. Anything else gives null.
    /// </summary>
    public sealed class ConfigurableBooleanConverter : ConfigurableTypeConverter
    {
        public ConfigurableBooleanConverter(IDictionary<string, string> options)
            : base(options)
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(bool) || destinationType == typeof(bool?) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(bool) && destinationType != typeof(bool?))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            if (value is bool)
            {
                return value;
            }
            string text = value as string;
            if (text != null)
            {
                text = text.Trim();
                bool result;
                if (bool.TryParse(text, out result))
                {
                    return result;
                }
                if (text == "1")
                {
                    return true;
                }
                if (text == "0")
                {
                    return false;
                }
                return null;
            }
            if (value is IConvertible && !(value is DateTime) && !(value is char))
            {
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture) != 0m;
            }
            return null;
        }
    }
}
