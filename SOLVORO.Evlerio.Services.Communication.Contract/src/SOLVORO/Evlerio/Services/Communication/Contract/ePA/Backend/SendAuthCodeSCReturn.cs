/*
 * Result of Authorization_Service.SendAuthCodeSCAsync. The key vau-np contains a hyphen that no C#
 * name can hold, so JsonProperty maps it to Vau_np for Json.NET.
 */
using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class SendAuthCodeSCReturn
    {
        
        [DataMember(Name="actorId")]
        
        public string ActorId { get; set; }
        
        [DataMember(Name="displayName")]
        
        public string DisplayName { get; set; }
        
        [DataMember(Name="vau-np")]
        [JsonProperty("vau-np")]
        
        public string Vau_np { get; set; }
        
    }
}
