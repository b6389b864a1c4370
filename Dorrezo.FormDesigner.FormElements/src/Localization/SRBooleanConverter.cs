using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements.Localization
{
    /// <summary>
    /// BooleanConverter which allows to load and read the True and False values from a resource table
    /// </summary>
    internal sealed class SRBooleanConverter : BooleanConverter
    {
        /// <summary>
        /// Maps the bool value to the translated bool value.
        /// </summary>
        private Dictionary<Boolean, String> _NameValueDict;

        /// <summary>
        /// Initializes a new instance of the <see cref="SRBooleanConverter"/> class.
        /// </summary>
        public SRBooleanConverter()
        {
            // Capacity 2 matches the only two keys, true and false.
            _NameValueDict = new Dictionary<bool, String>(2);

            // Both translations must exist, otherwise the constructor throws and the property grid
            // cannot build the converter.
            string trueString = SR.ResourceManager.GetString("MAP_Boolean_true");
            if (trueString == null)
            {
                throw new ArgumentException(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, 
                    SR.SRBooleanConverter_MappingNotFound, true.ToString()));
            }

            string falseString = SR.ResourceManager.GetString("MAP_Boolean_false");
            if (falseString == null)
            {
                throw new ArgumentException(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture, 
                    SR.SRBooleanConverter_MappingNotFound, false.ToString()));
            }

            _NameValueDict.Add(true, trueString);
            _NameValueDict.Add(false, falseString);
        }

        /// <summary>
        /// Returns a value indicating whether this converter can
        /// convert an object in the given source type to a Boolean object
        /// using the context.
        /// </summary>
        /// <param name="context">A formatter context.</param>
        /// <param name="sourceType">A <see cref="T:System.Type"></see> that
        /// represents the type you want to convert from.</param>
        /// <returns>true if this converter can perform the conversion;
        /// otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">sourceType is null
        /// </exception>
        /// <PermissionSet><IPermission class="System.Security.
        /// Permissions.FileIOPermission, mscorlib, Version=1.0.
        /// 5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"
        /// version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*
        /// "/></PermissionSet>
        public sealed override bool CanConvertFrom(ITypeDescriptorContext context,
            Type sourceType)
        {
            if (sourceType == null)
                throw new ArgumentNullException("sourceType");
            // Strings are accepted so the grid can parse the localized yes/no text typed or picked
            // by the user.
            if (sourceType == typeof(String))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Returns a value indicating whether this converter can
        /// convert an object to a Boolean object using the context.
        /// </summary>
        /// <param name="context">A formatter context.</param>
        /// <param name="destinationType">A <see cref="T:System.Type"></see> that
        /// represents the type you want to convert from.</param>
        /// <returns>true if this converter can perform the conversion;
        /// otherwise, false.</returns>
        /// <exception cref="ArgumentNullException">destinationType is null
        /// </exception>
        /// <PermissionSet><IPermission class="System.Security.
        /// Permissions.FileIOPermission, mscorlib, Version=1.0.
        /// 5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"
        /// version="1" Read="*AllFiles*" PathDiscovery="*AllFiles*
        /// "/></PermissionSet>
        public sealed override bool CanConvertTo(ITypeDescriptorContext context,
            Type destinationType)
        {
            if (destinationType == null)
                throw new ArgumentNullException("destinationType");
            if (destinationType == typeof(String))
                return true;
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the specified value accounting for the given context,
        /// and returns <see cref="T:System.Object">Object</see> as the return type.
        /// </summary>
        /// <param name="context">A formatter context. This object can be used to get additional information
        /// about the environment this converter is being called from. This may be null, so you should 
        /// always check. Also, properties on the context object may also return null.</param>
        /// <param name="culture">An instance of the <see cref="T:System.Globalization.CultureInfo">CultureInfo
        /// Class</see>. Specifies the culture to represent the values in the control.</param>
        /// <param name="value">An instance of <see cref="T:System.Object">Object</see> 
        /// to be converted to a <see cref="T:System.Boolean">Boolean</see> value.</param>
        /// <returns>An instance of Object that represents the converted
        /// value.</returns>
        /// <exception cref="ArgumentNullException">value is null</exception>
        public sealed override Object ConvertFrom(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, Object value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            String stringValue = value as String;
            if (stringValue != null)
            {
                // Matching is case-sensitive with the invariant culture, so only the exact
                // resource text maps back to a bool.
                foreach (KeyValuePair<bool,string> _kvp in _NameValueDict)
	            {
                    if (String.Compare(stringValue, _kvp.Value, 
                        false, System.Globalization.CultureInfo.
                        InvariantCulture) == 0)
                        return _kvp.Key;
	            }
                // Any other string, including the plain "True" when it differs from the resource
                // text, is rejected.
                throw new ArgumentException(SR.SRBooleanConverter_StringNotRecognized);
            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the specified value accounting for the given context,
        /// and returns <see cref="T:System.Object">Object</see> as the return type.
        /// </summary>
        /// <param name="context">A formatter context. This object can be used to get additional information
        /// about the environment this converter is being called from. This may be null, so you should 
        /// always check. Also, properties on the context object may also return null.</param>
        /// <param name="culture">An instance of the <see cref="T:System.Globalization.CultureInfo">CultureInfo
        /// Class</see>. Specifies the culture to represent the value.</param>
        /// <param name="value">An instance of <see cref="T:System.Object">Object</see> 
        /// to be converted. A <see cref="T:System.Boolean">Boolean</see> 
        /// value is expected at the least. Any other type raises an exception.</param>
        /// <param name="destinationType">An instance of <see cref="T:System.Object">Object</see> 
        /// that represents the type of the conversion.</param>
        /// <returns>An instance of Object that represents the converted value.
        /// If value is null, then null is returned.</returns>
        /// <exception cref="ArgumentNullException">destinationType is null</exception>
        /// <exception cref="ArgumentException">The supplied value for the Boolean object is not valid</exception>
        public sealed override Object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, Object value,
            Type destinationType)
        {
            if (destinationType == null)
                throw new ArgumentNullException("destinationType");
            // A null value converts to null for every destination type.
            if (value == null)
                return null;
            if (destinationType == typeof(String))
            {
                String outString = null;
                // Only a real bool may turn into text; a boxed string such as "true" throws here.
                if (value.GetType() != typeof(bool))
                    throw new ArgumentException("value");
                // Both keys are filled in the constructor, so the lookup always finds a value and
                // the base fallback is not reached for bools.
                this._NameValueDict.TryGetValue((Boolean)value, out outString);
                if (outString != null)
                    return outString;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
