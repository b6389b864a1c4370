namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.Accounting.KVDT;

    [System.Web.Services.WebServiceBindingAttribute(Name="KVDTServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IKVDTService: IDisposable {
        
        [System.Web.Services.WebMethodAttribute()]
        string DoAccounting(AccountingConfig config);
        
        [System.Web.Services.WebMethodAttribute()]
        void SetScheinAccounted(bool accounted, string processId);
        
        [System.Web.Services.WebMethodAttribute()]
        bool AccountingFinished(string processId);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Accounting.KVDT.AccountingStatus GetAccountingStatus(string processId);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Accounting.KVDT.AccountingResult GetResult(string processid);

        [System.Web.Services.WebMethodAttribute()]
        void CancelAccounting(string processId);
        
        [System.Web.Services.WebMethodAttribute()]
        string[] GetAccountedQuartalsInformation(long organisationId);
        
        [System.Web.Services.WebMethodAttribute()]
        string[] GetAccountedQuartalsInformation4Quarter(long organisationId, int quarter);
        
        [System.Web.Services.WebMethodAttribute()]
        string FindKVDTResultFolderFromBackupId(string backupId);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Accounting.KVDT.AccountingResult GetResultFromBackup(string backupId);
        
        [System.Web.Services.WebMethodAttribute()]
        void UndoAccounting(string accountingId);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.Accounting.KVDT.AccountingQuarterInformation GetAccountableQuarters();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetResultCompletedEventHandler(object sender, GetResultCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetResultFromBackupCompletedEventHandler(object sender, GetResultFromBackupCompletedEventArgs e);
}
