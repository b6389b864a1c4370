/*
 * Serializable carriers for ZALVINIA results: a list of code and URL pairs, and a response whose
 * Has flags only test whether ErrorMsg, Url or Code is non-empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    [System.Serializable()]
    public class ZALVINIAResponseParameters
    {
        public List<ZALVINIAResponseParameter> parameter { get; set; }
    }

    [System.Serializable()]
    public class ZALVINIAResponseParameter
    {
        public string VermittlungsCode { get; set; }
        public string Url { get; set; }
    }

    public class ZALVINIAResponse
    {
        public ZALVINIAResponse() { }

        public string Code { get; set; }
        public string Url { get; set; }
        public string Request { get; set; }
        public string AccessToken { get; set; }
        public string ErrorMsg { get; set; }

        /// <summary>
        /// Looks only at ErrorMsg, so a response can report an error and still have a Url or Code.
        /// </summary>
        public bool HasError { get { return !string.IsNullOrEmpty(ErrorMsg); } }
        public bool HasUrl { get { return !string.IsNullOrEmpty(Url); } }
        public bool HasCode { get { return !string.IsNullOrEmpty(Code); } }
    }
}
