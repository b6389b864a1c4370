namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.Accounting;

    [System.Web.Services.WebServiceBindingAttribute(Name="PracticeFeeServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IPracticeFeeService: System.IDisposable 
    {
        
        [System.Web.Services.WebMethodAttribute()]
        PracticeFee CreateNewPracticeFee(PracticeFee practiceFee);
        
        [System.Web.Services.WebMethodAttribute()]
        void CreatePracticeFeeLeistung(long practiceFeeID, long leistungID);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeletePracticeFee(long practiceFeeId);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeletePracticeFeeLeistungByLeistungId(long leistungID);
        
        [System.Web.Services.WebMethodAttribute()]
        DirectDebit GetDirectDebit(long patientId);
        
        [System.Web.Services.WebMethodAttribute()]
        PracticeFee GetPracticeFeeById(long practiceFeeId);
        
        [System.Web.Services.WebMethodAttribute()]
        PracticeFee[] GetPracticeFeeForPatientAndQuarter(Patient patient, System.DateTime date);
        
        [System.Web.Services.WebMethodAttribute()]
        PracticeFee GetPracticeFeeForSchein(long scheinId);
        
        [System.Web.Services.WebMethodAttribute()]
        PracticeFee[] GetPracticeFeeForScheine(long[] scheinIds);
        
        [System.Web.Services.WebMethodAttribute()]
        ScheinUebersicht[] GetScheinUebersichtAktuell(long patientId, int quarter);
        
        [System.Web.Services.WebMethodAttribute()]
        ScheinUebersicht[] GetScheinUebersichtGesamt(long patientId);
        
        [System.Web.Services.WebMethodAttribute()]
        bool PracticeFeeHasLeistung(long leistungId);
        
        [System.Web.Services.WebMethodAttribute()]
        void SetDirectDebit(DirectDebit directDebit);
        
        [System.Web.Services.WebMethodAttribute()]
        void UpdatePracticeFee(PracticeFee practiceFee);

        [System.Web.Services.WebMethodAttribute()]
        PracticeFee[] GetAllPracticeFeesForPatient(Patient patient);

        [System.Web.Services.WebMethodAttribute()]
        PracticeFeeStateOverView[] GetPracticeFeeState(System.DateTime fromDate, System.DateTime untilDate, string accountingType, string practiceFeeState, string kvArea, long costCenterId);

        [System.Web.Services.WebMethodAttribute()]
        int GetPracticeFeePaidCash(System.DateTime fromDate, System.DateTime untilDate, string accountingType, long costCenterId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPracticeFeeByIdCompletedEventHandler(object sender, GetPracticeFeeByIdCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPracticeFeeForPatientAndQuarterCompletedEventHandler(object sender, GetPracticeFeeForPatientAndQuarterCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPracticeFeeForScheinCompletedEventHandler(object sender, GetPracticeFeeForScheinCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPracticeFeeForScheineCompletedEventHandler(object sender, GetPracticeFeeForScheineCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinUebersichtAktuellCompletedEventHandler(object sender, GetScheinUebersichtAktuellCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetScheinUebersichtGesamtCompletedEventHandler(object sender, GetScheinUebersichtGesamtCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPracticeFeeStateCompletedEventHandler(object sender, GetPracticeFeeStateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPracticeFeePaidCashCompletedEventHandler(object sender, GetPracticeFeePaidCashCompletedEventArgs e);
}
