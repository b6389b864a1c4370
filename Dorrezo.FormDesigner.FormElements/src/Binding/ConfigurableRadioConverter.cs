/*
 * Turns a radio button's bound value into a RadioBindingInfo, taking the group name and the
 * button's own value from the "Group" and "Value" entries of the options dictionary given to the
 * base class. Any other destination type goes to the base converter.
 */
using System;
using System.Collections.Generic;

using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using Dorrezo.FormDesigner.Common;
using System.Globalization;

namespace Dorrezo.FormDesigner.FormElements.Binding {
    public sealed class ConfigurableRadioConverter : ConfigurableTypeConverter {
        public ConfigurableRadioConverter(IDictionary<string, string> options) : base(options) { }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            Guard.ArgumentNotNull(destinationType, "destinationType");
            if (destinationType == typeof(RadioBindingInfo))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType) {
            // Both guards run before the destination type is checked, so a null value throws even
            // when the base converter would handle the call.
            Guard.ArgumentNotNull(value, "value");
            Guard.ArgumentNotNull(destinationType, "destinationType");
            if (destinationType == typeof(RadioBindingInfo)) {
                string radioSelected = value as string;
                bool parseSuccessfull = false;
                bool data;
                if (radioSelected != null && destinationType == typeof(RadioBindingInfo)) {
                    // Boolean.TryParse ignores case and surrounding spaces, so " true " gives
                    // true, while "yes" fails and leaves parseSuccessfull false.
                    parseSuccessfull = Boolean.TryParse(radioSelected, out data);
                } else if (value is Boolean) {
                    data = (Boolean)value;
                    parseSuccessfull = true;
                } else
                    data = false;
                // If either option is missing or empty, the result is null instead of an
                // exception, and the parsed value is dropped.
                if (!Options.ContainsKey("Group") ||
                    !Options.ContainsKey("Value")) return null;
                string group = Options["Group"];
                string radioValue = Options["Value"];
                if (String.IsNullOrEmpty(group) ||
                    String.IsNullOrEmpty(radioValue)) return null;
                // The third argument is null whenever parsing failed or the value was neither a
                // string nor a bool; for example, 5 gives RadioBindingInfo(group, value, null).
                return new RadioBindingInfo(group, radioValue,
                                            parseSuccessfull ? new bool?(data) : null);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
