/*
 * A date converter whose parsing is delegated to a ConfigurableDateConverter. Formatting writes
 * DateTime values as yyyy-MM-dd under the invariant culture, or as a short date otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;

namespace Dorrezo.FormDesigner.FormElements
{
    public sealed class XsiDateConverter : DateTimeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            Common.Guard.ArgumentNotNull(value, "value");

            // A null value is rejected first. Each call then builds a fresh converter with an
            // empty dictionary and asks it to convert the value to DateTime.
            Common.ConfigurableDateConverter converter = new Dorrezo.FormDesigner.Common.ConfigurableDateConverter( new Dictionary<string,string>());

            return converter.ConvertTo( context, culture, value, typeof(DateTime));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object returnValue = null;

            if (value != null)
            {
                Common.Guard.ArgumentNotNull( destinationType, "destinationType");

                if (destinationType == typeof(string))
                {
                    Type type = value.GetType();

                    DateTime dt;

                    // Values of any type other than these convert to null instead of reaching the
                    // base converter.
                    if (type == typeof(DateTime))
                        dt = (DateTime)value;
                    else if (type == typeof(DateTime?))
                        dt = ((DateTime?)value).Value;
                    else
                        return null;

                    // Any culture other than the invariant one, null included, uses
                    // ToShortDateString, which formats with the current thread culture rather than
                    // the culture argument. The invariant culture gives a fixed pattern with a
                    // four-digit year and two-digit month and day.
                    if (culture != CultureInfo.InvariantCulture)
                    {
                        returnValue = dt.ToShortDateString();
                    }
                    else
                    {
                        returnValue = dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    returnValue = base.ConvertTo(context, culture, value, destinationType);
                }
            }
            else
            {
                // A null value converts to an empty string, whatever the destination type.
                returnValue = string.Empty;
            }
            return returnValue;
        }
    }
}
