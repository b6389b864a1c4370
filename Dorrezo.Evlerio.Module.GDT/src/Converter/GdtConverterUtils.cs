namespace Dorrezo.Evlerio.Module.GDT.Converter
{
    using System;
    using System.Text.RegularExpressions;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Common.Util;

    /// <summary>
    /// the GdtConverter class converts the data structures used by the GDT protocol into 
    /// Evlerio data structures.
    /// </summary>
    public class GdtConverterUtils
    {

        /// <summary>
        /// Trennt Stadt und Postleitzahl soweit möglich.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="fieldkey3106"></param>
        public static void SplitCityAndZipCode(Patient result, string fieldkey3106)
        {
            // Parts come from a split pattern held in resources, so which separators count is
            // decided there, not here.
            string[] split = Regex.Split(fieldkey3106, SR.GdtPatientConverterFK3106SplitPattern);
            Regex reZipLong = new Regex(SR.GdtPatientConverterZipCodeLongPattern);
            Regex reZipShort = new Regex(SR.GdtPatientConverterZipCodeShortPattern);
            Regex reNotDigit = new Regex("^\\D");
            // Only a five-digit zip directly followed by a non-digit is split in the single-part
            // case, e.g. "12345Town" gives zip "12345" and city "Town".
            Regex reCityAndZipSinglepart = new Regex("^(\\d{5})(\\D+)");

            // check if only single part, try to separate city and zip, if not fits, use as city
            if (split.Length == 1)
            {
                // A null field makes Regex.Split throw, so the caller must pass a string.
                string cityAndZip = split[0];
                if (reCityAndZipSinglepart.IsMatch(cityAndZip))
                {
                    MatchCollection mc = reCityAndZipSinglepart.Matches(cityAndZip);
                    result.ZipCode = mc[0].Groups[1].Value;
                    result.City = mc[0].Groups[2].Value;
                    return;
                }
                else if (reZipLong.IsMatch(cityAndZip))
                {
                    // only zip
                    result.ZipCode = cityAndZip;
                    result.City = String.Empty;
                    return;
                }
                else if (reNotDigit.IsMatch(cityAndZip))
                {
                    // only city
                    result.ZipCode = String.Empty;
                    result.City = cityAndZip;
                    return;
                }
                // Fall through: neither matched - set all to empty
                result.ZipCode = String.Empty;
                result.City = String.Empty;
                return;
            }

            // more then single part - check each part if it is the zip code
            for (int i = 0; i < split.Length; i++)
            {
                // Every part matching the long zip pattern triggers an assignment, so with several
                // matches the last one wins as zip and the earlier ones end up in the city. If no
                // part matches, zip and city are left unchanged.
                if (reZipLong.IsMatch(split[i]))
                {
                    new GdtConverterUtils().AssignCityAndZipCode(result, i, split);
                }
            }
        }

        /// <summary>
        /// Assigns city and zip code in the result fitting class.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="zipCodeIdx"></param>
        /// <param name="splitted"></param>
        private void AssignCityAndZipCode(Patient result, int zipCodeIdx, string[] splitted)
        {
            // take all other parts as city
            System.Text.StringBuilder cityBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < splitted.Length; i++)
            {
                if (i == zipCodeIdx)
                {
                    result.ZipCode = splitted[i];
                }
                else
                {
                    // City parts are joined with a single space, so "Bad" and "Town" become
                    // "Bad Town".
                    if (cityBuilder.Length > 0)
                    {
                        cityBuilder.Append(' ');
                    }
                    cityBuilder.Append(splitted[i]);
                }
            }
            result.City = cityBuilder.ToString();
        }

        /// <summary>
        /// convert a string to an insurant type object. test if types are known in gdt protocol (7=patient, 1=membership, 3=spouse, 5=child)
        /// if not, return NotSet
        /// </summary>
        /// <param name="fk"> the string to convert</param>
        /// <returns></returns>
        public static InsurantTypes ToInsurantType(string fk)
        {
            // Any conversion failure (null, non-numeric or overflowing text) is caught, so a bad
            // value maps to NotSet instead of stopping the import.
            try
            {
                // Convert.ToInt32 of null yields 0, which falls to the default branch and returns
                // NotSet.
                switch (System.Convert.ToInt32(fk))
                {
                    case 1:
                        //Membership is HealthcarePolicy.MEMBER
                        return InsurantTypes.Membership;
                    case 3:
                        return InsurantTypes.Spouse;
                    case 5:
                        return InsurantTypes.Child;
                    case 7:
                        //Patient is HealthcarePolicy.INSURED 
                        return InsurantTypes.Patient;
                    default:
                        return InsurantTypes.NotSet;
                }
            }
            catch (Exception)
            {
                return InsurantTypes.NotSet;
            }
        }

        /// <summary>
        /// Konvertiert einen GDT Geschlechtswert in ein Evlerio Geschlecht.
        /// </summary>
        /// <param name="fk"></param>
        /// <returns></returns>
        public static GenderDef ToGender(string fk)
        {
            try
            {
                // Codes outside 1 to 4, a null value giving 0, and unparsable text all map to
                // NotSet.
                switch (Convert.ToInt32(fk))
                {
                    case 1:
                        return GenderDef.Male;

                    case 2:
                        return GenderDef.Female;

                    case 3:
                        return GenderDef.Diverse;

                    case 4:
                        return GenderDef.Unknown;

                    default:
                        return GenderDef.NotSet;
                }
            }
            catch (Exception)
            {
                return GenderDef.NotSet;
            }
        }

        /// <summary>
        /// converts a string to an integer type if possible, empty value otherwise
        /// </summary>
        /// <param name="fk"></param>
        /// <returns></returns>
        public static int ToInt(string fk, int tryExceptionValue)
        {
            try
            {
                // Null converts to 0 rather than throwing, so the fallback value is returned only
                // for text that cannot be parsed or does not fit an int.
                return System.Convert.ToInt32(fk);
            }
            catch (Exception)
            {
                return tryExceptionValue;
            }
        }

		public static DateTime? ConvertToDateTime(string stringDateTime)
		{
            if (string.IsNullOrEmpty(stringDateTime))
            {
				return null;
            }
			DateTime? result = null;
			int year = 0, month = 0, day = 0;

			// monat/jahr
			if (stringDateTime.Length == 6)
			{
				// Invalid digits or an out-of-range month or day throw here. Only null and empty
				// input return null.
				year = Convert.ToInt32(stringDateTime.Substring(2));
				month = Convert.ToInt32(stringDateTime.Substring(0, 2));
				day = DateTime.DaysInMonth(year, month);
                result = new DateTime(year, month, day);
			}
			// tag/monat/jahr
			else if (stringDateTime.Length == 8)
			{
				year = Convert.ToInt32(stringDateTime.Substring(4));
				month = Convert.ToInt32(stringDateTime.Substring(2, 2));
				day = Convert.ToInt32(stringDateTime.Substring(0, 2));
                result = new DateTime(year, month, day);
			}
			return result;
		}
    }
}
