// Stand-in for Vintasoft.Imaging: ImagingGlobalSettings, where callers register the SDK. The
// stand-in only records the code last given for each component; no code is checked and nothing
// depends on it.
using System.Collections.Generic;

namespace Vintasoft.Imaging
{
    public static class ImagingGlobalSettings
    {
        private static readonly Dictionary<string, string> _Registrations = new Dictionary<string, string>();

        /// <summary>The code last registered for each component ("Imaging", "PdfReader", "PdfWriter").</summary>
        public static IDictionary<string, string> Registrations
        {
            get { return _Registrations; }
        }

        public static void RegisterImaging(string user, string email, string registrationCode)
        {
            _Registrations["Imaging"] = registrationCode;
        }

        public static void RegisterPdfReader(string registrationCode)
        {
            _Registrations["PdfReader"] = registrationCode;
        }

        public static void RegisterPdfWriter(string registrationCode)
        {
            _Registrations["PdfWriter"] = registrationCode;
        }
    }
}
