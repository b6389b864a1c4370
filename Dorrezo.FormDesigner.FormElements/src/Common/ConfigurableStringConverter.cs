using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Converts a bound value to the text of a form element. The option "Format" is applied to
    /// values that can be formatted (e.g. "dd.MM.yyyy" for a date).
    /// </summary>
    public sealed class ConfigurableStringConverter : ConfigurableTypeConverter
    {
        public ConfigurableStringConverter(IDictionary<string, string> options)
            : base(options)
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            if (value == null)
            {
                return string.Empty;
            }
            string format;
            IFormattable formattable = value as IFormattable;
            if (formattable != null && Options.TryGetValue("Format", out format) && !string.IsNullOrEmpty(format))
            {
                return formattable.ToString(format, culture ?? CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, culture ?? CultureInfo.CurrentCulture);
        }
    }
}
