/*
 * Turns AppClientType values into a salted hash of the member name and back, and picks a type from
 * a license key prefix. Encode and Decode share Hash, so decoding an encoded value gives the same
 * value back.
 */
using Dorrezo.Common.Cryptography;
using System;

namespace Dorrezo.Common
{
    public class AppClientTypeConverter
    {
        private AppClientTypeConverter()
        { }

        private static string _Salt = "YOUR_SALT_HERE";

        /// <summary>
        /// The salt goes in front of the member name before hashing, so both sides must use the
        /// same salt or Decode finds no match.
        /// </summary>
        private static string Hash(string appType)
        {
            return MD5.MD5Hash(_Salt + appType);
        }

        /// <summary>
        /// Hashes every member name and returns the first member whose hash equals the input under
        /// InvariantCulture comparison; a null or unknown hash gives Undefined.
        /// </summary>
        public static AppClientType Decode(string hash)
        {
            AppClientType retval = AppClientType.Undefined;
            foreach (AppClientType typ in Enum.GetValues(typeof(AppClientType)))
            {
                var localHash = Hash(Enum.GetName(typeof(AppClientType), typ));

                if (localHash.Equals(hash, StringComparison.InvariantCulture))
                    return typ;
            }

            return retval;
        }

        public static string Encode(AppClientType apptype)
        {
            return Hash(Enum.GetName(typeof(AppClientType), apptype));
        }

        /// <summary>
        /// Uses the text before the first '_', lowercased and trimmed, so "PNP _x1" gives PNP; a
        /// missing '_' or an unknown prefix gives DEMO, and a null key throws.
        /// </summary>
        public static AppClientType GetAppClientTypeFromLicenseKey(string _LicenseKey)
        {
            AppClientType retVal = AppClientType.Undefined;

            var index = _LicenseKey.IndexOf('_');

            if (index > -1)
            {
                var type = _LicenseKey.Substring(0, index);

                switch (type.ToLower().Trim())
                {
                    case "ha+":
                        retVal = AppClientType.CommHaev;
                        break;

                    case "pnp":
                        retVal = AppClientType.PNP;
                        break;

                    case "iv":
                        retVal = AppClientType.IV;
                        break;

                    case "p4m":
                        retVal = AppClientType.P4M;
                        break;

                    default:
                        retVal = AppClientType.DEMO;
                        break;
                }
            }
            else
            {
                retVal = AppClientType.DEMO;
            }
            return retVal;
        }
    }
}
