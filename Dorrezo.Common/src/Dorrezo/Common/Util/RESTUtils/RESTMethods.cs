using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorrezo.Common.Util.RESTUtils
{
    /// <summary>
    /// One call of a JSON REST endpoint: the full address, the HTTP method (empty for GET), the
    /// object sent as JSON body, the type the answer is read into and extra header fields.
    /// </summary>
    public class RESTRequest
    {
        public string FullRequest { get; set; }

        public string Method { get; set; }

        public object ParameterRequest { get; set; }

        public Type ReturnTypeToUse { get; set; }

        public JsonConvertDateFormat DateFormat { get; set; }

        public Dictionary<string, string> AdditionalHeaders { get; set; }

        /// <summary>True sends the JSON body URL-encoded as a form value, false as application/json.</summary>
        public bool JsonURLEncode { get; set; } = true;
    }

    /// <summary>
    /// Calls JSON REST endpoints over HTTP(S) and reads the answer into the requested type.
    /// </summary>
    public static class RESTMethods
    {
        /// <summary>
        /// Sends the request and returns the answer read into ReturnTypeToUse (the text itself
        /// where no type or string is asked for); HTTP errors come out as WebException.
        /// </summary>
        public static object CallJsonRestEndpoint(RESTRequest request)
        {
            Guard.ArgumentNotNull(request, "request");
            JsonSerializerSettings settings = CreateSettings(request.DateFormat);

            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(request.FullRequest);
            web.Method = string.IsNullOrEmpty(request.Method) ? "GET" : request.Method;
            web.Accept = "application/json";
            if (request.AdditionalHeaders != null)
            {
                foreach (KeyValuePair<string, string> header in request.AdditionalHeaders)
                {
                    web.Headers[header.Key] = header.Value;
                }
            }

            if (request.ParameterRequest != null && web.Method != "GET")
            {
                string json = JsonConvert.SerializeObject(request.ParameterRequest, settings);
                byte[] body;
                if (request.JsonURLEncode)
                {
                    web.ContentType = "application/x-www-form-urlencoded";
                    body = Encoding.UTF8.GetBytes(Uri.EscapeDataString(json));
                }
                else
                {
                    web.ContentType = "application/json; charset=utf-8";
                    body = Encoding.UTF8.GetBytes(json);
                }
                web.ContentLength = body.Length;
                using (Stream stream = web.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
            }

            string text;
            using (HttpWebResponse response = (HttpWebResponse)web.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }

            if (request.ReturnTypeToUse == null || request.ReturnTypeToUse == typeof(string))
            {
                return text;
            }
            return JsonConvert.DeserializeObject(text, request.ReturnTypeToUse, settings);
        }

        private static JsonSerializerSettings CreateSettings(JsonConvertDateFormat dateFormat)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            switch (dateFormat)
            {
                case JsonConvertDateFormat.ISO_8601:
                    settings.Converters.Add(new IsoDateTimeConverter());
                    break;
                case JsonConvertDateFormat.JavaScriptDateTime:
                    settings.Converters.Add(new JavaScriptDateConverter());
                    break;
                case JsonConvertDateFormat.xmlDateTimeString:
                    settings.DateFormatString = "yyyy-MM-ddTHH:mm:ss";
                    break;
            }
            return settings;
        }
    }
}
