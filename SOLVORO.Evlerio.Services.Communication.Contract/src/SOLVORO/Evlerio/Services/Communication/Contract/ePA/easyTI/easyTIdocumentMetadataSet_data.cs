#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    /// <summary>
    /// Metadata of one document in a patient's record, as listed and as sent on upload.
    /// </summary>
    public class easyTIdocumentMetadataSet_data
    {
        public easyTIauthor[] author
        {
            get; set;
        }
        public easyTIsystemCode classCode
        {
            get; set;
        }
        public easyTIsystemCode[] confidentialityCode
        {
            get; set;
        }
        public string creationTime
        {
            get; set;
        }
        public string entryUUID
        {
            get; set;
        }
        public easyTIsystemCode[] eventCodeList
        {
            get; set;
        }
        public easyTIsystemCode formatCode
        {
            get; set;
        }
        public easyTIsystemCode healthCareFacilityTypeCode
        {
            get; set;
        }
        public easyTIsystemCode languageCode
        {
            get; set;
        }
        public string mimeType
        {
            get; set;
        }
        public easyTIsystemCode practiceSettingCode
        {
            get; set;
        }
        public string[] referenceIdList
        {
            get; set;
        }
        public string repositoryUniqueId
        {
            get; set;
        }
        public string title
        {
            get; set;
        }
        public easyTIsystemCode typeCode
        {
            get; set;
        }
        public string uniqueId
        {
            get; set;
        }
        public string uri
        {
            get; set;
        }
    }
}
