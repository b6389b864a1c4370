using System.ComponentModel;
using System.Web.Services;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Common.Collections;
using Dorrezo.Evlerio.DataExchange.Xdt.Adt;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.DataExchange {
    [System.Web.Services.WebServiceBindingAttribute(Name="DataExchangeServiceBinding", Namespace="http://dorrezo.example/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IDataExchangeService : System.IDisposable {

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        AdtImportInformation GetPatientFromAdt(StructuredDataCollection data, long careProviderId, long costCenterId, AdtImportInformation importPatientInformation);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool GetPatientFromBdt(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap, out DictionaryWrapper<long, string> missingFileData, out Dorrezo.Evlerio.Beo.PatientManagement.Patient unmappedPatient, out long[] mappedIds);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool InsertPatientDataFromBdt(StructuredDataCollection data, long patientId, out DictionaryWrapper<long, string> missingFileData, out long[] mappedIds);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void InsertDiagnosesDataFromBdt(StructuredDataCollection data, long careProviderId, long costCenterId);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        DictionaryWrapper<long, string> InsertTreatmentPackage(StructuredDataCollection data, DictionaryWrapper<long, long> oldNewPatientIdMap, long costCenterId);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        DataExchangeImportRecord GetDataExchangeImportRecordByHashValue(string hashValue);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        DataExchangeImportRecord[] GetDataExchangeImportRecordByReferenceObject(long referenceObject, DataExchangeImportType importType);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        void SaveDataExchangeImportRecord(DataExchangeImportRecord importRecord);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool InsertUeberweisungDataFromPdf(bool isCurative, bool isPreventive, bool isBelegaerztlich, bool isAccident, string quarterCount, string quarterYear, System.Nullable<System.DateTime> dateOP312, System.Nullable<bool> isMale, string referralInstitution, bool isRequestedService, bool isKonsiliar, bool isAftertreatment, System.Nullable<System.DateTime> dateAU, string[] requests, long patientID, long careProviderID, long costCenterID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool InsertRezeptDataFromPdf(string rezeptTemplateName, bool isChargable, bool isNoctu, bool isMisc, System.Nullable<bool> isPrivateOrWorkAccident, bool isBVG, bool isAdditive, bool isSerum, bool isClinicConsumable, bool isReasonRequested, bool[] autIdems, string[] pharmaceuticalCentralNumbers, System.Nullable<System.DateTime> dateOfAccident, string employer, long patientID, long careProviderID, long costCenterID);

        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        bool InsertKHEinweisungDataFromPdf(FormDiagnosis[] diagnoses, string[] findings, string[] measures, string[] advices, string[] statements, string[] hospitals, System.Nullable<bool> isBelegarztOrNotfall, System.Nullable<bool> isUnfallOrVersorgungsleiden, long patientID, long careProviderID, long costCenterID);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertPatientDataFromBdtCompletedEventHandler(object sender, InsertPatientDataFromBdtCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertDiagnosesDataFromBdtCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertTreatmentPackageCompletedEventHandler(object sender, InsertTreatmentPackageCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDataExchangeImportRecordByHashValueCompletedEventHandler(object sender, GetDataExchangeImportRecordByHashValueCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetDataExchangeImportRecordByReferenceObjectCompletedEventHandler(object sender, GetDataExchangeImportRecordByReferenceObjectCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveDataExchangeImportRecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertUeberweisungDataFromPdfCompletedEventHandler(object sender, InsertUeberweisungDataFromPdfCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertRezeptDataFromPdfCompletedEventHandler(object sender, InsertRezeptDataFromPdfCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertKHEinweisungDataFromPdfCompletedEventHandler(object sender, InsertKHEinweisungDataFromPdfCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientFromAdtCompletedEventHandler(object sender, GetPatientFromAdtCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetPatientFromBdtCompletedEventHandler(object sender, GetPatientFromBdtCompletedEventArgs e);
}
