/*
 * Person name split into firstName and lastName, both plain strings that stay null when absent.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIname
    {
        public string firstName
        {
            get; set;
        }

        public string lastName
        {
            get; set;
        }
    }
}
