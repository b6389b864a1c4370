namespace Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation
{
	using System;
	using System.Web.Services;
using Dorrezo.Common;
    using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateWoundDocumentationByIdsCompletedEventHandler(object sender, CreateWoundDocumentationByIdsCompletedEventArgs e);

	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CreateWoundDocumentationCompletedEventHandler(object sender, CreateWoundDocumentationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteWoundDocumentationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPrintableWoundDocumentationAsPDFCompletedEventHandler(object sender, GetPrintableWoundDocumentationAsPDFCompletedEventArgs e);

    [WebServiceBindingAttribute(Name="WoundDocServiceBinding", Namespace="http://dorrezo.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
	public interface IWoundDocService: IDisposable
	{
        [WebMethod]
        Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc CreateWoundDocumentationByIds(long patientId, long doctorId);

        [WebMethod]
        Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc CreateWoundDocumentation(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long doctorId);

        [WebMethod]
        Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc LoadWoundDocumentation(long id, long? preFrom);

        [WebMethod]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SaveWoundDocumentation(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);

        [WebMethod]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry UpdateWoundDocumentation(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);

        [WebMethod]
        void DeleteWoundDocumentation(long id);

        [WebMethod]
        byte[] GetPrintableWoundDocumentationAsPDF(long id);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void LoadWoundDocumentationCompletedEventHandler(object sender, LoadWoundDocumentationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveWoundDocumentationCompletedEventHandler(object sender, SaveWoundDocumentationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateWoundDocumentationCompletedEventHandler(object sender, UpdateWoundDocumentationCompletedEventArgs e);
}
