/*
 * Builds a Basic authorization value whose password part is a SHA-512 hash of fixed product
 * values, fresh random bytes and the local time, so each request gets a new token. The random part
 * is also written to X-Rand when that header key was supplied.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using System.Text;

using Newtonsoft.Json;
using Dorrezo.Evlerio.Services.Legacy.Contract.Extensions;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus
{
    public class WELDELORCredentialsMessageInspector : CredentialsMessageInspector
    {
        public WELDELORCredentialsMessageInspector(NetworkCredential credentials, Dictionary<string, string> additionalHeaders = null, Encoding overWriteDefaultEncoding = null) : base(credentials, additionalHeaders, overWriteDefaultEncoding) { }

        internal override string getAuthHeaderValue()
        {
            // Falls back to ASCII when no encoding override was given; the field keeps that choice
            // for later calls.
            if (_encodingForBase64 == null)
                _encodingForBase64 = Encoding.ASCII;
            
            // The credential's password is not used; the hash takes its place after the colon.
            var token = Convert.ToBase64String(_encodingForBase64.GetBytes(_credentials.UserName + ":" + GetAuthInfo()));

            return "Basic " + token;
        }

        internal override void AddAdditionalHeadersIfNecessary(HttpRequestMessageProperty httpRequestMessage)
        {
            base.AddAdditionalHeadersIfNecessary(httpRequestMessage);
        }

        private string GetAuthInfo()
        {
            string productCode = "PRODUCT_CODE_PLACEHOLDER";
            string productSecret = "PRODUCT_SECRET_PLACEHOLDER";

            // 20 bytes become a 28-character Base64 string.
            byte[] byteArray = new byte[20];

            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(byteArray);
            }

            var random = Convert.ToBase64String(byteArray);
            // Json.NET writes the date as a quoted string, so the quotes are trimmed.
            var date = JsonConvert.SerializeObject(DateTime.Now).Trim('\"');

            var joinedValue = productCode + productSecret + random + date;

            byte[] hashBytes;
            using (var sha = System.Security.Cryptography.SHA512.Create())
            {
                hashBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(joinedValue));
            }

            // 64 hash bytes give 88 Base64 characters.
            string hash = Convert.ToBase64String(hashBytes);

            // Only an existing X-Rand key is overwritten, with the same random value that went
            // into the hash.
            if (! _additionalHeaders.IsNullOrEmpty())
                if (_additionalHeaders.ContainsKey("X-Rand"))
                    _additionalHeaders["X-Rand"] = random;

            return hash;
        }
    }
}
