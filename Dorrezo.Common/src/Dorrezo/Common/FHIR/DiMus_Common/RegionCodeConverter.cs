/*
 * Converts a RegionInfo's GeoId to an InternationalVehicleCodes member name.
 */
using System.Globalization;


namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class RegionCodeConverter
    {
        public static string GetVehicleCodeFromRegionCode(RegionInfo regionCode)
        {
            try
            {
                // An enum cast never throws, so a GeoId with no matching member returns its
                // digits; a null regionCode returns null.
                InternationalVehicleCodes code = (InternationalVehicleCodes)regionCode.GeoId;
                return code.ToString();
            }
            catch
            {
                return null;
            }
        }
    }
}
