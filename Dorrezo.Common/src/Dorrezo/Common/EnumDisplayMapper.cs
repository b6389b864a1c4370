using System.Collections.Generic;
using System.Resources;

namespace Dorrezo.Common
{
    public class EnumDisplayMapper
    {
        /// <summary>
        /// Keys are the localized texts, so two entries with the same translation make Add throw
        /// ArgumentException. Entries without text are left out, except the one named "undefined"
        /// in any case, which is stored under the empty string.
        /// </summary>
        public IDictionary<string, TEnumType> Retrieve<TEnumType>(ResourceManager rm)
        {
            IDictionary<string, TEnumType> retValue = new Dictionary<string, TEnumType>();

            string text = "";
            foreach (string enumEntry in System.Enum.GetNames(typeof(TEnumType)))
            {
                //get value in defined language
                text = rm.GetString(typeof(TEnumType).Name + "_" + enumEntry);

                if (!string.IsNullOrEmpty(text))
                {
                    retValue.Add(text, (TEnumType)System.Enum.Parse(typeof(TEnumType), enumEntry));
                }
                else
                {
                    //because we've found at least one item with undefined-Type
                    //we have to add that type manually because if there is no text
                    //the above code wouldn't add the "undefined" entry to the dictionary!
                    if (enumEntry.Equals("undefined", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        retValue.Add(text ?? string.Empty, (TEnumType)System.Enum.Parse(typeof(TEnumType), enumEntry));
                    }
                    else
                    {
                        //undefined valued textitems shouldn't be added
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Same as the instance overload, but looks up resources under the caller's prefix instead
        /// of the enum type name.
        /// </summary>
        public static IDictionary<string, TEnumType> Retrieve<TEnumType>(ResourceManager rm, string prefix)
        {
            IDictionary<string, TEnumType> retValue = new Dictionary<string, TEnumType>();

            string text = "";
            foreach (string enumEntry in System.Enum.GetNames(typeof(TEnumType)))
            {
                //get value in defined language
                text = rm.GetString(prefix + "_" + enumEntry);

                if (!string.IsNullOrEmpty(text))
                {
                    retValue.Add(text, (TEnumType)System.Enum.Parse(typeof(TEnumType), enumEntry));
                }
                else
                {
                    //because we've found at least one item with undefined-Type
                    //we have to add that type manually because if there is no text
                    //the above code wouldn't add the "undefined" entry to the dictionary!
                    if (enumEntry.Equals("undefined", System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        retValue.Add(text ?? string.Empty, (TEnumType)System.Enum.Parse(typeof(TEnumType), enumEntry));
                    }
                    else
                    {
                        //undefined valued textitems shouldn't be added
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns a single space rather than null or empty when no text exists, so bound controls
        /// still get a value.
        /// </summary>
        public string RetrieveString<TEnumType>(TEnumType entry, ResourceManager rm)
        {
            string retValue = rm.GetString(typeof(TEnumType).Name + "_" + entry.ToString());
            if (string.IsNullOrEmpty(retValue))
            {
                return " ";
            }
            else
                return retValue;
        }
    }
}
