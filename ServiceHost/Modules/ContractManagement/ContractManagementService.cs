using System;
using System.Web.Services;
using Microsoft.Web.Services3;

using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Dal.ContractManagement;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement;

namespace Dorrezo.Evlerio.ServerModule.ContractManagement
{
    /// <summary>
    /// Care provider and patient participations in care contracts (HZV/FaV, "HA", and the S3C
    /// contract partners) with the care providers' contract documents (061's client service and
    /// 094's DmpService through 083's proxy), over 103's ContractDataAccess.
    /// </summary>
    [WebService(Name = "ContractManagementService", Namespace = "http://dorrezo.de/p4m")]
    [Policy("ServerPolicy")]
    public class ContractManagementService : IContractManagementService
    {
        public PatientParticipation[] GetAllPatientParticipations(long? patientId, long? careProviderParticipationID, long costCenterId)
        {
            return Call(da => da.GetAllPatientParticipations(patientId, careProviderParticipationID, costCenterId).ToArray());
        }

        public bool ExistPatientParticipation(long? patientId, long? careProviderParticipationId, long? costCenterId)
        {
            return Call(da => da.ExistPatientParticipation(patientId, careProviderParticipationId, costCenterId));
        }

        public PatientParticipation[] GetPatientParticipationsActiveAtSpecificTime(long patientId, long costCenterId, DateTime participationDate)
        {
            return Call(da => da.GetPatientParticipationsActiveAtSpecificTime(patientId, costCenterId, participationDate).ToArray());
        }

        public CareProviderDocument[] GetAllCareProviderDocuments(long careProviderId, string identifyingContractName, long? careProviderParticipationID)
        {
            return Call(da => da.GetAllCareProviderDocuments(careProviderId, identifyingContractName, careProviderParticipationID).ToArray());
        }

        /// <summary>Whether any patient participation (not deleted) refers to the care provider participation.</summary>
        public bool CheckPatientParticipationExistance(long careProviderParticipationId)
        {
            return Call(da => da.ExistPatientParticipation(null, careProviderParticipationId, null));
        }

        public void DeleteCareProviderDocuments(long careProviderParticipationID)
        {
            Call(da => da.DeleteAllCareProviderDocuments(careProviderParticipationID));
        }

        public long CreateCareProviderParticipation(CareProviderParticipation participation)
        {
            return Call(da => da.CreateCareProviderParticipation(participation));
        }

        public void UpdateCareProviderParticipation(CareProviderParticipation participation)
        {
            Call(da => da.UpdateCareProviderParticipation(participation));
        }

        public long CreatePatientParticipation(PatientParticipation participation)
        {
            return Call(da => da.CreatePatientParticipation(participation));
        }

        public void UpdatePatientParticipation(PatientParticipation participation)
        {
            Call(da => da.UpdatePatientParticipation(participation));
        }

        public PatientParticipation GetPatientParticipation(long patientParticipationId)
        {
            return Call(da => da.GetPatientParticipation(patientParticipationId));
        }

        public void DeletePatientParticipation(long patientParticipationId, DateTime? deleteDate)
        {
            Call(da => da.DeletePatientParticipation(patientParticipationId, deleteDate));
        }

        public void ActivatePatientParticipations(long[] patientParticipationIds, DateTime participationFrom)
        {
            Call(da => da.ActivatePatienParticipation(patientParticipationIds, participationFrom));
        }

        public void DeclinePatientParticipations(long[] patientParticipationIds, DateTime declineDate)
        {
            Call(da => da.DeclineParticipation(patientParticipationIds, declineDate));
        }

        public void CreateCareProviderDocument(CareProviderDocument document)
        {
            Call(da => da.CreateCareProviderDocument(document));
        }

        public void UpdateCareProviderDocument(CareProviderDocument careProviderDocument)
        {
            Call(da => da.UpdateCareProviderDocument(careProviderDocument));
        }

        public long CreateS3CCareProviderParticipation(CareProviderParticipation participation)
        {
            return Call(da => da.CreateS3CCareProviderParticipation(participation));
        }

        public void UpdateS3CCareProviderParticipation(CareProviderParticipation participation)
        {
            Call(da => da.UpdateS3CCareProviderParticipation(participation));
        }

        public long CreateS3CPatientParticipation(PatientParticipation participation)
        {
            return Call(da => da.CreateS3CPatientParticipation(participation));
        }

        public void UpdateS3CPatientParticipation(PatientParticipation participation)
        {
            Call(da => da.UpdateS3CPatientParticipation(participation));
        }

        public void DeleteS3CPatientParticipation(long patientParticipationId, DateTime? deleteDate)
        {
            Call(da => da.DeleteS3CPatientParticipation(patientParticipationId, deleteDate));
        }

        public void ActivateS3CPatientParticipations(long[] patientParticipationIds, DateTime participationFrom)
        {
            Call(da => da.ActivateS3CPatienParticipation(patientParticipationIds, participationFrom));
        }

        public void DeclineS3CPatientParticipations(long[] patientParticipationIds, DateTime declineDate)
        {
            Call(da => da.DeclineS3CParticipation(patientParticipationIds, declineDate));
        }

        public void Dispose()
        {
        }

        /// <summary>Runs one call of the data layer on its own context.</summary>
        private static T Call<T>(Func<ContractDataAccess, T> call)
        {
            using (DbContext db = new DbContext())
                return call(new ContractDataAccess(db));
        }

        private static void Call(Action<ContractDataAccess> call)
        {
            using (DbContext db = new DbContext())
                call(new ContractDataAccess(db));
        }
    }
}
