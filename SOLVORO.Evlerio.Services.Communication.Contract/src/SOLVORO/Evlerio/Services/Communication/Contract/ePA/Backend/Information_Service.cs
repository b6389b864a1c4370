#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    /// <summary>
    /// Information endpoints. Every path is relative to the client's BaseAddress.
    /// </summary>
    public class Information_Service : RestAPIBaseClass
    {
        public Information_Service (HttpClient httpClient, JsonSerializerSettings jsonSerializerSettings = null)
            : base(httpClient, jsonSerializerSettings)
        {
        }

        /// <summary>
        /// Retrieving data as to which enabled access users may exercise for the respective folders/functions configured by the user.
        /// </summary>
        /// <param name="useragent">for logs</param>
        /// <returns>Looking up the consented access to the user&#39;s folders/functions has been completed successfully</returns>
        public async System.Threading.Tasks.Task<GetConsentDecisionInformationReturn> GetConsentDecisionInformationAsync(string useragent)
        {
            // The response is deserialized into GetConsentDecisionInformationReturn. A non-success
            // status throws instead.
            var requestUri = "information/api/v1/ehr/consentdecisions";

            var headers = GetDefaultHeaders(useragent, null);

            return await callRESTApiGetAsync<GetConsentDecisionInformationReturn>(requestUri, headers);
        }

        /// <summary>
        /// Information service to retrieve status data of the patient record.
        /// </summary>
        /// <param name="useragent">for logs</param>
        /// <returns>Record found</returns>
        public async System.Threading.Tasks.Task GetRecordStatusAsync(string useragent)
        {
            var requestUri = "information/api/v1/ehr";

            var headers = GetDefaultHeaders(useragent, null);

            // Only the status code matters here. The found record's body is discarded.
            await callRESTApiGetAsync(requestUri, headers);
        }

        /// <summary>
        /// User Experience Service for transmitting anonymous performance data, e.g. the duration of the loading of encrypted record data in the record application.
        /// </summary>
        /// <param name="requestBody">request body</param>
        /// <param name="useragent">for logs</param>
        /// <returns>Request has been successfully processed</returns>
        public async System.Threading.Tasks.Task SetUserExperienceResultAsync(UxRequestType requestBody, string useragent)
        {
            var requestUri = "information/api/v1/userexperience";

            var headers = GetDefaultHeaders(useragent, null);

            // The body is serialized with the shared settings. Only success or failure is
            // observed.
            await callRESTApiPostAsync(requestUri, requestBody, headers);
        }
    }
}
