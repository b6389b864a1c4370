using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;


    /// <summary>
    /// Wraps the decisions in a "data" array. The array is null when the field is absent.
    /// </summary>
    public class GetConsentDecisionInformationReturn
    {
        
        /// <summary>
        /// All the consent decisions of the user for the respecitve folders/functions
        /// </summary>
        [DataMember(Name="data")]
        
        public ConsentDecisionsResponseType[] Data { get; set; }
        
    }
}
