using System;
using System.Linq;
using System.Web.Services;

using Microsoft.Web.Services3;

using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Dal.Ops;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;

using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using PatientRecordEntry = Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry;

namespace Dorrezo.Evlerio.ServerModule.Diagnoses
{
    /// <summary>
    /// The OPS catalogue, the user's own OPS and the OPS of the patients, over 103's Ops data
    /// access (served as "Ops").
    /// </summary>
    [WebService(Name = "OpsService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class OpsService : IOpsService
    {
        public CustomOps[] GetCustomOpsByCategoryId(long categoryId)
        {
            return ServiceCall.Run(db => new CustomOpsData(db).GetCustomOpsByCategoryId(categoryId).ToArray());
        }

        public CustomOps[] GetTop10CustomOpsByUser(CustomBase.Users users)
        {
            return ServiceCall.Run(db => new CustomOpsData(db).GetTop10CustomOpsByUser(users).ToArray());
        }

        public Ops GetOpsByKey(string key)
        {
            return ServiceCall.Run(db => new OpsData(db).GetOpsByKey(key));
        }

        public Ops[] GetOpsByParentOps(Ops ops)
        {
            return ServiceCall.Run(db => new OpsData(db).GetOpsByParentOps(ops).ToArray());
        }

        public Ops[] SearchOpsByKey(string searchKey)
        {
            return ServiceCall.Run(db => new OpsData(db).SearchOpsByKey(searchKey).ToArray());
        }

        public Ops[] SearchOpsByName(string searchName)
        {
            return ServiceCall.Run(db => new OpsData(db).SearchOpsByName(searchName).ToArray());
        }

        public Ops[] GetTop10OpsByUser(long userId)
        {
            return ServiceCall.Run(db => new OpsData(db).GetTop10OpsByUser(userId).ToArray());
        }

        public OpsChapter[] LoadOpsCatalog()
        {
            return ServiceCall.Run(db => new OpsChapterData(db).LoadOpsCatalog().ToArray());
        }

        public PatientOps[] GetAllOpsOfPatient(long patientId)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).GetAllOpsOfPatient(patientId).ToArray());
        }

        public PatientRecordEntry SavePatientOpsAndPhrEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).SavePatientOpsAndPhrEntry(entry));
        }

        public PatientRecordEntry EditPatientOpsAndPhrEntry(PatientRecordEntry entry)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).EditPatientOpsAndPhrEntry(entry));
        }

        public PatientRecordEntry[] DeletePatientOpsAndPhrEntry(long[] patientOpsIds)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).DeletePatientOpsAndPhrEntry(patientOpsIds));
        }

        public EmergencyDiagnosisOps[] GetAllEmergencyOpsOfPatient(long patientId)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).GetAllEmergencyOpsOfPatient(patientId).ToArray());
        }

        public PatientOps ValidateOpsString(string opsText, Patient patient, long userId, DateTime date)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).ValidateOpsString(opsText, patient, userId, date));
        }

        public bool PatientOpsAlreadyExists(PatientOps patientOps)
        {
            return ServiceCall.Run(db => new PatientOpsData(db).PatientOpsAlreadyExists(patientOps));
        }

        public void Dispose()
        {
        }
    }
}
