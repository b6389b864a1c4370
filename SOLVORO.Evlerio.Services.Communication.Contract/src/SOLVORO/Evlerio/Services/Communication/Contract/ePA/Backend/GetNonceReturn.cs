/*
 * Result of Authorization_Service.GetNonceAsync, deserialized from the response body; Nonce is its
 * only field.
 */
using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class GetNonceReturn
    {
        
        [DataMember(Name="nonce")]
        
        public string Nonce { get; set; }
        
    }
}
