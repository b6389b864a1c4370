using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Schema;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Communication {
    using Dorrezo.Evlerio.Beo.Communication;
    using Dorrezo.Communication.Data;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Beo.PatientManagement;

    [WebServiceBindingAttribute(Name="ConnectorServiceBinding", Namespace="http://p4m.example/p4m", ConformsTo=WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IConnectorService : System.IDisposable {
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer IsConnectorPresent(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer IsCardPresent(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Communication.Data.CardType type);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadContractData(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, out Dorrezo.Communication.Data.ContractData cd);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadInsurantData(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, out Dorrezo.Communication.Data.InsurantStatus stat, out System.Boolean uptodate);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer VerifyCard(Dorrezo.Communication.Data.ContractData cd, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer InitCardOperation(Dorrezo.Evlerio.Beo.Communication.WorkplaceSetting wp, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.Communication.CardPresentCheck check, out Dorrezo.Evlerio.Beo.Communication.CardPresentCheck state, out Dorrezo.Evlerio.Beo.Communication.CardHandle ch, out Dorrezo.Communication.Data.ContractData cd);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadCertificateList(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.CardType card, out System.Security.Cryptography.X509Certificates.X509Certificate[] certs);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadPrescriptionList(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, out Dorrezo.Communication.Data.PrescriptionInfo[] prescriptionlist);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer DeleteOrphans(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, out System.Int32 prescriptionsDeleted);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadPrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, out Dorrezo.Communication.Data.Prescription prescription);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer IsValidSignedPrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadPrescriptionAsHtml(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, out System.String html);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer DeletePrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.PrescriptionInfo pi, System.Boolean dispense);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer WritePrescription(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.Prescription write, out System.String tan, out System.String prescriptionXml);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer ReadEmergencyDataset(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.HpcMode hpcMode, out Dorrezo.Communication.Data.EmergencyDataSet eds);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer WriteEmergencyDataset(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds);
        
        [WebMethod()]
        Dorrezo.Communication.Data.OperationContainer SignEmergencyDataset(Dorrezo.Evlerio.Beo.Communication.CardHandle handle, Dorrezo.Communication.Data.EmergencyDataSet eds, out Dorrezo.Communication.Data.EmergencyDataSet signedEds);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void IsConnectorPresentCompletedEventHandler(object sender, IsConnectorPresentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void IsCardPresentCompletedEventHandler(object sender, IsCardPresentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadContractDataCompletedEventHandler(object sender, ReadContractDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadInsurantDataCompletedEventHandler(object sender, ReadInsurantDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void VerifyCardCompletedEventHandler(object sender, VerifyCardCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InitCardOperationCompletedEventHandler(object sender, InitCardOperationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadCertificateListCompletedEventHandler(object sender, ReadCertificateListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadPrescriptionListCompletedEventHandler(object sender, ReadPrescriptionListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadPrescriptionCompletedEventHandler(object sender, ReadPrescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void IsValidSignedPrescriptionCompletedEventHandler(object sender, IsValidSignedPrescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadPrescriptionAsHtmlCompletedEventHandler(object sender, ReadPrescriptionAsHtmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void WritePrescriptionCompletedEventHandler(object sender, WritePrescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadEmergencyDatasetCompletedEventHandler(object sender, ReadEmergencyDatasetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void WriteEmergencyDatasetCompletedEventHandler(object sender, WriteEmergencyDatasetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ReadPhrEmergencyDatasetCompletedEventHandler(object sender, ReadPhrEmergencyDatasetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void WritePhrEmergencyDatasetCompletedEventHandler(object sender, WritePhrEmergencyDatasetCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SignEmergencyDatasetCompletedEventHandler(object sender, SignEmergencyDatasetCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveEhrAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SendMailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void RevokeAuthorizationCompletedEventHandler(object sender, RevokeAuthorizationCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void RegisterProfessionalCompletedEventHandler(object sender, RegisterProfessionalCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void RegisterNonProfessionalCompletedEventHandler(object sender, RegisterNonProfessionalCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateEhrSystemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void ImportDocumentCompletedEventHandler(object sender, ImportDocumentCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateEhrRecordCompletedEventHandler(object sender, UpdateEhrRecordCompletedEventArgs e);
}
