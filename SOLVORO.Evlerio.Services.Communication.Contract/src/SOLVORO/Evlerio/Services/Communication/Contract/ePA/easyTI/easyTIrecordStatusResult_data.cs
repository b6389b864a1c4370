/*
 * Record status payload: the patient's kvnr and the epaHost holding the record, both as strings.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIrecordStatusResult_data
    {
        public string kvnr
        {
            get; set;
        }
        public string epaHost
        {
            get; set;
        }
    }

}
