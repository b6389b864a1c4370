using System.Runtime.Serialization;

#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// One consent decision, paired with the folder or function it applies to.
    /// </summary>
    public class ConsentDecisionsResponseType
    {
        
        /// <summary>
        /// The decision of the user for the respective folder/function
        /// </summary>
        [DataMember(Name="decision")]
        [Required]
        
        public ConsentDecisionsResponseTypeDecision Decision { get; set; }
        
        /// <summary>
        /// Unique ID of the folder/function the record was retrieved for/the report made
        /// </summary>
        [DataMember(Name="functionId")]
        [Required]
        
        public string FunctionId { get; set; }
        
    }
}
