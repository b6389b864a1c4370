/*
 * Record status response: a single data object rather than an array, and errors as Error records.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIrecordStatusResult
    {
        public easyTIrecordStatusResult_data data
        {
            get; set;
        }
        public Error[] errors;
    }
}
