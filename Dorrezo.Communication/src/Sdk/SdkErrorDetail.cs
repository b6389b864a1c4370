using System;
using System.Text;
using System.Security;

namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Details of an error reported by the SDK
    /// </summary>
    [Serializable]
    public class SdkErrorDetail
    {

        /// <summary>
        /// Plain serializable holder for the fields of a native SDK error, so the detail can travel
        /// with an exception.
        /// </summary>
        private string _Component;
        ///<summary>
        /// Komponente im System bei der der Fehler passiert ist.
        ///</summary>
        public string Component
        {
            get { return _Component; }
            set { _Component = value; }
        }

        private string _ComponentVersion;
        ///<summary>
        /// Die Version der Komponente, bei der der Fehler passiert ist.
        ///</summary>
        public string ComponentVersion
        {
            get { return _ComponentVersion; }
            set { _ComponentVersion = value; }
        }

        private string _CustomErrorString;
        ///<summary>
        /// Freier zusätzlicher Text zum Fehler. Versucht den Fehler detaillierter zu erklären.
        ///</summary>
        public string CustomErrorString
        {
            get { return _CustomErrorString; }
            set { _CustomErrorString = value; }
        }

        private string _Details;
        ///<summary>
        /// Detaillierter Text zum Fehler.
        ///</summary>
        public string Details
        {
            get { return _Details; }
            set { _Details = value; }
        }

        private bool _Error;
        ///<summary>
        /// Mit Error wird angezeigt ob es sich um einen wirklichen Fehler handelt.
        ///</summary>
        public bool Error
        {
            get { return _Error; }
            set { _Error = value; }
        }


        private int _ErrorCode;
        ///<summary>
        /// Auf genau eine Komponente bezogene Zahl, die tiefgehende Informationen über den Fehler enthält.
        /// Diese Fehlercodes sind für den Anwender in der Regel nicht von Bedeutung, sondern dienen zu diagnostischen Zwecken.
        ///</summary>
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        private string _ErrorCodeDescription;
        ///<summary>
        /// Der Text zu ErrorCode.
        ///</summary>
        public string ErrorCodeDescription
        {
            get { return _ErrorCodeDescription; }
            set { _ErrorCodeDescription = value; }
        }

        private string _ErrorString;
        ///<summary>
        /// Erlaubt es, kurz das Problem zu beschreiben. Ermöglicht einen schnellen Überblick über die aktuelle Situation.
        ///</summary>
        public string ErrorString
        {
            get { return _ErrorString; }
            set { _ErrorString = value; }
        }

        private string _Originator;
        ///<summary>
        /// Der Ausgangspunkt des Fehlers. Entweder Anwender, die Zielanwendung auf einem anderen System oder das CRESD 2.0 Sys.
        ///</summary>
        public string Originator
        {
            get { return _Originator; }
            set { _Originator = value; }
        }


        /// <summary>
        /// The documented range is 1 to 3, but any int is accepted; no check is made here.
        /// </summary>
        private int _Severity;
        ///<summary>
        /// Wie ernst der Fehler ist. Möglich sind von 1-3, wobei:
        /// <list type="bullet">
        /// <item>1 Warning, z.B. wenn eine Verbindung wieder hergestellt werden kann, wenn beim ersten Versuch der Aufbau misslingt.</item>
        /// <item>2 Error - z.B. Fehler in der Bedienung durch den Anwender.</item>
        /// <item>3 Fatal - z.B. die Plattform aufgrund eines Laufzeitfehlers zusammenbricht.</item>
        /// </list>
        /// </summary>
        public int Severity
        {
            get { return _Severity; }
            set { _Severity = value; }
        }

        private string _System;
        ///<summary>
        /// Bezeichnung des Systems, in dem der Fehler aufgetreten ist.
        ///</summary>
        public string System
        {
            get { return _System; }
            set { _System = value; }
        }

        private int _UniqueCode;
        ///<summary>
        /// Ermöglicht es dem Supportmitabeiter direkt das gewünschte System anzugeben um mit einem genauen Code eine möglichst detaillierte Fehlermeldung zu erhalten.
        /// Der UniqueCode ist somit eine immer auf genau ein System 1 einmalige Zahl auf die der Supportmitarbeiter andere Zahlen
        /// abbilden kann und so dem Anwender von vornherein einen detaillierten Text geben kann.
        ///</summary>
        public int UniqueCode
        {
            get { return _UniqueCode; }
            set { _UniqueCode = value; }
        }

        /// <summary>
        /// Return all fields in an xml string
        /// </summary>
        /// <returns>xml string</returns>
        public string ToXml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<SDKError>");
            sb.Append("<Component>"+SecurityElement.Escape(this.Component)+"</Component>");
            sb.Append("<ComponentVersion>" + SecurityElement.Escape(this.ComponentVersion) + "</ComponentVersion>");
            sb.Append("<CustomErrorString>" + SecurityElement.Escape(this.CustomErrorString) + "</CustomErrorString>");
            sb.Append("<Details>" + SecurityElement.Escape(this.Details) + "</Details>");
            // bool.ToString yields "True" or "False".
            sb.Append("<Error>" + this.Error.ToString() + "</Error>");
            sb.Append("<ErrorCode>" + this.ErrorCode + "</ErrorCode>");
            sb.Append("<ErrorCodeDescription>" + SecurityElement.Escape(this.ErrorCodeDescription) + "</ErrorCodeDescription>");
            sb.Append("<ErrorString>" + SecurityElement.Escape(this.ErrorString) + "</ErrorString>");
            sb.Append("<Originator>" + SecurityElement.Escape(this.Originator) + "</Originator>");
            sb.Append("<Severity>" + this.Severity + "</Severity>");
            sb.Append("<System>" + SecurityElement.Escape(this.System) + "</System>");
            sb.Append("<UniqueCode>" + this.UniqueCode + "</UniqueCode>");
            sb.Append("</SDKError>");
            return sb.ToString();
        }



    }
}
