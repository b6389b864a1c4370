/*
 * Carries a single attestation string, Jwt, as text; the class neither parses nor checks it.
 */
using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class DeviceAttestationType
    {
        
        [DataMember(Name="jwt")]
        
        public string Jwt { get; set; }
        
    }
}
