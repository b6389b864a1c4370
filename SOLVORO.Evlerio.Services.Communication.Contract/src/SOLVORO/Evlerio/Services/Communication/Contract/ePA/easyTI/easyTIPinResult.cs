/*
 * Response shape for a PIN call. data holds easyTIcardResult_data entries and errors holds Error
 * records; easyTIpinResult_data, with its single result string, is a separate type.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIpinResult
    {
        public easyTIcardResult_data[] data   
        {
            get; set;
        }
 
        public Error[] errors;
    }

    public class easyTIpinResult_data
    {
        public string result
        {
            get; set;
        }
    }
}
