#region Using

using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Text;
using Dorrezo.Common.Util;
using Dorrezo.Common;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.PatientManagement;

#endregion // Using

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Implements a converter from a GDT package type 6301 to a <see cref="Patient"/> object.
    /// </summary>
    public class GdtPatientConverter
    {
        #region Public Methods
        /// <summary>
        /// This parses the <see cref="StructuredDataCollection"/> with a GDT package of type 6301 and returns a <see cref="Patient"/> object.
        /// </summary>
        /// <param name="gdtData">The <see cref="StructuredDataCollection"/> containing the GDT data.</param>
        /// <returns>The patient representing the GDT package.</returns>
        public Patient ParseGdt(StructuredDataCollection gdtData)
        {
            // Converts a 6301 package into a new Patient. The name, address and gender fields must
            // be mapped before CheckMandatoryFields and before the KVK block, which copies them.
            GdtDataReader reader = new GdtDataReader(gdtData);
            Patient result = new Patient();

            // An empty FK3000 or the value "0" adds no external key. A key that is added becomes
            // the default key for the XDT connection.
            string extPyk = reader.GetDataValue("FK3000");
            if (!string.IsNullOrEmpty(extPyk) && extPyk != "0" && result.ExternalPatientKeys.ContainsKey(extPyk) == false)
            {
                ExternalPatientKey key = new ExternalPatientKey();
                key.ExternalPatientKeyValue = extPyk;
                key.IsDefaultForXDTConnection = true;
                result.ExternalPatientKeys.Add(key);
            }

            result.NameAffix = reader.GetDataValue("FK3100");
            result.Name = reader.GetDataValue("FK3101");
            result.FirstName = reader.GetDataValue("FK3102");
            result.BirthDate = reader.GetDataValue("FK3103");
            result.Title = reader.GetDataValue("FK3104");

            string street;
            string streetNumber;
            // FK3107 holds street and house number in one value. They are stored separately as
            // street without number and house number.
            RegexUtil.SplitStreetAndHousenumber(reader.GetDataValue("FK3107"), out street, out streetNumber);
            result.StreetOhneHN = street;
            result.HausNummer = streetNumber;
            
            // Any code other than 1, 2 or 4, including a missing or non-numeric one, gives
            // GenderDef.Unknown.
            result.Gender = FkToGender(reader.GetDataValue("FK3110"));

            // Needed for AO-10231: Kinder koennen einen abrechung-relevanten Leibesumfang 
            // melden und dieser muss in P4M reflektiert werden
            result.Height = FkToInt(reader.GetDataValue("FK3622"), result.Height);

            // Needed for AO-10446: Kinder koennen ein abrechnungsrelevantes Koerpergewicht
            // melden, entsprechend muessen wir das darstellen.
            string vWeight = reader.GetDataValue("FK3623");
            // A missing, unparsable, zero or negative weight leaves Weight unchanged. Commas
            // become dots and the invariant culture parses, so both separators work on any
            // machine.
            if (!string.IsNullOrEmpty(vWeight))
            {
                float vResult = 0F;

                // XD-Schnittstelle liefert korrekterweise ein Gewicht in Kilogramm,
                // allerdings mit einem dezimalen Punkt.
                if (float.TryParse(vWeight.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out vResult) && vResult > 0)
                {
                    // Kilograms are stored times 1000 and truncated, so "72.5" becomes 72500.
                    result.Weight = (int)(vResult * 1000);
                }

            }

            // This must run before the KVK block, which copies City and ZipCode.
            SplitCityAndZipCode(result, reader.GetDataValue("FK3106"));

            // This throws when first or last name is empty and no external key was added. It also
            // turns a null BirthDate into an empty string.
            CheckMandatoryFields(result);

            // The insurance card is built only when FK3108 has a value. Without it, KVK is not
            // assigned here.
            if (!string.IsNullOrEmpty(reader.GetDataValue("FK3108")))
            {
                result.KVK = new KVK();
                result.KVK.InsuranceType = InsuranceTypes.KVK;

                DateTime? lastRead = ConvertToDateTime(reader.GetDataValue("FK4109"));
                // The card counts as approved only when FK4109 converts to a date.
                result.KVK.IsApproved = (lastRead.HasValue) ? true : false;

                result.KVK.MembershipID = reader.GetDataValue("FK3105");
                result.KVK.InsurantType = FkToInsurantType(reader.GetDataValue("FK3108"));
                // The card copies gender, name and address from the patient, so these must be set
                // above.
                result.KVK.Gender = result.Gender;
                result.KVK.VKNR = reader.GetDataValue("FK4104");
                result.KVK.LastRead = lastRead;
                result.KVK.ValidUntil = ConvertToDateTime(reader.GetDataValue("FK4110"));
                result.KVK.IK = reader.GetDataValue("FK4111");
                result.KVK.Versichertenstatus = reader.GetDataValue("FK4112");
                result.KVK.Statusergaenzung = reader.GetDataValue("FK4113");
                result.KVK.Name = result.Name;
                result.KVK.NameAffix = result.NameAffix;
                result.KVK.FirstName = result.FirstName;
                result.KVK.Title = result.Title;
                result.KVK.StreetOhneHN = result.StreetOhneHN;
                result.KVK.Hausnummer = result.HausNummer;
                result.KVK.City = result.City;
                result.KVK.ZipCode = result.ZipCode;
            }

            return result;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// This splits the string that contains the zipcode and the city.
        /// </summary>
        /// <param name="result">The patient to set the properties of.</param>
        /// <param name="fieldkey3106">The FK3106 field containing the value.</param>
        private void SplitCityAndZipCode(Patient result, string fieldkey3106)
        {
            // Splits FK3106 into pieces using a pattern kept in the resources. A single piece and
            // several pieces are handled differently below.
            string[] splitted = Regex.Split(fieldkey3106, SR.GdtPatientConverterFK3106SplitPattern);

            // Up to two letters and an optional hyphen or space may come before the 4 or 5 zip
            // digits. Group 2 holds the digits alone.
            Regex regex   = new Regex(@"^([A-Za-z]{0,2}[-\s]?)(\d{4,5})$");     // 4-5 digits with optional german country code (D-, DE, DE-)
            Regex regex2  = new Regex(@"^\d{4,5}$");
            Regex regex3  = new Regex(@"^\D+$");                                // no digits at all
            // Zip digits directly followed by text without digits. Group 3 becomes the city, e.g.
            // "12345Berlin" gives 12345 and "Berlin".
            Regex regex4  = new Regex(@"^([A-Za-z]{0,2}[-\s]?)(\d{4,5})(\D+)$"); // 4-5 digits with optional german country code (D-, DE, DE-)

            if (splitted.Length == 1)
            {
                string s = splitted[0];

                if (regex4.IsMatch(s))
                {
                    Match m = regex4.Match(s);

                    result.ZipCode = m.Groups[2].Value;
                    result.City = m.Groups[3].Value;
                    return;
                }

                // In this branch the whole piece becomes the zip code, country prefix included,
                // e.g. "D-12345" stays "D-12345".
                if (regex.IsMatch(s))
                {
                    result.ZipCode = s;
                    result.City = String.Empty;
                    return;
                }

                // A piece with no digits at all is taken as the city alone.
                if (regex3.IsMatch(s))
                {
                    result.ZipCode = String.Empty;
                    result.City = s;
                    return;
                }
            
                // Any other single piece, such as mixed digits and text, clears both fields.
                result.ZipCode = String.Empty;
                result.City = String.Empty;
                return;
            }

            // With several pieces, the last zip match wins and all other pieces are joined with
            // single spaces. For example, the pieces "DE-12345", "Bad" and "Homburg" give ZipCode
            // "12345" and City "Bad Homburg".
            StringBuilder cityString = new StringBuilder();
            for (int i = 0; i < splitted.Length; i++)
            {
                if (regex4.IsMatch(splitted[i]))
                {
                    Match m = regex4.Match(splitted[i]);
                    result.ZipCode = m.Groups[2].Value;
                    cityString.Append(m.Groups[3].Value);
                    continue;
                }

                if (regex.IsMatch(splitted[i]))
                {
                    Match m = regex.Match(splitted[i]);
                    result.ZipCode = m.Groups[2].Value;
                    continue;
                }

                cityString.Append(" ");
                cityString.Append(splitted[i]);
            }

            // When no city text was collected, City keeps its previous value.
            if (cityString.Length > 0)
            {
                result.City = cityString.ToString().Trim();
            }
        }

        /// <summary>
        /// This splits the string that contains the zipcode and the city.
        /// </summary>
        /// <param name="result">The patient to set the properties of.</param>
        /// <param name="zipCodeIdx">The index of the zipcode in the FK3106 value.</param>
        /// <param name="splitted">The splitted FK3106 value.</param>
        [Obsolete("Diese Methode ist veraltet und falsch und daher direkt in 'SplitCityAndZipCode' enthalten")]
        private void AssignCityAndZipCode(Patient result, int zipCodeIdx, string[] splitted)
        {
            StringBuilder cityString = new StringBuilder();
            for (int i = 0; i < splitted.Length; i++)
            {
                if (i == zipCodeIdx)
                {
                    result.ZipCode = splitted[i];
                    continue;
                }

                cityString.Append(splitted[i]);
            }

            result.City = cityString.ToString();
        }

        /// <summary>
        /// Tests if all the mandatory fields are set
        /// </summary>
        /// <param name="patient">The patient to test.</param>
        private void CheckMandatoryFields(Patient patient)
        {
            // Name and first name are only required when the package carried no external patient
            // key.
            if ((patient.Name.Length == 0
                 || patient.FirstName.Length == 0)
                && patient.ExternalPatientKeys.HasPatientKeys == false)
            {
                ExceptionUtils.ThrowException(GdtException.GdtPatientMandatoryPropertiesMissingEx);
            }

            if ((patient.BirthDate == null))
            {
                // Later code gets an empty string instead of null for a missing birth date.
                patient.BirthDate = String.Empty;
            }
        }

        /// <summary>
        /// Converts the FK string of the field into the corresponding <see cref="InsurantTypes"/> enum.
        /// </summary>
        /// <param name="aFk">The FK string.</param>
        /// <returns>An <see cref="InsurantTypes"/> value.</returns>
        private InsurantTypes FkToInsurantType(string aFk)
        {
            try
            {
                // Only codes 1, 3, 5 and 7 are mapped. Other numbers, non-numeric text and null,
                // which converts to 0, all give Undefined.
                switch (Convert.ToInt32(aFk))
                {
                    case 1:
                        return InsurantTypes.Member;

                    case 3:
                        return InsurantTypes.FamilyInsurance;

                    case 5:
                        return InsurantTypes.PensionRecipient;

                    case 7:
                        return InsurantTypes.NotInsured;

                    default:
                        return InsurantTypes.Undefined;
                }
            }
            catch (Exception)
            {
                return InsurantTypes.Undefined;
            }
        }

        /// <summary>
        /// Converts the FK string of the field into the corresponding <see cref="GenderDef"/> enum.
        /// </summary>
        /// <param name="aFk">The FK string.</param>
        /// <returns>An <see cref="GenderDef"/> value.</returns>
        private GenderDef FkToGender(string aFk)
        {
            try
            {
                // 1 is female, 2 male and 4 not fitting. Code 3, all other numbers, null
                // (converted to 0) and non-numeric text give Unknown.
                switch (Convert.ToInt32(aFk))
                {
                    case 1:
                        return GenderDef.Female;

                    case 2:
                        return GenderDef.Male;

                    case 3:
                        return GenderDef.Unknown;

                    case 4:
                        return GenderDef.NotFitting;

                    default:
                        return GenderDef.Unknown;
                }

            }
            catch (Exception)
            {
                return GenderDef.Unknown;
            }
        }

        /// <summary>
        /// Converts the FK string of the field into an <see cref="int"/>.
        /// </summary>
        /// <param name="aFk">The FK string.</param>
        /// <param name="tryExceptionValue">The value that should be returned if the FK string couldn't be converted.</param>
        /// <returns>An <see cref="int"/>.</returns>
        private int FkToInt(string aFk, int tryExceptionValue)
        {
            try
            {
                // A null string converts to 0 rather than to the fallback. Only non-numeric or
                // overflowing text returns tryExceptionValue.
                return Convert.ToInt32(aFk);
            }
            catch (Exception)
            {
                return tryExceptionValue;
            }
        }

        /// <summary>
        /// Converts a string containing a datetime value to a DateTime
        /// </summary>
        /// <param name="stringDateTime">the string containing the datetime value</param>
        /// <returns>a DateTime or null if the time cannot be represented (e.g. empty string)</returns>
        private DateTime? ConvertToDateTime(string stringDateTime)
        {
            if (String.IsNullOrEmpty(stringDateTime))
            {
                return null;
            }

            DateTime? result;
            result = null;

            int year = 0;
            int month = 0;
            int day = 0;

            // Six characters are read as MMYYYY, and any other length except eight returns null.
            // Non-digit text or an out-of-range month throws, and this method does not catch it.
            if (stringDateTime.Length == 6) // MMYYYY
            {
                year = Convert.ToInt32(stringDateTime.Substring(2));
                month = Convert.ToInt32(stringDateTime.Substring(0, 2));

                // day is the last day of month -
                // DateTime.DaysInMonth gives us the number of days in a month
                day = DateTime.DaysInMonth(year, month);

                result = new DateTime(year, month, day);
            }
            else if (stringDateTime.Length == 8) // DDMMYYYY
            {
                // Eight characters are read as DDMMYYYY. An invalid day or month throws from the
                // DateTime constructor.
                year = Convert.ToInt32(stringDateTime.Substring(4));
                month = Convert.ToInt32(stringDateTime.Substring(2, 2));
                day = Convert.ToInt32(stringDateTime.Substring(0, 2));

                result = new DateTime(year, month, day);
            }

            return result;
        }

        #endregion Private Methods
    }
}
