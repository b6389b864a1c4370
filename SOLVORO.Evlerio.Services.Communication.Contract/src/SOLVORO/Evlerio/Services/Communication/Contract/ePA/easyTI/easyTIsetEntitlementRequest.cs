/*
 * Request body for setting an entitlement: a pn value and a telematikId, both plain strings.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIsetEntitlementRequest
    {
        public string pn
        {
            get; set;
        }
        public string telematikId
        {
            get; set;
        }
    }
}
