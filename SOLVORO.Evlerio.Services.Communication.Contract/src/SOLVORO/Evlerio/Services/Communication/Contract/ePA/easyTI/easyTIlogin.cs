#pragma warning disable // Disable all warnings

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI
{
    /// <summary>
    /// Login request of the easyTI service: user name and password of the practice.
    /// </summary>
    public class easyTIlogin
    {
        public easyTIlogin()
        {
        }

        public easyTIlogin(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        public string username
        {
            get; set;
        }
        public string password
        {
            get; set;
        }
    }

    /// <summary>
    /// Login answer: the access token and the service's errors.
    /// </summary>
    public class easyTIloginResult
    {
        public easyTIloginResult_data data
        {
            get; set;
        }
        public Error[] errors
        {
            get; set;
        }
    }

    public class easyTIloginResult_data
    {
        public string access_token
        {
            get; set;
        }
    }

    /// <summary>
    /// Document search of a patient's record by creation time.
    /// </summary>
    public class easyTIdocumentSearchSettings
    {
        public string creationTimeFrom
        {
            get; set;
        }
        public string creationTimeTo
        {
            get; set;
        }
    }

    /// <summary>
    /// Documents listed or stored in a patient's record, and the service's errors.
    /// </summary>
    public class easyTIdocumentMetadataSet
    {
        public easyTIdocumentMetadataSet_data[] data
        {
            get; set;
        }
        public Error[] errors
        {
            get; set;
        }
    }
}
