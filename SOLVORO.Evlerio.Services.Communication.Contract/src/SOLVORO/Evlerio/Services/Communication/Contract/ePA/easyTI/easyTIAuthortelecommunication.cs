/*
 * Telecommunication contact of a document author, listed in
 * easyTIauthorSingleInstitution.authorTelecommunication. The phone parts (country code, area code,
 * subscriber number, extension) and the email are separate strings. equipmentType and useCode are
 * plain strings too, and nothing here checks their values.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIAuthortelecommunication
    {
        public string areaCode
        {
            get; set;
        }
        public string countryCode
        {
            get; set;
        }
        public string email
        {
            get; set;
        }
        public string equipmentType
        {
            get; set;
        }
        public string extension
        {
            get; set;
        }
        public string subscriberNumber
        {
            get; set;
        }
        public string useCode
        {
            get; set;
        }
    }
}
