/*
 * One submission set: its authors, class and content-type codes, repository and unique ids,
 * comments and title.
 */
#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    using System.Net.Http;
    using System.Net.Http.Headers;
    using Dorrezo.Common.Util.RESTUtils;
    using Newtonsoft.Json;

    public class easyTIdocumentSubmissionSet_data
    {
        public easyTIauthorSingleInstitution[] author
        {

            get; set;
        }
        public easyTIsystemCode classCode
        {
            get; set;
        }
        public easyTIsystemCode contentTypeCode
        {
            get; set;
        }
        public string repositoryUniqueId
        {
            get; set;
        }
        public string uniqueId
        {
            get; set;
        }
        public string comments
        {
            get; set;
        }
        public string title
        {
            get; set;
        }
        /// <summary>
        /// Recipients are untyped objects, so Json.NET fills them with its own JSON token types and
        /// callers must inspect each element themselves.
        /// </summary>
        public object[] intendedRecipient
        {
            get; set;
        }
    }
}
