/*
 * Extends the option-driven type converter so that a list value can become a
 * CollectionBindingInfo. The display and value member names come from the converter's options, and
 * every other target type is handled by the base converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Collections;

using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Binding
{
    internal class ConfigurableCollectionConverter : ConfigurableTypeConverter
    {
        public ConfigurableCollectionConverter(IDictionary<string, string> options)
            : base(options)
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            Guard.ArgumentNotNull(destinationType, "destinationType");

            if (destinationType == typeof(CollectionBindingInfo))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Guard.ArgumentNotNull(value, "value");
            Guard.ArgumentNotNull(destinationType, "destinationType");

            if (destinationType == typeof(CollectionBindingInfo))
            {
                string displayMember = null;
                string valueMember = null;

                // A missing DisplayMember or ValueMember option leaves that member null in the
                // resulting info.
                if (Options.ContainsKey("DisplayMember"))
                    displayMember = Options["DisplayMember"];

                if (Options.ContainsKey("ValueMember"))
                    valueMember = Options["ValueMember"];

                // A list of string/bool pairs is tried first so that it reaches the constructor
                // overload for pairs. Any other IList, for example an ArrayList of strings, takes
                // the general overload.
                IList<KeyValuePair<string, bool>> keyValuePairs = value as IList<KeyValuePair<string, bool>>;
                if ((keyValuePairs != null) && (destinationType == typeof(CollectionBindingInfo)))
                {
                    return new CollectionBindingInfo(keyValuePairs, valueMember, displayMember);
                }
                else if (typeof(IList).IsAssignableFrom(value.GetType()))
                    return new CollectionBindingInfo((IList)value, valueMember, displayMember);
            }
            // Also reached when the target is CollectionBindingInfo but the value is not a list,
            // so the base converter decides that case.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
