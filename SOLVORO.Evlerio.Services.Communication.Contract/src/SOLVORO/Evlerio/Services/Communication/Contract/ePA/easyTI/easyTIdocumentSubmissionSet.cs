/*
 * Submission-set query response: data holds the submission-set entries, while errors here is a
 * plain string array rather than Error records.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIdocumentSubmissionSet
    {
        
        public easyTIdocumentSubmissionSet_data[] data {

            get; set;
        }
        public string[] errors;
    }
}
