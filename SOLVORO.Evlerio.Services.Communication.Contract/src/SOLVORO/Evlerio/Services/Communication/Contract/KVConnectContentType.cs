using System.Net.Mime;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Content-Type header of a KV-Connect mail or MIME part. Parsing, MediaType, Boundary and the
    /// header text come from System.Net.Mime.ContentType; the parameters of signed, encrypted and
    /// report mails (protocol, smime-type, report-type) are read and set here.
    /// </summary>
    public class KVConnectContentType : ContentType
    {
        public KVConnectContentType(string contentType) : base(contentType)
        {
        }

        /// <summary>
        /// "protocol" parameter, e.g. application/pkcs7-signature for multipart/signed
        /// </summary>
        public string Protocol
        {
            get { return GetParameter("protocol"); }
            set { SetParameter("protocol", value); }
        }

        /// <summary>
        /// "smime-type" parameter, e.g. enveloped-data
        /// </summary>
        public string SmimeType
        {
            get { return GetParameter("smime-type"); }
            set { SetParameter("smime-type", value); }
        }

        /// <summary>
        /// "report-type" parameter of multipart/report, e.g. disposition-notification
        /// </summary>
        public string ReportType
        {
            get { return GetParameter("report-type"); }
            set { SetParameter("report-type", value); }
        }

        private string GetParameter(string name)
        {
            return Parameters[name];
        }

        private void SetParameter(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
                Parameters.Remove(name);
            else
                Parameters[name] = value;
        }
    }
}
