/*
 * Author institution used by easyTIauthorSingleInstitution: the institution's name and its
 * telematicId, both plain strings taken as delivered.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIinstitution
    {
        public string institutionName
        {
            get; set;
        }

        public string telematicId
        {
            get; set;
        }
    }
}
