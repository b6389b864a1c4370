/*
 * Translates enum values to and from localized display strings for the property grid. The
 * constructor builds a table from each enum member name to a resource string, and fails if any
 * member has no text. ConvertTo and ConvertFrom then walk that table in opposite directions,
 * handling comma-separated flag combinations one piece at a time. String is the only type the
 * class adds for conversion; every other case falls through to EnumConverter.
 */
using System.Text;
using System.ComponentModel;
using System.Resources;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.Globalization;
using System.Collections.Specialized;
using System;

namespace Dorrezo.FormDesigner.FormElements.Localization
{
    /// <summary>
    /// Summary description for EnumConverter.
    /// </summary>
    class SREnumConverter : EnumConverter
    {
        /// <summary>
        /// The enum type being mapped, kept for Enum.Parse and for naming resource keys and error
        /// messages.
        /// </summary>
        private Type _Type;
        /// <summary>
        /// Maps enum member name to localized text, in Enum.GetValues order; NameValueCollection
        /// allows indexed access to both keys and values, which the reverse lookups rely on.
        /// </summary>
        private NameValueCollection _Mapping = new NameValueCollection();

        public SREnumConverter(Type type)
            : base(type)
        {
            _Type = type;
            Array keys = Enum.GetValues(_Type);
            String key, value;
            foreach (Object obj in keys)
            {
                key = obj.ToString();
                // The resource key is built from the type name and member name; for an enum Align
                // with member Left it is "MAP_Align_Left".
                value = SR.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture, "MAP_{0}_{1}", _Type.Name, key));
                if (value != null && value.Length > 0)
                {
                    _Mapping.Add(key, value);
                }
                else
                {
                    // A missing or empty resource string for any member aborts construction, so a
                    // converter that exists has text for every member it enumerated.
                    throw new ArgumentException(
                        String.Format(CultureInfo.InvariantCulture,
                        SR.SREnumConverter_MappingNotFound,
                        _Type.Name));
                }
            }

        }

        /// <summary>
        /// Strings are accepted whatever the context; other source types are left to EnumConverter.
        /// </summary>
        public sealed override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Reports string as a supported target type; the parameter holds the destination type
        /// despite its name.
        /// </summary>
        public sealed override bool CanConvertTo(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, sourceType);
        }

        public sealed override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            String stringValue = value as String;
            if (stringValue != null)
            {
                // Null was already rejected above, so this catches only the empty string.
                if (String.IsNullOrEmpty(stringValue))
                    throw new ArgumentException(SR.SREnumConverter_EmptyStringException);
                if (stringValue.Length > 0)
                {


                    // A comma means a flag combination: each trimmed piece is matched
                    // case-sensitively against the localized texts and replaced by its member
                    // name, and the names are rejoined with commas for Enum.Parse, e.g. "Links,
                    // Rechts" becomes "Left,Right".
                    if (stringValue.Contains(","))
                    {
                        string[] tmpString = stringValue.Split(',');
                        StringBuilder tmpBuild = new StringBuilder();
                        int count = tmpString.Length;
                        for (int i = 0; i < count; i++)
                        {
                            for (int j = 0; j < _Mapping.Count; j++)
                            {
                                if (String.Compare(_Mapping[j], tmpString[i].Trim(), false, CultureInfo.InvariantCulture) == 0)
                                    tmpBuild.Append(_Mapping.Keys[j]);
                            }

                            if (i != (count - 1))
                                tmpBuild.Append(",");
                        }
                        return Enum.Parse(_Type, tmpBuild.ToString(), false);

                    }
                    else
                        for (int i = 0; i < _Mapping.Count; i++)
                        {
                            // Single value: the first localized text that equals the input exactly
                            // (case-sensitive, invariant culture) selects the member; with no
                            // match, control reaches the base converter below.
                            if (String.Compare(_Mapping[i], stringValue, false, CultureInfo.InvariantCulture) == 0)
                            {
                                return Enum.Parse(_Type, _Mapping.Keys[i], false);
                            }
                        }
                }
            }

            return base.ConvertFrom(context, culture, value);
        }


        public sealed override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            if (destinationType == null)
                throw new ArgumentNullException("destinationType");
            if (destinationType == typeof(string))
            {
                // For a flags enum, ToString joins member names with ", ", which is why each piece
                // is trimmed before lookup.
                String keyValue = value.ToString();
                if (keyValue.Contains(","))
                {
                    string[] tmpString = keyValue.Split(',');
                    StringBuilder tmpBuild = new StringBuilder();
                    int count = tmpString.Length;
                    for (int i = 0; i < count; i++)
                    {
                        // Get returns null for a name with no mapping, which is turned into the
                        // mapping-not-found error.
                        String mapped = _Mapping.Get(tmpString[i].Trim());
                        if (mapped == null)
                            throw new ArgumentException(
                            String.Format(CultureInfo.InvariantCulture,
                                SR.SREnumConverter_MappingNotFound, _Type.Name));
                        tmpBuild.Append(mapped);
                        if (i != (count - 1))
                            tmpBuild.Append(",");
                    }
                    return tmpBuild.ToString();
                }
                else
                    for (int i = 0; i < _Mapping.Count; i++)
                    {
                        // A value with no matching name, such as an undefined number whose
                        // ToString is digits, finds nothing and throws the unrecognized-value
                        // error.
                        if (String.Compare(_Mapping.Keys[i], keyValue, false, CultureInfo.InvariantCulture) == 0)
                        {
                            return _Mapping[i];
                        }
                    }
                throw new ArgumentException(SR.SREnumConverter_UnrecognizedValue);
            }

            // Non-string targets are handled by EnumConverter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
