/*
 * Request body naming which patients to query, by kvnrs, by patientUuids, or both, each as an
 * array of strings.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIStateRequest
    {
        public string[] kvnrs
        {
            get; set;
        }
        public string[] patientUuids
        {
            get; set;
        }
    }
}
