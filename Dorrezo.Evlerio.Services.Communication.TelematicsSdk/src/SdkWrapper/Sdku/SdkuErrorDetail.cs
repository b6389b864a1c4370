/*
 * A serializable holder for the fields of a platform error, which the exception factory copies one
 * by one from an SDKErrorObject. The connector and middleware exceptions keep an instance and
 * serialize it under "sdk_error_detail", so this class must stay serializable. ToXml writes the
 * fields as a flat SDKError element with one child per field, in the same order as the properties.
 */
#region Imports
using System;
using System.Text;
using System.Security;
using CyriVik;

#endregion

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// Contains information about error
    /// If Error is True there will be a error to report. 
    /// </summary>
    [Serializable()]
    public class SdkuErrorDetail
    {
        /// <summary>
        /// The properties read and write their backing fields directly with no checks, so any
        /// string field may be null.
        /// </summary>
        public string Component { get { return _Component; } set { _Component = value; } }
        public string ComponentVersion { get { return _ComponentVersion; } set { _ComponentVersion = value; } }
        public string CustomErrorString { get { return _CustomErrorString; } set { _CustomErrorString = value; } }
        public string Details { get { return _Details; } set { _Details = value; } }
        public bool Error { get { return _Error; } set { _Error = value; } }
        public int ErrorCode { get { return _ErrorCode; } set { _ErrorCode = value; } }
        public string ErrorCodeDescription { get { return _ErrorCodeDescription; } set { _ErrorCodeDescription = value; } }
        public string ErrorString { get { return _ErrorString; } set { _ErrorString = value; } }
        public string Originator { get { return _Originator; } set { _Originator = value; } }
        /// <summary>
        /// Severity is kept as an int; the factory casts the SDK severity value when it fills this
        /// in.
        /// </summary>
        public int Severity { get { return _Severity; } set { _Severity = value; } }
        public string System { get { return _System; } set { _System = value; } }
        public int UniqueCode { get { return _UniqueCode; } set { _UniqueCode = value; } }

        private string _Component;
        private string _ComponentVersion;
        private string _CustomErrorString;
        private string _Details;
        private bool _Error;
        private int _ErrorCode;
        private string _ErrorCodeDescription;
        private string _ErrorString;
        private string _Originator;
        private int _Severity;
        private string _System;
        private int _UniqueCode;

        /// <summary>
        /// Return the SDKErrorObject as an XML string.
        /// </summary>
        /// <returns>
        /// The SDKErrorObject as an XML string.
        /// </returns>
        public string ToXml()
        {
            // String values are XML-escaped before being appended.
            StringBuilder strData = new StringBuilder();

            strData.Append("<SDKError>");
            // SecurityElement.Escape turns &, <, >, quote and apostrophe into entities. On null it
            // returns null, which concatenates as nothing, so a null Component gives
            // <Component></Component>.
            strData.Append("<Component>" + SecurityElement.Escape(this.Component) + "</Component>");
            strData.Append("<ComponentVersion>" + SecurityElement.Escape(this.ComponentVersion) + "</ComponentVersion>");
            strData.Append("<CustomErrorString>" + SecurityElement.Escape(this.CustomErrorString) + "</CustomErrorString>");
            strData.Append("<Details>" + SecurityElement.Escape(this.Details) + "</Details>");
            // Bool and int fields are not escaped because their text never contains markup
            // characters. Error becomes "True" or "False", and ErrorCode 422 gives
            // <ErrorCode>422</ErrorCode>.
            strData.Append("<Error>" + this.Error.ToString() + "</Error>");
            strData.Append("<ErrorCode>" + this.ErrorCode + "</ErrorCode>");
            strData.Append("<ErrorCodeDescription>" + SecurityElement.Escape(this.ErrorCodeDescription) + "</ErrorCodeDescription>");
            strData.Append("<ErrorString>" + SecurityElement.Escape(this.ErrorString) + "</ErrorString>");
            strData.Append("<Originator>" + SecurityElement.Escape(this.Originator) + "</Originator>");
            strData.Append("<Severity>" + this.Severity + "</Severity>");
            strData.Append("<System>" + SecurityElement.Escape(this.System) + "</System>");
            strData.Append("<UniqueCode>" + this.UniqueCode + "</UniqueCode>");
            strData.Append("</SDKError>");
            return strData.ToString();
        }
    }
}
