using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.EmergencyManagement
{
    using Dorrezo.Evlerio.Beo.EmergencyManagement;
    using Dorrezo.Evlerio.Beo.Phr;


    [WebServiceBindingAttribute(Name = "EmergencyManagementServiceBinding", Namespace = "http://p4m.example/p4m", ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true)]
    public interface IEmergencyManagementService : System.IDisposable
    {
        [WebMethod()]
        System.Int64 InsertEmergencyMedication(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication emergencyMedication);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication CheckEmergencyMedicationExistsForPatientID(System.String pharmaceuticalCentralNumber, System.Int64 patientID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication[] GetEmergencyMedicationsByPatientID(System.Int64 patientID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordVersion GetLatestEmergencyRecordVersion(System.Int64 patientID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord GetExactEmergencyRecordVersion(System.Int64 emergencyRecordID, int version);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord GetLatestEmergencyRecord(System.Int64 patientID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecord[] GetEmergencyRecordsByFilter(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyRecordSearchFilter filter);

        [WebMethod()]
        System.Int64 InsertEmergencyDiagnosisOps(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps);

        [WebMethod()]
        void UpdateEmergencyDiagnosisOps(Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps emergencyDiagnosisOps);

        [WebMethod()]
        void DeleteEmergencyDiagnosisOps(System.Int64 emergencyDiagnosisOpsId);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[] GetEmergencyDiagnosisOpsOfPatient(System.Int64 patientId);

        [WebMethod()]
        long InsertIncompatibility(Incompatibility incompatibility);

        [WebMethod()]
        void UpdateIncompatibility(Incompatibility incompatibility);

        [WebMethod()]
        void DeleteIncompatibility(System.Int64 incompatibilityId);

        [WebMethod()]
        Incompatibility[] GetIncompatibilitiesOfPatient(System.Int64 patientId);

        [WebMethod()]
        Incompatibility[] GetEmergencyIncompatibilitiesOfPatient(System.Int64 patientId);

        [WebMethod()]
        EmergencyRecord SaveEmergencyRecordHistorical(EmergencyRecord emergencyRecord, bool patientRecordEntryRequested, long costCenterID, long careProviderID);

        [WebMethod()]
        void DeleteEmergencyRecordByPatientID(long patientID);

        [WebMethod()]
        void DeleteEmergencyMedicationByID(long medicationID);

        [WebMethod()]
        Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication GetEmergencyMedicationByID(long medicationID);

        [WebMethod()]
        PatientRecordEntry GetRecordEntryFromEmergencyRecordID(long emergencyRecordID);

        [WebMethod()]
        void DeleteRecordEntryByEmergencyRecordID(long emergencyRecordID);

        [WebMethod()]
        Incompatibility GetIncompatibilityByCode(string code);

        [WebMethod()]
        void DeleteEmergencyRecordEntryByID(long entryID);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertEmergencyMedicationCompletedEventHandler(object sender, InsertEmergencyMedicationCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void CheckEmergencyMedicationExistsForPatientIDCompletedEventHandler(object sender, CheckEmergencyMedicationExistsForPatientIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyMedicationsByPatientIDCompletedEventHandler(object sender, GetEmergencyMedicationsByPatientIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetLatestEmergencyRecordVersionCompletedEventHandler(object sender, GetLatestEmergencyRecordVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetExactEmergencyRecordVersionCompletedEventHandler(object sender, GetExactEmergencyRecordVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetLatestEmergencyRecordCompletedEventHandler(object sender, GetLatestEmergencyRecordCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyRecordsByFilterCompletedEventHandler(object sender, GetEmergencyRecordsByFilterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertEmergencyDiagnosisOpsCompletedEventHandler(object sender, InsertEmergencyDiagnosisOpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateEmergencyDiagnosisOpsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteEmergencyDiagnosisOpsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyDiagnosisOpsOfPatientCompletedEventHandler(object sender, GetEmergencyDiagnosisOpsOfPatientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void InsertIncompatibilityCompletedEventHandler(object sender, InsertIncompatibilityCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void UpdateIncompatibilityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteIncompatibilityCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetIncompatibilitiesOfPatientCompletedEventHandler(object sender, GetIncompatibilitiesOfPatientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyIncompatibilitiesOfPatientCompletedEventHandler(object sender, GetEmergencyIncompatibilitiesOfPatientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void SaveEmergencyRecordHistoricalCompletedEventHandler(object sender, SaveEmergencyRecordHistoricalCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteEmergencyRecordByPatientIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteEmergencyMedicationByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetEmergencyMedicationByIDCompletedEventHandler(object sender, GetEmergencyMedicationByIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetRecordEntryFromEmergencyRecordIDCompletedEventHandler(object sender, GetRecordEntryFromEmergencyRecordIDCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteRecordEntryByEmergencyRecordIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void GetIncompatibilityByCodeCompletedEventHandler(object sender, GetIncompatibilityByCodeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    public delegate void DeleteEmergencyRecordEntryByIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
