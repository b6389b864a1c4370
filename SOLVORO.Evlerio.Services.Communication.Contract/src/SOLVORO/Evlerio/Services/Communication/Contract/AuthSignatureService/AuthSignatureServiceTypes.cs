// Schema types of the authentication signature port type that its generated files name but do not
// hold; nothing reads their content, so they stand here empty.
namespace SOLVORO.Evlerio.Services.Communication.Contract.AuthSignatureService {

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.4")]
    public partial class ExternalAuthenticate { }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.solralin.de/conn/SignatureService/v7.4")]
    public partial class ExternalAuthenticateResponse { }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public partial class DocumentBaseType { }

    // The connector's error fault, as the port type names it in its own namespace.
    public class Error : global::ws.solralin.de.tel.error.v2._0.Error
    {
        /// <summary>The Trace entries of the error, read from its XML nodes.</summary>
        public SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.ErrorTrace[] Trace
        {
            get { return new SOLVORO.Evlerio.Services.Communication.Contract.SignatureService.Error { Nodes = this.Nodes }.Trace; }
        }
    }
}
