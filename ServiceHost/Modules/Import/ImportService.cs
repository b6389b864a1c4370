using System;
using System.Collections.Generic;
using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Dal.Diagnoses;
using Dorrezo.Evlerio.Dal.PatientManagement;
using Dorrezo.Evlerio.Module.Import;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Import.Contract;

namespace Dorrezo.Evlerio.ServerModule.Import
{
    // Beo's Patient and the security wrapper's contract types (the wrapper's Diagnosis would hide Beo's).
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using IntegratedCareContract = Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract;
    using HealthInsurance = Dorrezo.Evlerio.Security.Wrapper.HealthInsurance;

    /// <summary>
    /// The patient import of 012 (served as "Import"): each patient a BDT or CSV file names is
    /// created in the request's cost center with its insurance card and its permanent diagnoses
    /// (103's DataAccessPatient, DataAccessKvk, PermanentDiagnosisData), one transaction a
    /// patient. Where the filter names a contract instead of all patients, only the possible
    /// participants are imported: those whose card's IK is one of the contract's main health
    /// insurances in the cost center's KV region (the last seven digits, as 100's participation
    /// check compares them).
    /// </summary>
    [WebService(Name = "Import", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class ImportService : IImportService
    {
        [WebMethod]
        public ImportResponse ImportPatientData(ImportRequest request)
        {
            ImportResponse response = new ImportResponse { Errors = new List<ImportError>() };
            List<string> contractIks = request.FilterOptions == null || request.FilterOptions.AllPatients
                ? null : ContractIks(request.CostCenterId, request.FilterOptions.IdentifyingContractName);
            foreach (Patient patient in request.Patients ?? new List<Patient>())
            {
                if (contractIks != null && (patient.KVK == null || !contractIks.Contains(LastSeven(patient.KVK.IK))))
                    continue;
                using (DbContext db = new DbContext())
                {
                    try
                    {
                        db.BeginTransaction();
                        Create(db, request.CostCenterId, patient);
                        db.Commit();
                        response.ImportedPatientCount++;
                    }
                    catch (Exception exc)
                    {
                        if (db.InTransaction)
                            db.Rollback();
                        response.FaultyPatientCount++;
                        response.Errors.Add(new ImportError(patient.Name + ", " + patient.FirstName + " (" + patient.BirthDate + "): " + exc.Message, (int)ImportErrorType.Error));
                    }
                }
            }
            return response;
        }

        private static void Create(DbContext db, long costCenterId, Patient patient)
        {
            patient.CostCenterId = costCenterId;
            new DataAccessPatient(db, World.Instance.CurrentUser.Organisation.ID).CreateNewPatient(patient);
            if (patient.KVK != null)
            {
                patient.KVK.PatientID = patient.PatientID;
                patient.KVK.CostCenterId = costCenterId;
                new DataAccessKvk(db).InsertKVK(patient.KVK);
            }
            if (patient.PermanentDiagnoses == null)
                return;
            PermanentDiagnosisData permanent = new PermanentDiagnosisData(db);
            foreach (PermanentDiagnosis diagnosis in patient.PermanentDiagnoses)
            {
                // The file gives the code; the catalogue's diagnosis where it holds the code.
                Diagnosis catalogue = new DiagnosisData(db).GetDiagnosisByFK6001(diagnosis.FK3673) ?? new Diagnosis { FK6001 = diagnosis.FK3673 };
                diagnosis.PatientId = patient.PatientID;
                diagnosis.CustomDiagnosis = new CustomDiagnosis(0, catalogue.FK6100, diagnosis.FK3674, diagnosis.FK3675, diagnosis.FK3676, diagnosis.FK3677,
                    patient.PatientID, null, World.Instance.CurrentUser.ID, DateTime.Now, catalogue);
                diagnosis.PermanentDiagnosisId = permanent.SavePermanentDiagnosis(diagnosis);
            }
        }

        /// <summary>The IKs (last seven digits) of the contract's main health insurances; none for an unknown contract.</summary>
        private static List<string> ContractIks(long costCenterId, string identifyingContractName)
        {
            List<string> iks = new List<string>();
            IntegratedCareContract contract = World.Instance.IntegratedCareContracts == null ? null
                : World.Instance.IntegratedCareContracts.getIntegratedCareContract(costCenterId, identifyingContractName, DateTime.Today);
            if (contract != null)
                foreach (HealthInsurance insurance in contract.MainHealthInsurances.GetList(contract.GetKVRegion(CostCenter.FindByID(costCenterId))))
                    iks.Add(LastSeven(insurance.Ik));
            return iks;
        }

        private static string LastSeven(string ik)
        {
            ik = ik ?? string.Empty;
            return ik.Length > 7 ? ik.Substring(ik.Length - 7, 7) : ik;
        }

        /// <summary>
        /// 012's HzV participant import. 103 holds no data access for it, and its caller leaves
        /// open which participants the service reports as activated (result type 6) or not
        /// (types 3, 4, 5), so it answers with a fault.
        /// </summary>
        [WebMethod]
        public ParticipantImportResponse ImportParticipantData(ParticipantImportRequest request)
        {
            throw new NotSupportedException("The participant import is not served.");
        }

        public void Dispose()
        {
        }
    }
}
