#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    /// <summary>
    /// A patient of the easyTI record service: the search request (by insurant id) and the
    /// patient found.
    /// </summary>
    public class easyTIpatient
    {
        public easyTIpatient()
        {
        }

        public easyTIpatient(string insurantId)
        {
            this.insurantId = insurantId;
        }

        public string insurantId
        {
            get; set;
        }
        public string easytiUUID
        {
            get; set;
        }
        public easyTIname name
        {
            get; set;
        }
        public bool active
        {
            get; set;
        }
        public string[] errors
        {
            get; set;
        }
    }

    /// <summary>
    /// Result of a patient search: the patients found and the service's error texts.
    /// </summary>
    public class easyTIpatientSearchResults
    {
        public easyTIpatient[] data
        {
            get; set;
        }
        public string[] errors
        {
            get; set;
        }
    }
}
