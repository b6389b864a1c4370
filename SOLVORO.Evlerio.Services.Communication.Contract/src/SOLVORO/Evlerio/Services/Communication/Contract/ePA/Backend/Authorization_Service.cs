/*
 * Client for the backend authorization endpoints. It fetches a directory token, fetches a nonce,
 * posts an authorization code and triggers an authorization request, each under an epa/ path
 * relative to the HttpClient base address. Every request carries the default Accept and user-agent
 * headers from the base class and never an insurant id, because null is always passed for it.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class Authorization_Service : RestAPIBaseClass
    {
        public Authorization_Service (HttpClient httpClient, JsonSerializerSettings jsonSerializerSettings = null)
            : base(httpClient, jsonSerializerSettings)
        {
        }

        public async System.Threading.Tasks.Task<SearchAccessTokenType> GetFHIRVZDtokenAsync(string useragent)
        {
            var requestUri = "epa/vzd/v1/vzdToken";

            var headers = GetDefaultHeaders(useragent, null);

            return await callRESTApiGetAsync<SearchAccessTokenType>(requestUri, headers);
        }

        public async System.Threading.Tasks.Task<GetNonceReturn> GetNonceAsync(string useragent)
        {
            // Unlike the other calls, this URI is built by joining the BaseAddress text and the
            // path. The result is already absolute, so HttpClient does not resolve it against the
            // base address again.
            var requestUri = this.httpClient.BaseAddress + "epa/authz/v1/getNonce";

            var headers = GetDefaultHeaders(useragent, null);

            return await callRESTApiGetAsync<GetNonceReturn>(requestUri, headers);
        }

        public async System.Threading.Tasks.Task<SendAuthCodeSCReturn> SendAuthCodeSCAsync(string useragent, SendAuthCodeSCtype requestBody)
        {
            var requestUri = "epa/authz/v1/send_authcode_sc";

            var headers = GetDefaultHeaders(useragent, null);

            return await callRESTApiPostAsync<SendAuthCodeSCReturn>(requestUri, requestBody, headers);
        }

        /// <summary>
        /// Sends the GET directly instead of through a base helper, because the expected answer is
        /// a redirect. The response is checked with EnsureRedirectStatusCodeEx instead of the
        /// success check, its body is never read, and it is disposed in finally even when that
        /// check throws.
        /// </summary>
        public async System.Threading.Tasks.Task SendAuthorizationRequestSCAsync(string useragent)
        {
            var requestUri = "epa/authz/v1/send_authorization_request_sc";

            var headers = GetDefaultHeaders(useragent, null);

            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUri))
            {
                foreach (var header in headers)
                {
                    requestMessage.Headers.Add(header.Key, header.Value);
                }

                var response = await httpClient.SendAsync(requestMessage);
                try
                {
                    response.EnsureRedirectStatusCodeEx();
                }
                finally
                {
                    response.Dispose();
                }
            }
        }
    }
}
