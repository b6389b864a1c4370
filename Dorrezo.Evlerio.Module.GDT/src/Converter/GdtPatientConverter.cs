namespace Dorrezo.Evlerio.Module.GDT.Converter
{
    using System;
    using System.Globalization;
    using System.Linq;

    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.DataExchange;
    using Dorrezo.Evlerio.Module.GDT.Reader;
    using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
    using Dorrezo.Common.Util;
    
    /// <summary>
    /// Patient Convert Class for Gdt converting
    /// </summary>
    public class GdtPatientConverter
    {
        
        /// <summary>
        /// Parses gdt strucured data collection
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static Patient ParseGdt(StructuredDataCollection data)
        {
            // check for existing gdt id
            GdtDataReader datareader = new GdtDataReader(data);

            // parse gdt data and create result data
            Patient result = new Patient();

            // check external key
            string fieldkey3000 = datareader.GetDataValue("FK3000");
            // "0" is treated like an absent key, so no external identifier is stored for it.
            if (!string.IsNullOrEmpty(fieldkey3000) && fieldkey3000 != "0")
            {
                if (!result.ExternalPatientKeys.ContainsKey(fieldkey3000))
                {
                    // add external patient identifier
                    ExternalPatientKey externalPatientKey = new ExternalPatientKey();
                    externalPatientKey.ExternalPatientKeyValue = fieldkey3000;
                    // The key from this record is marked as the default for the XDT connection.
                    externalPatientKey.IsDefaultForXDTConnection = true;
                    result.ExternalPatientKeys.Add(externalPatientKey);
                }
            }
            
            // name affix
            result.NameAffix = datareader.GetDataValue("FK3100");
            result.Name = datareader.GetDataValue("FK3101");
            result.FirstName = datareader.GetDataValue("FK3102");
            // The birth date is kept as the raw field text. The date helpers are not applied here.
            result.BirthDate = datareader.GetDataValue("FK3103");
            result.Title = datareader.GetDataValue("FK3104");
			GdtConverterUtils.SplitCityAndZipCode(result, datareader.GetDataValue("FK3106"));

			string resultStreetOhneHN;
			string resultHausNummer;
			// Street and house number arrive in one field and are split into separate properties.
			RegexUtil.SplitStreetAndHousenumber(datareader.GetDataValue("FK3107"), out resultStreetOhneHN, out resultHausNummer);
			result.StreetOhneHN = resultStreetOhneHN;
			result.HausNummer = resultHausNummer;

            result.Gender = GdtConverterUtils.ToGender(datareader.GetDataValue("FK3110"));
            // The patient's current height is the fallback, so an unparsable value keeps it
            // unchanged.
            result.Height = GdtConverterUtils.ToInt(datareader.GetDataValue("FK3622"), result.Height);

            string weightStr = datareader.GetDataValue("FK3623");
            if (!string.IsNullOrEmpty(weightStr))
            {
                float weight = 0.0f;
                // Commas are turned into dots and the value is parsed with the invariant culture,
                // so both separators work on any machine. "72.5" becomes 72500, i.e. the value
                // is multiplied by 1000 and truncated.
                if (float.TryParse(weightStr.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out weight))
                {
                    // Zero or negative weights are ignored and the existing weight stays.
                    if (weight > 0.0f)
                    {
                       result.Weight = (int)(weight * 1000);
                    }
                }
            }

            // Validation runs after the key and names are set, because it depends on both.
            CheckMandatoryFields(result);

            // generate data for health insurance (if FK3108 is filled)
            string insuranceFlag = datareader.GetDataValue("FK3108");
            // Insurance data is created only when FK3108 is filled. The same value also gives the
            // insurant type.
            if (!string.IsNullOrEmpty(insuranceFlag))
            {
                result.KVK = new KVK();
                // The insurance type is always set to GKV.
                result.KVK.InsuranceType = InsuranceTypes.GKV;
                result.KVK.MembershipID = datareader.GetDataValue("FK3105");
                result.KVK.InsurantType = GdtConverterUtils.ToInsurantType(insuranceFlag);
                // copy fields from patient data
                result.KVK.Gender = result.Gender;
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

        /// <summary>
        /// Check patient for mandatory properties,
        /// throw gdt exception and gdt application exception if 
        /// a mandatory property is not set.
        /// </summary>
        /// <param name="patient"></param>
        private static void CheckMandatoryFields(Patient patient)
        {
            // check for last name and first name if no idpat is available
            if (!patient.ExternalPatientKeys.HasPatientKeys)
            {
                // Without an external key, both last and first name are required.
                if (string.IsNullOrEmpty(patient.Name) || string.IsNullOrEmpty(patient.FirstName))
                {
                    ExceptionUtils.ThrowException(GdtException.GdtPatientMandatoryPropertiesMissingEx);
                }
            }

            if (patient.BirthDate == null)
            {
                // A missing birth date is stored as an empty string so later code never gets null.
                patient.BirthDate = string.Empty;
            }
        }
    }        
}
