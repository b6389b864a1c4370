/*
 * Result of Authorization_Service.GetFHIRVZDtokenAsync: the token, its lifetime and its type.
 * Expires_in is a nullable int, so a response without it leaves null rather than 0.
 */
using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class SearchAccessTokenType
    {
        
        [DataMember(Name="access_token")]
        
        public string Access_token { get; set; }
        
        [DataMember(Name="expires_in")]
        
        public int? Expires_in { get; set; }
        
        [DataMember(Name="token_type")]
        
        public string Token_type { get; set; }
        
    }
}
