/*
 * A client message inspector that puts an HTTP Basic Authorization header and any extra headers on
 * each outgoing request. It edits an HttpRequestMessageProperty already on the message or creates
 * and attaches a new one. Replies pass through unchanged, and no correlation state is kept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Extensions
{
    public class CredentialsMessageInspector : IClientMessageInspector
    {
        #region ctors

        public CredentialsMessageInspector(System.Net.NetworkCredential credentials
            , Dictionary<string, string> additionalHeaders = null
            , Encoding overWriteDefaultEncoding = null)
        {
            _credentials = credentials;
            _additionalHeaders = additionalHeaders;
            // A null argument leaves the ASCII default from the field initializer in place.
            if (overWriteDefaultEncoding != null)
            {
                _encodingForBase64 = overWriteDefaultEncoding;
            }
        }

        #endregion ctors

        #region field

        internal System.Net.NetworkCredential _credentials;
        internal const string AUTHORIZATION_HEADER = "Authorization";
        
              /// <summary>
              /// Builds "user:password", encodes it with the chosen encoding and Base64s it. For
              /// example, user "a" and password "b" give "a:b", which becomes "Basic YTpi".
              /// </summary>
              internal virtual string getAuthHeaderValue()
        {
            // Guards against the internal field having been set to null after construction.
            if (_encodingForBase64 == null)
            {
                _encodingForBase64 = Encoding.ASCII;
            }
            string encodedUsernamePassword = Convert.ToBase64String(
                _encodingForBase64.GetBytes(
                    _credentials.UserName + ":" + _credentials.Password));

            return "Basic " + encodedUsernamePassword;
        }

        internal Encoding _encodingForBase64 = Encoding.ASCII;
        internal Dictionary<string, string> _additionalHeaders = null;

        #endregion fields

        #region IClientMessageInspector Members
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty httpRequestMessage;
            object httpRequestMessageObject;
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out httpRequestMessageObject))
            {
                httpRequestMessage = httpRequestMessageObject as HttpRequestMessageProperty;

                // An Authorization header already on the request is kept; only a missing or empty
                // one is filled in.
                if (string.IsNullOrEmpty(httpRequestMessage.Headers[AUTHORIZATION_HEADER]))
                {
                    httpRequestMessage.Headers[AUTHORIZATION_HEADER] = getAuthHeaderValue();
                }
                // Extra headers are applied on both paths, after authorization is set.
                AddAdditionalHeadersIfNecessary(httpRequestMessage);
            }
            else
            {
                httpRequestMessage = new HttpRequestMessageProperty();
                httpRequestMessage.Headers.Add(AUTHORIZATION_HEADER, getAuthHeaderValue());
                AddAdditionalHeadersIfNecessary(httpRequestMessage);
                // The property is attached only after its headers are filled in.
                request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
            }
            // No correlation state is needed because AfterReceiveReply does nothing.
            return null;
        }

        /// <summary>
        /// A header that is missing is added, and a non-empty one is overwritten, so dictionary
        /// values take precedence over headers already on the request.
        /// </summary>
        internal virtual void AddAdditionalHeadersIfNecessary(HttpRequestMessageProperty httpRequestMessage)
        {
            if (!_additionalHeaders.IsNullOrEmpty())
            {
                foreach (var item in _additionalHeaders)
                {
                    if (string.IsNullOrEmpty(httpRequestMessage.Headers[item.Key]))
                    {
                        httpRequestMessage.Headers.Add(item.Key, item.Value);
                    }
                    else
                    {
                        httpRequestMessage.Headers[item.Key] = item.Value;
                    }
                }
            }
        }

        #endregion
    }

}
