/*
 * Declares the security service's SOAP operations as an interface, with each member marked as a
 * web method. Reads return wrapper or S3C objects, a DataSet or raw bytes. Writes are Create,
 * Update, Delete and Set calls for organisations, care providers, cost centres, groups, users,
 * bank accounts, document texts, dunning states, insurance contracts, annexes and header/footer
 * templates. Many Create calls return a long, and most updates return nothing.
 */
namespace Dorrezo.Evlerio.Security {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Security.Wrapper;
    using Dorrezo.Evlerio.Security.S3C;
    
    
    /// <summary>
    /// Name and Namespace identify the SOAP binding these operations belong to. ConformsTo with
    /// EmitConformanceClaims set to true makes the service description claim WS-I Basic Profile 1.1
    /// conformance.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="SecurityBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IAccessControlStorage
    {
        /// <summary>
        /// Returns an untyped DataSet, so callers find tables and columns by name rather than
        /// through typed members.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        System.Data.DataSet GetWorld();

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract[] GetAllIntegratedCareContracts(bool includingRules);

        /// <summary>
        /// Takes the same includingRules flag as the call above but returns raw bytes instead of
        /// IntegratedCareContract objects, leaving decoding to the caller.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        byte[] GetAllIntegratedCareContractsZip(bool includingRules);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.Wrapper.AllValidators GetAllValidators();

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContracts();

        /// <summary>
        /// Unlike the IntegratedCareContracts pair, this Zip variant has the same
        /// S3CDataContainer[] return type as the plain call.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContractsZip();

        /// <summary>
        /// Filters by a date and a bsnr string; its Zip variant below keeps the same parameters and
        /// return type.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContractsByBSNR(System.DateTime date, string bsnr);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContractsByBSNRZip(System.DateTime date, string bsnr);

        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation[] GetAllCareProviderParticipations(long careProviderId);

        [System.Web.Services.WebMethodAttribute()]
        long CreateCareProvider(long organisationID, CareProviderData data);

        /// <summary>
        /// Update addresses the record by id alone. Delete also takes a ToDelete flag, whose
        /// handling is left to the service.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void UpdateCareProvider(long id, CareProviderData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCareProvider(long id, bool ToDelete);

        [System.Web.Services.WebMethodAttribute()]
        long CreateCostCenter(long organisationID, CostCenterData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateCostCenter(long id, CostCenterData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCostCenter(long id, bool ToDelete);

        /// <summary>
        /// Unlike the other Create calls, a group is created under a care provider id rather than
        /// an organisation id.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        long CreateGroup(long careProviderID, GroupData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateGroup(long id, GroupData data);

        /// <summary>
        /// Takes only the id with no ToDelete flag, as DeleteOrganisation does.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteGroup(long id);

        /// <summary>
        /// The only Create call here that takes a data object with no parent id, the organisation
        /// being the top of the id chain.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        long CreateOrganisation(OrganisationData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateOrganisation(long id, OrganisationData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteOrganisation(long id);

        [System.Web.Services.WebMethodAttribute()]
        long CreateUser(long organisationID, UserData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateUser(long id, UserData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteUser(long id, bool ToDelete);

        /// <summary>
        /// Each Set call pairs one id with an array.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void SetUserGroup(long userID, long[] groupIDs);

        [System.Web.Services.WebMethodAttribute()]
        void SetGroupGroup(long groupID, long[] groupIDs);

        [System.Web.Services.WebMethodAttribute()]
        void SetGroupUser(long groupID, long[] userIDs);

        [System.Web.Services.WebMethodAttribute()]
        void SetGroupCareProvider(long groupID, long[] careProviderIDs);

        /// <summary>
        /// Unlike the other Set calls, rights are passed as strings rather than long ids.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void SetGroupRight(long groupID, string[] rights);

        /// <summary>
        /// Deletes by passing the whole data object rather than an id.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteAbrechnungsInfo(AbrechnungsInfoData abrechnungsInfo);

        [System.Web.Services.WebMethodAttribute()]
        long CreateAbrechnungsInfo(AbrechnungsInfoData data);

        /// <summary>
        /// The three relation calls take only the data object, with no separate id, and all return
        /// nothing.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void CreateCostCenterUserRelation(CostCenterUserRelationData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCostCenterUserRelation(CostCenterUserRelationData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateCostCenterUserRelation(CostCenterUserRelationData data);

        [System.Web.Services.WebMethodAttribute()]
        long CreateBankAccountWithPartyID(BankAccountData data);

        /// <summary>
        /// Returns a bool, as DeleteDocumentText, DeleteDunningState and DeleteHFTemplate do, while
        /// the other deletes are void.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        bool DeleteBankAccount(BankAccountData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateBankAccount(BankAccountData data);

        /// <summary>
        /// A party bank account link is addressed by the partyId and bankAccountId pair. Create and
        /// update also carry a descriptor and an enabled flag, while delete needs only the pair.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void CreatePartyBankAccount(long partyId, long bankAccountId, string descriptor, bool enabled);

        [System.Web.Services.WebMethodAttribute()]
        void UpdatePartyBankAccountID(long partyId, long bankAccountId, string descriptor, bool enabled);

        [System.Web.Services.WebMethodAttribute()]
        void DeletePartyBankAccount(long partyId, long bankAccountId);

        [System.Web.Services.WebMethodAttribute()]
        long CreateDocumentText(DocumentTextData data);

        [System.Web.Services.WebMethodAttribute()]
        bool DeleteDocumentText(DocumentTextData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateDocumentText(DocumentTextData data);

        [System.Web.Services.WebMethodAttribute()]
        long CreateDunningState(DunningStateData data);

        [System.Web.Services.WebMethodAttribute()]
        bool DeleteDunningState(DunningStateData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateDunningState(DunningStateData data);

        [System.Web.Services.WebMethodAttribute()]
        long CreateInsuranceContract(InsuranceContractData data);

        [System.Web.Services.WebMethodAttribute()]
        void UpdateInsuranceContract(InsuranceContractData data);

        /// <summary>
        /// Deletes by id, while Create and Update for insurance contracts take the data object.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void DeleteInsuranceContractByID(long id);

        /// <summary>
        /// Takes and returns CareProviderNumberData arrays.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        CareProviderNumberData[] UpdateCareProviderNumbers(CareProviderNumberData[] items);

        /// <summary>
        /// Returns a generic List rather than the arrays the other collection reads use.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CauseOfCancellation> GetAllCauseOfCancellation();

        [System.Web.Services.WebMethodAttribute()]
        void RefreshLicenseKey();

        /// <summary>
        /// The annex id is passed separately from the data. DeleteUndeleteCostCenterAnnex below
        /// takes a SetDisabled flag instead of removing by id alone.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void UpdateCostCenterAnnex(long AnnexId, CostCenterAnnexData data);

        [System.Web.Services.WebMethodAttribute()]
        long CreateCostCenterAnnex(CostCenterAnnexData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteUndeleteCostCenterAnnex(long AnnexId, bool SetDisabled);

        [System.Web.Services.WebMethodAttribute()]
        void CreateCostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data);

        /// <summary>
        /// Create and Update return a HeaderFooterTemplateData object rather than a long, while
        /// Delete returns a bool.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        HeaderFooterTemplateData CreateHFTemplate(HeaderFooterTemplateData data);

        [System.Web.Services.WebMethodAttribute()]
        bool DeleteHFTemplate(HeaderFooterTemplateData data);

        [System.Web.Services.WebMethodAttribute()]
        HeaderFooterTemplateData UpdateHFTemplate(HeaderFooterTemplateData data);

        /// <summary>
        /// The Save calls take and return arrays, and their matching Delete calls take arrays and
        /// return nothing.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        CareProviderASVNumberData[] SaveCareProviderASVNumbers(CareProviderASVNumberData[] items);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCareProviderASVNumbers(CareProviderASVNumberData[] items);

        [System.Web.Services.WebMethodAttribute()]
        CareProviderHzVICodeData[] SaveCareProviderHzVICodes(CareProviderHzVICodeData[] items);

        [System.Web.Services.WebMethodAttribute()]
        void DeleteCareProviderHzVICodes(CareProviderHzVICodeData[] items);
    }
}
