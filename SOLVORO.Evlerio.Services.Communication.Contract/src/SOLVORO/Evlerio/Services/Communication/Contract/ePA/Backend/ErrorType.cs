/*
 * Backend error payload made of an errorCode and an errorDetail, both plain strings with no fixed
 * set of codes enforced.
 */
using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    public class ErrorType
    {
        
        [DataMember(Name="errorCode")]
        
        public string ErrorCode { get; set; }
        
        [DataMember(Name="errorDetail")]
        
        public string ErrorDetail { get; set; }
        
    }
}
