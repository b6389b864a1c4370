/*
 * Author of a submission-set document tied to one institution: the person, the institution, role
 * and specialty codes as easyTIsystemCode arrays, and any number of telecommunication contacts.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIauthorSingleInstitution
    {

        public easyTIauthorPerson authorPerson
        {
            get; set;
        }

        public easyTIinstitution authorInstitution
        {
            get; set;
        }

        public easyTIsystemCode[] authorRole
        {
            get; set;
        }

        public easyTIsystemCode[] authorSpecialty
        {
            get; set;
        }

        public easyTIAuthortelecommunication[] authorTelecommunication
        {
            get; set;
        }
    }
}
