/*
 * Declares the SOAP contract for participation management, covering patient participations, care
 * provider participations and care provider documents, which can be queried, created, updated,
 * deleted, activated and declined. Callers work with Int64 ids: the participation create methods
 * return one, and the get, delete, activate and decline methods take them. The methods prefixed
 * S3C repeat the create, update, delete, activate and decline operations with the same signatures
 * as their unprefixed counterparts. Care provider participations use the wrapper type from the
 * security namespace, while patient participations and documents use the business-object types.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.ContractManagement {
    using Dorrezo.Evlerio.Beo.ContractManagement;
    using Dorrezo.Evlerio.Security.Wrapper;

    /// <summary>
    /// ConformsTo is None, so unlike the bindings declared with Basic Profile 1.1, this binding
    /// claims no WS-I profile.
    /// </summary>
    [WebServiceBindingAttribute(Name="ContractManagementServiceBinding", Namespace="http://p4m.example/p4m", ConformsTo=WsiProfiles.None, EmitConformanceClaims=true)]
    public interface IContractManagementService : System.IDisposable {
        
        /// <summary>
        /// The patient and care provider participation filters are nullable, but the cost center id
        /// is always required.
        /// </summary>
        [WebMethod()]
        Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation[] GetAllPatientParticipations(System.Nullable<System.Int64> patientId, System.Nullable<System.Int64> careProviderParticipationID, System.Int64 costCenterId);
        
        /// <summary>
        /// Unlike the query above, the cost center is nullable here too, so all three filters are
        /// optional.
        /// </summary>
        [WebMethod()]
        System.Boolean ExistPatientParticipation(System.Nullable<System.Int64> patientId, System.Nullable<System.Int64> careProviderParticipationId, System.Nullable<System.Int64> costCenterId);
        
        [WebMethod()]
        Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation[] GetPatientParticipationsActiveAtSpecificTime(System.Int64 patientId, System.Int64 costCenterId, System.DateTime participationDate);
        
        /// <summary>
        /// Filters by a contract name string plus an optional participation id, in addition to the
        /// required care provider id.
        /// </summary>
        [WebMethod()]
        Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument[] GetAllCareProviderDocuments(System.Int64 careProviderId, string identifyingContractName, System.Nullable<System.Int64> careProviderParticipationID);

        [WebMethod()]
        System.Boolean CheckPatientParticipationExistance(System.Int64 careProviderParticipationId);

        /// <summary>
        /// Takes a participation id rather than a document id, so the removal is scoped to one care
        /// provider participation.
        /// </summary>
        [WebMethod()]
        void DeleteCareProviderDocuments(System.Int64 careProviderParticipationID);

        /// <summary>
        /// Returns the Int64 that other methods, such as the document queries and the deletion
        /// above, accept as a participation id.
        /// </summary>
        [WebMethod()]
        System.Int64 CreateCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation);

        [WebMethod()]
        void UpdateCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation);
        
        [WebMethod()]
        System.Int64 CreatePatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation);
        
        [WebMethod()]
        void UpdatePatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation);
        
        [WebMethod()]
        Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation GetPatientParticipation(System.Int64 patientParticipationId);
        
        /// <summary>
        /// The delete date is nullable and may be omitted.
        /// </summary>
        [WebMethod()]
        void DeletePatientParticipation(System.Int64 patientParticipationId, System.Nullable<System.DateTime> deleteDate);

        /// <summary>
        /// A single participation-from date is shared by every id in the array.
        /// </summary>
        [WebMethod()]
        void ActivatePatientParticipations(System.Int64[] patientParticipationIds, System.DateTime participationFrom);

        /// <summary>
        /// As with activation, the decline date applies to the whole batch of ids.
        /// </summary>
        [WebMethod()]
        void DeclinePatientParticipations(System.Int64[] patientParticipationIds, System.DateTime declineDate);
        
        [WebMethod()]
        void CreateCareProviderDocument(Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument document);
        
        [WebMethod()]
        void UpdateCareProviderDocument(Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument careProviderDocument);

        /// <summary>
        /// The S3C methods below keep the exact parameter and return types of their unprefixed
        /// counterparts.
        /// </summary>
        [WebMethod()]
        System.Int64 CreateS3CCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation);

        [WebMethod()]
        void UpdateS3CCareProviderParticipation(Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation participation);

        [WebMethod()]
        System.Int64 CreateS3CPatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation);

        [WebMethod()]
        void UpdateS3CPatientParticipation(Dorrezo.Evlerio.Beo.ContractManagement.PatientParticipation participation);

        [WebMethod()]
        void DeleteS3CPatientParticipation(System.Int64 patientParticipationId, System.Nullable<System.DateTime> deleteDate);

        [WebMethod()]
        void ActivateS3CPatientParticipations(System.Int64[] patientParticipationIds, System.DateTime participationFrom);

        [WebMethod()]
        void DeclineS3CPatientParticipations(System.Int64[] patientParticipationIds, System.DateTime declineDate);
    }
}
