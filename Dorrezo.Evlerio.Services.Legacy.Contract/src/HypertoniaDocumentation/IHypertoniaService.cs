namespace Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation
{
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
    using Dorrezo.Evlerio.Beo.Phr;

    [WebServiceBinding(Name="HypertoniaServiceBinding", Namespace="http://services.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IHypertoniaService : System.IDisposable
    {
        [WebMethod]
        HypertoniaDocumentation CreateDocumentationByIds(long patientId, long doctorId);

        [WebMethod]
        HypertoniaDocumentation LoadDocumentation(long id, long? preFrom);

        [WebMethod]
        PatientRecordEntry SaveDocumentation(PatientRecordEntry entry);

        [WebMethod]
        PatientRecordEntry UpdateDocumentation(PatientRecordEntry entry);

        [WebMethod]
        void DeleteDocumentation(long id);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveDocumentationCompletedEventHandler(object sender, SaveDocumentationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateDocumentationCompletedEventHandler(object sender, UpdateDocumentationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void LoadDocumentationCompletedEventHandler(object sender, LoadDocumentationCompletedEventArgs e);
}
