/*
 * Request body posted by Authorization_Service.SendAuthCodeSCAsync: an authorization code and a
 * client attestation, both sent as strings.
 */
using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class SendAuthCodeSCtype
    {
        
        [DataMember(Name="authorizationCode")]
        
        public string AuthorizationCode { get; set; }
        
        [DataMember(Name="clientAttest")]
        
        public string ClientAttest { get; set; }
        
    }
}
