namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement;

    [System.Web.Services.WebServiceBindingAttribute(Name="PatientReceiptManagementServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IPatientReceiptManagementService: IDisposable 
    {
        
        [System.Web.Services.WebMethodAttribute()]
        long InsertPatientReceipt (Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.PatientReceipt patientReceipt);
        
        [System.Web.Services.WebMethodAttribute()]
        PatientReceipt GetPatientReceiptByID (long patientReceiptID);
        
        [System.Web.Services.WebMethodAttribute()]
        PatientReceipt[] GetAllPatientReceipts();
        
        [System.Web.Services.WebMethodAttribute()]
        PatientReceipt[] GetPatientReceiptsByPatientID(long patientID);
        
        [System.Web.Services.WebMethodAttribute()]
        PatientReceipt[] GetPatientReceiptsByScheinID(long scheinID);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeletePatientReceipt (long patientReceiptID);
        
        [System.Web.Services.WebMethodAttribute()]
        void UpdatePatientReceipt(Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry);
        
        [System.Web.Services.WebMethodAttribute()]
        ReceiptManagementSearchResult[] GetPatientReceiptsByFilter(Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchFilter filter);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry GetPatientRecordEntryByPatientReceiptID(long patientReceiptID);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientReceiptByIDCompletedEventHandler(object sender, GetPatientReceiptByIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientReceiptsByFilterCompletedEventHandler(object sender, GetPatientReceiptsByFilterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientReceiptsByPatientIDCompletedEventHandler(object sender, GetPatientReceiptsByPatientIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientReceiptsByScheinIDCompletedEventHandler(object sender, GetPatientReceiptsByScheinIDCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientRecordEntryByPatientReceiptIDCompletedEventHandler(object sender, GetPatientRecordEntryByPatientReceiptIDCompletedEventArgs e);
}
