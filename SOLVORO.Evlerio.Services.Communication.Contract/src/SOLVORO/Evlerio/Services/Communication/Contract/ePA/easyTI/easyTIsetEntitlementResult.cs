/*
 * Response to setting an entitlement: a single data object and errors as Error records. The data
 * holds patientUuid, epaHost, telematikId and validToDate, the last as text in the same form as
 * Epaentitlementlist.validToDate.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIsetEntitlementResult
    {
        public easyTIsetEntitlementResult_data data
        {
            get; set;
        }

        public Error[] errors;
    }

    public class easyTIsetEntitlementResult_data
    {
        public string patientUuid
        {
            get; set;
        }
        public string epaHost
        {
            get; set;
        }
        public string telematikId
        {
            get; set;
        }
        public string validToDate
        {
            get; set;
        }
    }   
}
