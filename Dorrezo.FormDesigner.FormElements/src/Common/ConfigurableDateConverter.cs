using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Converts a bound value to a date. Text is read with the option "Format" when it is set,
    /// else as an XML schema date (yyyy-MM-dd) or in the culture's form. Text that is no date
    /// gives null.
    /// </summary>
    public sealed class ConfigurableDateConverter : ConfigurableTypeConverter
    {
        public ConfigurableDateConverter(IDictionary<string, string> options)
            : base(options)
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(DateTime) || destinationType == typeof(DateTime?)
                || destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(DateTime) && destinationType != typeof(DateTime?) && destinationType != typeof(string))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            culture = culture ?? CultureInfo.CurrentCulture;
            DateTime? date = ToDate(value, culture);
            if (destinationType != typeof(string))
            {
                return date;
            }
            if (date == null)
            {
                return string.Empty;
            }
            string format;
            return Options.TryGetValue("Format", out format) && !string.IsNullOrEmpty(format)
                ? date.Value.ToString(format, culture)
                : date.Value.ToShortDateString();
        }

        private DateTime? ToDate(object value, CultureInfo culture)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            string text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            text = text.Trim();
            DateTime date;
            string format;
            if (Options.TryGetValue("Format", out format) && !string.IsNullOrEmpty(format))
            {
                return DateTime.TryParseExact(text, format, culture, DateTimeStyles.None, out date) ? date : (DateTime?)null;
            }
            if (DateTime.TryParseExact(text, new string[] { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, culture, DateTimeStyles.None, out date))
            {
                return date;
            }
            return null;
        }
    }
}
