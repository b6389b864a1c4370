/*
 * Data contract for the client's reply, mapped by the names in the DataMember attributes.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Dorrezo.Evlerio.Module.ExternalPrograms.ImpfdocNE
{
    [DataContract(Name = "Response")]
    public class ImpfdocResponse
    {
        /// <summary>
        /// ResponseHelper treats only 1 as success; the XML status text it then parses comes in
        /// Data.
        /// </summary>
        [DataMember(Name = "success")]
        public int Success { get; set; }

        [DataMember(Name = "errormsg")]
        public string ErrorMsg { get; set; }

        [DataMember(Name = "data")]
        public string Data { get; set; }

        [DataMember(Name = "C")]
        public Dictionary<string, string> Cookies { get; set; }

        [DataMember(Name = "statusline")]
        public string ResponseStatusCode { get; set; }

        [DataMember(Name = "interfaceversion")]
        public string InterfaceVersion { get; set; }
    }
}
