using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dorrezo.Common.Util.RESTUtils
{
  internal class JavaScriptDateConverter : DateTimeConverterBase
  {
    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
      if (reader.Value == null)
       return null;

      double d;
      // The number is read as milliseconds since 1970 UTC, e.g. 86400000 is 2 January 1970 UTC,
      // and is turned into local time. A value that is not a number gives null.
      if (Double.TryParse(reader.Value.ToString(), out d))
      {
        return this.UnixTimeStampToDate(d).ToLocalTime();
      }

      return null;
    }

    public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
    {
      if (value == null)
      {
        // Null is written as an empty string, not JSON null.
        writer.WriteValue("");
      }
      else
      {
        // Written in UTC as a date value, not as milliseconds, so writing and reading use
        // different formats.
        writer.WriteValue(((DateTime)value).ToUniversalTime());
      }
    }

    private DateTime UnixTimeStampToDate(double timeStampInMS)
    {
      return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(timeStampInMS);
    }
  }

  /// <summary>
  /// Helper methods for API requests
  /// </summary>
  public static class ResponseMessageExtensions
  {
    /// <summary>
    /// Ensure success status code
    /// </summary>
    /// <param name="responseMessage"></param>
    public static void EnsureSuccessStatusCodeEx(this HttpResponseMessage responseMessage)
    {
      if (!responseMessage.IsSuccessStatusCode)
      {
        // Blocks on .Result to read the body; this can deadlock on a captured synchronization
        // context.
        string response = responseMessage.Content.ReadAsStringAsync().Result;
        MediaTypeHeaderValue contentType = responseMessage.Content.Headers.ContentType;

        throw new RESTApiRequestException(responseMessage.ReasonPhrase, responseMessage.StatusCode, response, responseMessage.Headers, contentType);
      }
    }

    /// <summary>
    /// Ensure redirect status code
    /// </summary>
    /// <param name="responseMessage"></param>
    public static void EnsureRedirectStatusCodeEx(this HttpResponseMessage responseMessage)
    {
      // Only 302 Found counts; other redirect codes such as 301 or 307 throw.
      if (responseMessage.StatusCode != HttpStatusCode.Found)
      {
        string response = responseMessage.Content.ReadAsStringAsync().Result;
        MediaTypeHeaderValue contentType = responseMessage.Content.Headers.ContentType;

        throw new RESTApiRequestException(responseMessage.ReasonPhrase, responseMessage.StatusCode, response, responseMessage.Headers, contentType);
      }
    }
  }

  /// <summary>
  /// Exception thrown when an API request fails
  /// </summary>
  public class RESTApiRequestException : HttpRequestException
  {
    /// <summary>
    /// HTTP status code of the failed request
    /// </summary>
    public HttpStatusCode StatusCode { get; private set; }

    /// <summary>
    /// Response body of the failed request
    /// </summary>
    public string Response { get; private set; }

    /// <summary>
    /// Response headers of the failed request
    /// </summary>
    public HttpResponseHeaders Headers { get; private set; }

    /// <summary>
    /// Response content type header
    /// </summary>
    public MediaTypeHeaderValue ContentType { get; private set; }

    /// <summary>
    /// Constructor to initialize the exception object
    /// </summary>
    /// <param name="message"></param>
    /// <param name="statusCode"></param>
    /// <param name="response"></param>
    /// <param name="headers"></param>
    /// <param name="contentType"></param>
    public RESTApiRequestException(string message, HttpStatusCode statusCode, string response, HttpResponseHeaders headers, MediaTypeHeaderValue contentType)
      : base(message)
    {
      // The body, headers and content type are kept so callers can inspect the failed response.
      this.StatusCode = statusCode;
      this.Response = response;
			this.Headers = headers;
      this.ContentType = contentType;
    }
  }
}
