/*
 * Error record found in the errors arrays of the easyTI result types; status, code, title and
 * detail are all kept as strings, with no further parsing.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class Error
    {

        public string status   
        {
            get; set;
        }
        public string code
        {
            get; set;
        }
        public string title
        {
            get; set;
        }
        public string detail
        {
            get; set;
        }
    }
}
