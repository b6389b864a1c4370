namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="DailyStatisticServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IDailyStatisticService: IDisposable 
    {
        [System.Web.Services.WebMethodAttribute()]
        DailyStatisticResult[] GetDailyStatistic(Dorrezo.Evlerio.Security.AccountingMode gebOrd, long[] surgeries, long[] careProviders, System.DateTime startDate, System.DateTime endDate, string patientSearchString, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType[] scheinType, Dorrezo.Evlerio.Beo.ScheinManagement.ScheinUntergruppe[] scheinUnterGrp, string ik, bool searchPatientId, Dorrezo.Evlerio.Beo.PatientManagement.GenderDef[] gender, string birthDate, bool ascendingSortOrder, bool UseLeistungenInsteadOfPatientVisit);
        
        [System.Web.Services.WebMethodAttribute()]
        DailyStatisticResult[] GetIvDailyStatistic(long costCenterId, long[] careProviders, IVDailyStatisticType type, System.DateTime startDate, System.DateTime endDate, string identifyingName, Leistungsziffer ziffer, string ik, ScheinAccountingState accountingState, System.Nullable<bool> oustandingItems, bool ascendingSortOrder, bool filterLeistungen, int pageSize, int pageNum);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetIvDailyStatisticCompletedEventHandler(object sender, GetIvDailyStatisticCompletedEventArgs e);
}
