/*
 * Shared HTTP plumbing for the backend service classes. A derived service builds a path and a
 * header dictionary with GetDefaultHeaders, then calls one of four helpers that send a GET or POST
 * through the single HttpClient given at construction. The POST helpers serialize the body to a
 * JSON string with Json.NET, and the generic helpers deserialize the response stream into T with
 * the same settings. Every helper runs EnsureSuccessStatusCodeEx before reading the response and
 * disposes the response in a finally block, so a failing check still releases it.
 */
using System.IO;
using System.Text;
using Dorrezo.Common.Util;
using Dorrezo.Common.Util.RESTUtils;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    public abstract class RestAPIBaseClass
    {
        /// <summary>
        /// Shared by all calls of a derived service. Relative request URIs are resolved against its
        /// BaseAddress, which the constructor requires to be set.
        /// </summary>
        protected HttpClient httpClient;
        /// <summary>
        /// May be null; JsonSerializer.Create then uses default Json.NET settings for both request
        /// and response bodies.
        /// </summary>
        protected JsonSerializerSettings jsonSerializerSettings;

        public RestAPIBaseClass(HttpClient httpClient,
        JsonSerializerSettings jsonSerializerSettings = null)
        {
            // Both checks throw ArgumentNullException naming httpClient, so a client without a
            // BaseAddress fails here rather than when the first relative path is sent.
            if (httpClient == null) throw new ArgumentNullException("httpClient", "Null HttpClient.");

            if (httpClient.BaseAddress == null) throw new ArgumentNullException("httpClient", "HttpClient has no BaseAddress");

            this.httpClient = httpClient;
            this.jsonSerializerSettings = jsonSerializerSettings;
        }

        protected async Task<T> callRESTApiGetAsync<T>(string requestUri, Dictionary<string, List<string>> additionalHeaders)
        {
            HttpResponseMessage responseMessage;
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUri))
            {
                // A null or empty dictionary is skipped. Each key may carry several values, which
                // Headers.Add adds under that one header name; only request headers belong here,
                // not content headers.
                if(!(additionalHeaders.IsNullOrEmpty()))
                    foreach (var header in additionalHeaders)
                    {       
                        requestMessage.Headers.Add(header.Key, header.Value);
                    }

                // The request message is disposed when this using block ends, after the response
                // has arrived. The response outlives it and is disposed in the finally block
                // below.
                responseMessage = await httpClient.SendAsync(requestMessage);
            }

            try
            {
                // Runs before the body is touched, so an unsuccessful status never reaches
                // deserialization.
                responseMessage.EnsureSuccessStatusCodeEx();

                var streamContent = await responseMessage.Content.ReadAsStreamAsync();

                // The body is deserialized straight from the stream without first being buffered
                // into a string.
                using (JsonReader jsonReader = new JsonTextReader(new StreamReader(streamContent)))
                {
                    var serializer = JsonSerializer.Create(jsonSerializerSettings);
                    return serializer.Deserialize<T>(jsonReader);
                }
            }
            finally
            {
                responseMessage.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the generic GET, but the body is discarded and only the status check
        /// matters.
        /// </summary>
        protected async Task callRESTApiGetAsync(string requestUri, Dictionary<string, List<string>> additionalHeaders)
        {
            HttpResponseMessage responseMessage;
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUri))
            {
                if (!(additionalHeaders.IsNullOrEmpty()))
                    foreach (var header in additionalHeaders)
                    {
                        requestMessage.Headers.Add(header.Key, header.Value);
                    }

                responseMessage = await httpClient.SendAsync(requestMessage);
            }

            try
            {
                responseMessage.EnsureSuccessStatusCodeEx();
            }
            finally
            {
                responseMessage.Dispose();
            }
        }

        protected async Task callRESTApiPostAsync(string requestUri, object requestBody, Dictionary<string, List<string>> additionalHeaders)
        {
            HttpResponseMessage responseMessage;
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUri))
            {
                if (!(additionalHeaders.IsNullOrEmpty()))
                    foreach (var header in additionalHeaders)
                    {
                        requestMessage.Headers.Add(header.Key, header.Value);
                    }

                // The body is serialized into an in-memory string and sent as UTF-8
                // application/json; a null requestBody is written as the JSON literal null.
                using (var requestWriter = new StringWriter())
                {
                    var requestSerializer = JsonSerializer.Create(jsonSerializerSettings);
                    requestSerializer.Serialize(requestWriter, requestBody);
                    var content = new StringContent(requestWriter.ToString(), Encoding.UTF8, "application/json");
                    requestMessage.Content = content;
                }

                responseMessage = await httpClient.SendAsync(requestMessage);
            }

            try
            {
                responseMessage.EnsureSuccessStatusCodeEx();
            }
            finally
            {
                responseMessage.Dispose();
            }
        }

        protected async Task<T> callRESTApiPostAsync<T>(string requestUri, object requestBody, Dictionary<string, List<string>> additionalHeaders)
        {
            HttpResponseMessage responseMessage;
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, requestUri))
            {
                if (!(additionalHeaders.IsNullOrEmpty()))
                    foreach (var header in additionalHeaders)
                    {
                        requestMessage.Headers.Add(header.Key, header.Value);
                    }

                using (var requestWriter = new StringWriter())
                {
                    var requestSerializer = JsonSerializer.Create(jsonSerializerSettings);
                    requestSerializer.Serialize(requestWriter, requestBody);
                    var content = new StringContent(requestWriter.ToString(), Encoding.UTF8, "application/json");
                    requestMessage.Content = content;

                    // Here SendAsync runs inside the StringWriter block. The text has already been
                    // copied into the StringContent, so the writer's lifetime does not affect the
                    // send.
                    responseMessage = await httpClient.SendAsync(requestMessage);
                }
            }

            try
            {
                responseMessage.EnsureSuccessStatusCodeEx();

                var streamContent = await responseMessage.Content.ReadAsStreamAsync();

                using (JsonReader jsonReader = new JsonTextReader(new StreamReader(streamContent)))
                {
                    var serializer = JsonSerializer.Create(jsonSerializerSettings);
                    return serializer.Deserialize<T>(jsonReader);
                }
            }
            finally
            {
                responseMessage.Dispose();
            }
        }

        /// <summary>
        /// Accept is always JSON, and x-insurantid is sent only when an insurant id is given. The
        /// user agent is sent twice, as User-Agent and as x-useragent, only when it is non-empty.
        /// </summary>
        protected Dictionary<string, List<string>> GetDefaultHeaders(string useragent, string insurantid)
        {
            // Returns a fresh dictionary on each call, so a caller may change it without affecting
            // other requests.
            Dictionary<string, List<string>> Headers = new Dictionary<string, List<string>>();

            Headers.Add("Accept", new List<string>() { "application/json" });

            if (!string.IsNullOrEmpty(insurantid))
            {
                Headers.Add("x-insurantid", new List<string>() { insurantid });
            }

            if (!string.IsNullOrEmpty(useragent))
            {
                // The request's Headers.Add later validates User-Agent syntax, so a value the
                // parser rejects throws when a helper copies it in. x-useragent carries the same
                // text as a custom header.
                Headers.Add("User-Agent", new List<string>() { useragent });
                Headers.Add("x-useragent", new List<string>() { useragent });
            }

            return Headers;
        }
    }
}
