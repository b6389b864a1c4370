/*
 * Folder entry with a display label, a folderCode and an id, all kept as strings exactly as
 * delivered.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIfolder
    {
        public string label
        {
            get; set;
        }

        public string folderCode
        {
            get; set;
        }

        public string id
        {
            get; set;
        }
    }
}
