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
    /// Performance report. The measurement is whole milliseconds in an int, so 1.5 s is sent as
    /// 1500.
    /// </summary>
    public class UxRequestType
    {
        
        /// <summary>
        /// The duration in milliseconds of EHR viewer record delivery.
        /// </summary>
        [DataMember(Name="measurement")]
        [Required]
        
        public int Measurement { get; set; }
        
        /// <summary>
        /// Indicates which use-case occurrs.
        /// </summary>
        [DataMember(Name="useCase")]
        [Required]
        
        public UxRequestTypeUseCase UseCase { get; set; }
        
    }
}
