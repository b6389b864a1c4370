using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.HausarztPlus.Teilnahmeerklaerung;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Fxr.Foundation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Win;
using Dorrezo.FormDesigner.FormElements;
using TXTextControl;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Provides access to the Hausarzt Plus functionality.
    /// </summary>
    public interface IHausarztPlusService : IContractManagementService, IService, Dorrezo.Common.Services.ICommonService
    {
        #region HausarztPlus Custom Options

        /// <summary>
        /// Adds <see cref="HausarztPlusDynFormInfo"/> to temporary cache.
        /// </summary>
        /// <param name="instanceId">The instance id.</param>
        /// <param name="info">The info.</param>
        void AddDynFormInfo(string instanceId, object info);

        /// <summary>
        /// Returns the <see cref="HausarztPlusDynFormInfo"/> object that was added temporarily from <see cref="AddDynFormInfo"/> function.
        /// </summary>
        /// <param name="instanceId"></param>
        /// <param name="removeInfo">Removes the cached object if <c>true</c>, leaves it in the cache if <c>false</c>.</param>
        /// <returns></returns>
        object GetDynFormInfo(string instanceId, bool removeInfo);

        /// <summary>
        /// Clears the Dynfom infos.
        /// </summary>
        void ClearDynFormInfos();

        /// <summary>
        /// Sets the multi morbi statistic visibility.
        /// </summary>
        /// <param name="patient">The patient.</param>
        void SetMultiMorbiStatisticVisibility(Patient patient);

        /// <summary>
        /// Gets or sets the name of the temporarily selected identifying.
        /// </summary>
        /// <value>
        /// The name of the temporarily selected identifying.
        /// </value>
        string TemporarilySelectedIdentifyingName { get; set; }

        /// <summary>
        /// Gets or sets the temporarily selected care provider.
        /// </summary>
        /// <value>
        /// The temporarily selected care provider.
        /// </value>
        CareProvider TemporarilySelectedCareProvider { get; set; }

        /// <summary>
        /// Gets or sets the temporary data binding care provider number.
        /// </summary>
        /// <value>
        /// The temporary data binding care provider number.
        /// </value>
        string TemporaryDataBindingCareProviderNumber{ get; set;}

        /// <summary>
        /// Gets the temporary leistung search validation info.
        /// </summary>
        /// <value>
        /// The temporary leistung search validation info.
        /// </value>
        LeistungSearchValidationInfo TemporaryLeistungSearchValidationInfo { get; }

        #endregion

        /// <summary>
        /// Checks whether the patient has a modul contract.
        /// </summary>
        /// <param name="identifyingName">The identifying name of the contract.</param>
        /// <param name="patientId">The patient id.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="date">The date.</param>
        /// <returns><c>true</c> if the patient has the modul contract; otherwise, <c>false</c>.</returns>
        bool GetPatientHasModulContract(string identifyingName, long patientId, long costCenterId, DateTime date);

        /// <summary>
        /// Based on a <c>true</c> return value of the <see cref="GetPatientHasModulContract"/> method
        /// the <see cref="LeistungsZifferModulService"/> is used to return the <see cref="Blankoziffer"/>s 
        /// that are valid (i.e. in the contract validity period).
        /// </summary>
        /// <param name="r"><see cref="BlankoZifferRequest"/></param>
        /// <returns>List of valid <see cref="Blankoziffer"/>s  for a certain period (ValidFrom and ValidUntil).</returns>
        List<Blankoziffer> GetBlankoZiffern(BlankoZifferRequest r);

        /// <summary>
        /// Based on a <c>true</c> return value of the <see cref="GetPatientHasModulContract"/> method
        /// the <see cref="LeistungsZifferModulService"/> is used to return the <see cref="Blankoziffer"/>s 
        /// that are valid (i.e. in the contract validity period).
        /// </summary>
        /// <param name="r"><see cref="BlankoZifferRequest"/></param>
        /// <returns>List of valid <see cref="Blankoziffer"/>s  for a certain period (ValidFrom and ValidUntil).</returns>
        List<Blankoziffer> GetBlankoZiffernAsLeistungZiffer(BlankoZifferRequest r);

        /// <summary>
        /// Commits <see cref="Blankoziffer"/> to the database.
        /// </summary>
        /// <param name="cypher"><see cref="Blankoziffer"/></param>
        /// <returns>ID of <c>cypher</c>.</returns>
        long BlankoZifferToDB(Blankoziffer cypher);

        /// <summary>
        /// Deletes <see cref="Blankoziffer"/> from database.
        /// </summary>
        /// <param name="blankoZifferId">ID of <see cref="Blankoziffer"/>.</param>
        void BlankoZifferDelete(long blankoZifferId);

        /// <summary>
        /// Returns a list of matching patient ic contracts which match the patient on base of the current confirmed insurances.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <returns>List of identifying contract names.</returns>
        List<string> GetMatchingPatientIntegratedCareContracts(Patient patient, long costCenterId, long? careProviderID);

        /// <summary>
        /// Returns a list of matching patient ic contracts which match the patient on base of the current confirmed insurances.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="date">The date.</param>
        /// <returns>List of identifying contract names.</returns>
        List<string> GetMatchingPatientIntegratedCareContracts(Patient patient, long costCenterId, long? careProviderID, DateTime? date);

        /// <summary>
        /// Gets the cost center denied contracts by filter. If patient id and cost center id are empty the result is empty too.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <returns>List of denied contracts.</returns>
        List<DeniedContract> GetDeniedContracts(long patientId, long costCenterId);

        /// <summary>
        /// Returns a data transfer object containing all data that is needed to determine the correct name and <see cref="PatientContractUiData.ValidFrom"/> date for a patient contract form.
        /// </summary>
        /// <param name="patientId">The patient's ID.</param>
        /// <param name="costCenterId">The cost center's ID.</param>
        /// <param name="careProviderId">The care provider's ID.</param>
        /// <param name="schein">The schein.</param>
        /// <param name="contractRevisionDate">Date when the contract was revised.</param>
        /// <returns><see cref="PatientContractUiData"/></returns>
        PatientContractUiData GetPatientContractUiData(long patientId, long costCenterId, long careProviderId, Schein schein, DateTime contractRevisionDate);

        /// <summary>
        /// Gets the not send patient participation contracts.
        /// </summary>
        /// <returns></returns>
        


        List<string> GetNotSendPatientParticipationContracts();

        /// <summary>
        /// Returns the id of the main insurance.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <returns></returns>
        string GetPatientMainIk(long patientId);

        /// <summary>
        /// Returns the id of the main insurance.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <returns></returns>
        string GetPatientMainIk(Patient patient);

        /// <summary>
        /// Checks if a patient has a certain contract software function.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="identifyingName">The identifying name of the contract to use.</param>
        /// <param name="date">The date for the client request.</param>
        /// <param name="functionNumber">The function number to check.</param>
        bool CheckPatientContractSoftwareFunction(long patientId, string identifyingName, DateTime date, string functionNumber);

        /// <summary>
        /// Checks if a patient has a certain contract software function.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="identifyingName">The identifying name of the contract to use.</param>
        /// <param name="date">The date for the client request.</param>
        /// <param name="functionNumber">The function number to check.</param>
        bool CheckPatientContractSoftwareFunction(Patient patient, string identifyingName, DateTime date, string functionNumber);

        /// <summary>
        /// Checks if a patient has a certain contract software function.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="costCenterId">The id of the cost center that creates the participation.</param>
        /// <param name="functionNumber">The function number to check.</param>
        /// <param name="date">The date for the client request.</param>
        bool CheckPatientContractSoftwareFunction(Patient patient, long costCenterId, DateTime date, string functionNumber);

        /// <summary>
        /// Checks if a patient has a certain contract software function.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="costCenterId">The id of the cost center that creates the participation.</param>
        /// <param name="date">The date for the client request.</param>
        /// <param name="allowRequested">Allow a patient participation in status "requested"</param>
        /// <param name="functionNumber">The function number to check.</param>
        bool CheckPatientContractSoftwareFunction(Patient patient, long costCenterId, DateTime date, bool allowRequested, string functionNumber);

        /// <summary>
        /// Checks if a  contract has a certain contract software function.
        /// </summary>
        /// <param name="identifyingName">The identifying name of the contract to use.</param>
        /// <param name="functionNumber">The function number to check.</param>
        bool CheckContractSoftwareFunction(string identifyingName, string functionNumber);

        /// <summary>
        /// Checks if a  contract has a certain contract software function.
        /// </summary>
        /// <param name="identifyingName">The identifying name of the contract to use.</param>
        /// <param name="date"></param>
        /// <param name="functionNumber">The function number to check.</param>
        bool CheckContractSoftwareFunction(string identifyingName, DateTime date, string functionNumber);

        /// <summary>
        /// Gets the cyphers.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <returns></returns>
        List<Leistungsziffer> GetCyphers(CypherRequest r);

        /// <summary>
        /// Creates the denied contract.
        /// </summary>
        /// <param name="deniedContract">The denied contract.</param>
        void CreateDeniedContract(DeniedContract deniedContract);

        /// <summary>
        /// Deletes the denied contract.
        /// </summary>
        /// <param name="deniedContract">The denied contract.</param>
        void DeleteDeniedContract(DeniedContract deniedContract);

        /// <summary>
        /// Raised when Scheine have been accounted. ThrowScheineAccounted raises it with the
        /// affected Schein IDs, and the IDs returned by CloseCompleteAccountedPreQuarterScheine are
        /// the kind of list expected. Subscribers must unsubscribe, because this service outlives
        /// most views and would otherwise keep them alive.
        /// </summary>
        event EventHandler<Services.ScheineAccountedEventArgs> ScheineAccounted;

        /// <summary>
        /// Processes the audit.
        /// </summary>
        /// <param name="costCenterID">The cost center id.</param>
        /// <param name="careProviderID">The care provider id.</param>
        /// <param name="scheinIds">The schein ids.</param>
        /// <param name="leistungen">The leistungen.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        IList<AuditResultLog> ProcessAudit(long costCenterID, long careProviderID, long[] scheinIds, Leistung[] leistungen, AccountingType accountingType, IWin32Window owner);

        /// <summary>
        /// Processes the full audit.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="identifyingContractName">Name of the identifying contract.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        IList<AuditResultLog> ProcessFullAudit(long costCenterID, long careProviderID, string identifyingContractName, AccountingType accountingType, IWin32Window owner);

        /// <summary>
        /// Processes the full audit.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="identifyingContractName">Name of the identifying contract.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="quarterToUse">The quarter to use.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        IList<AuditResultLog> ProcessFullAudit(long costCenterID, long careProviderID, string identifyingContractName, AccountingType accountingType, Quarter quarterToUse, IWin32Window owner);

        /// <summary>
        /// Processes the full audit.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<AuditResultLog> ProcessFullAudit(long costCenterID, long careProviderID, AccountingType accountingType, IWin32Window owner);

        /// <exception cref="Exception"></exception>
        /// <summary>
        /// Processes the full audit.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="quarterToUse">The quarter to use.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        IList<AuditResultLog> ProcessFullAudit(long costCenterID, long careProviderID, AccountingType accountingType, Quarter quarterToUse, IWin32Window owner);

        /// <summary>
        /// Processes the account.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="leistungIds">The leistung ids.</param>
        /// <param name="dispatchType">A value indicating the way the account will be transmitted.</param>
        /// <param name="closeFullyAccountedScheine">if set to <c>true</c> [close fully accounted scheine].</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<Account> ProcessAccount(long costCenterID, long careProviderID, List<long> leistungIds, DispatchType dispatchType, bool closeFullyAccountedScheine, AccountingType accountingType, IWin32Window owner);

        /// <summary>
        /// Processes the leistung audit.
        /// </summary>
        /// <param name="costCenterID">The cost center ID.</param>
        /// <param name="careProviderID">The care provider ID.</param>
        /// <param name="identrifyingContractName">Name of the identrifying contract.</param>
        /// <param name="patient">The patient.</param>
        /// <param name="leistung">The leistung.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        AuditResultLog ProcessLeistungAudit(long costCenterID, long careProviderID, string identrifyingContractName, Patient patient, Leistung leistung, AccountingType accountingType, IWin32Window owner);

        /// <summary>
        /// Processes the schein audit.
        /// </summary>
        /// <param name="schein">The schein.</param>
        /// <param name="accountingType">if set to <c>true</c> [is test run].</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<AuditResultLog> ProcessScheinAudit(IvSchein schein, AccountingType accountingType, IWin32Window owner);

        /// <summary>
        /// Saves the account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="owner">The owner.</param>
        void SaveAccount(Account account, IWin32Window owner);

        /// <summary>
        /// Saves the account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="closeFullyAccountedScheine">if set to <c>true</c> [close fully accounted scheine].</param>
        /// <param name="owner">The owner.</param>
        /// <param name="closedScheine">The closed scheine.</param>
        void SaveAccount(Account account, bool closeFullyAccountedScheine, IWin32Window owner, out List<IvSchein> closedScheine);

        /// <summary>
        /// Saves the account.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="closeFullyAccountedScheine">if set to <c>true</c> [close fully accounted scheine].</param>
        /// <param name="owner">The owner.</param>
        void SaveAccount(Account account, bool closeFullyAccountedScheine, IWin32Window owner);

        /// <summary>
        /// Gets the accounts by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<Account> GetAccountsByFilter(AccountSearchFilter filter, IWin32Window owner);

        /// <summary>
        /// Gets the account by ID.
        /// </summary>
        /// <param name="accountID">The account ID.</param>
        /// <param name="deepRequest">[<c>true</c>], if the request will be fully loaded ([<c>leistung</c>] and [<c>leistung zifferns</c>] too)</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        Account GetAccountByID(long accountID, bool deepRequest, IWin32Window owner);

        /// <summary>
        /// Gets the accounts by leistung id.
        /// </summary>
        /// <param name="leistungID">The leistung id.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        List<Account> GetAccountsByLeistungID(long leistungID, IWin32Window owner);

        /// <summary>
        /// Gets the accounting state for leistung.
        /// </summary>
        /// <param name="leistungID">The leistung id.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        AccountingState GetAccountingStateForLeistung(long leistungID, IWin32Window owner);

        /// <summary>
        /// Gets the accounting state for leistung.
        /// </summary>
        /// <param name="leistungID">The leistung ID.</param>
        /// <param name="referenceDate">The reference date.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        AccountingState GetAccountingStateForLeistung(long leistungID, DateTime referenceDate, IWin32Window owner);

        /// <summary>
        /// Determines if a delete of a leistung can be done considering the accounting state and retrieve information if available.
        /// </summary>
        /// <param name="scheinId"></param>
        /// <param name="date"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        AccountingState CanFavLeistungDeleteWithInfo(long scheinId, DateTime date, AccountingState state);


        /// <summary>
        /// Checks whether the message regarding a quarter-overlapping schein/leistung needs to be added.
        /// </summary>
        /// <param name="scheinId">The schein ID.</param>
        /// <param name="date">The leistung date.</param>
        /// <param name="ABRDMessageKey">The message key of the ABRD transmission from which to check for.</param>
        /// <returns><c>True</c> if the message needs to be added. Otherwise, <c>False</c>.</returns>
        bool IsMessageNeeded(long scheinId, DateTime date, string ABRDMessageKey);

        /// <summary>
        /// Returns the accounts that match the filter, as the shipping history. It uses the same
        /// AccountSearchFilter as GetAccountsByFilter, so a filter built for one can be reused for
        /// the other. The owner window parents any dialog that is shown.
        /// </summary>
        List<Account> GetShippingHistory(AccountSearchFilter filter, IWin32Window owner);

        /// <summary>
        /// Checks if account name exists already
        /// </summary>
        /// <param name="accountName">Account name.</param>
        /// <param name="owner">The owner.</param>
        /// <returns><c>true/false</c></returns>
        bool CheckAccountNameExists(string accountName, IWin32Window owner);

        /// <summary>
        /// Validates the name of the account.
        /// </summary>
        /// <param name="accountName">Name of the account.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>if a valid account name is supplied the unchanged accountName</returns>
        string ValidateAccountName(string accountName, IWin32Window owner);

        

        /// <summary>
        /// Gets the leistung additional accounting data.
        /// </summary>
        /// <param name="leistungen">The leistungen.</param>
        /// <returns></returns>
        List<LeistungAdditionalData> GetLeistungAdditionalAccountingData(Leistung[] leistungen);

        /// <summary>
        /// Determines if the specified ziffer is a practice fee ziffer.
        /// </summary>
        /// <param name="ziffer">The ziffer.</param>
        /// <returns>
        ///         <c>true</c> if the specified ziffer is practice fee ziffer; otherwise, <c>false</c>.
        /// </returns>
        bool IsPracticeFeeZiffer(string ziffer);

        /// <summary>
        /// Shows the contract dependent dialog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="contractIdentifier">The contract identifier.</param>
        /// <returns></returns>
        DialogResult ShowContractDependentDialog(IWin32Window owner, string contractIdentifier);

        /// <summary>
        /// Closes complete accounted pre quarter scheine.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="identifyingName">Name of the identifying.</param>
        List<long> CloseCompleteAccountedPreQuarterScheine(long costCenterId, long careProviderId, string identifyingName);

        /// <summary>
        /// Raises the ScheinesAccounted event.
        /// </summary>
        void ThrowScheineAccounted(List<long> scheinIds);

        /// <summary>
        /// Gets the patient participation send infos by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of commited <see cref="PatientParticipationSendInfo"/> elements</returns>
        List<PatientParticipationSendInfo> GetPatientParticipationSendInfosByFilter(PatientParticipationSendInfoFilter filter);

        /// <summary>
        /// Saves the patient participation send infos.
        /// </summary>
        /// <param name="sendInfos">The send infos list.</param>
        /// <returns>List of commited <see cref="PatientParticipationSendInfo"/> elements</returns>
        List<PatientParticipationSendInfo> SavePatientParticipationSendInfos(List<PatientParticipationSendInfo> sendInfos);

        /// <summary>
        /// Gets the care providers with existing contract participations.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="contracts">The contracts.</param>
        /// <returns>List of found participation bsnr</returns>
        List<long> GetCareProviderOfContractParticipations(long costCenterId, List<string> contracts);

        /// <summary>
        /// Checks the patient record entry was sent.
        /// </summary>
        /// <param name="patientRecordId">The patient record id.</param>
        /// <returns></returns>
        bool CheckPatientRecordEntryWasSent(long patientRecordId);

        /// <summary>
        /// Checks if the AU has been succesfully sent to OBVINOR
        /// </summary>
        /// <param name="rowId">The row id</param>
        /// <returns></returns>
        bool CheckAUSentToOBVINOR(long rowId);
        #region Accounting Win Support Only Functions

        /// <summary>
        /// Successes if no errors are found in audit.
        /// </summary>
        /// <param name="accounts">The accounts.</param>
        /// <returns></returns>
        bool ExtractAndShowAccountingErrors(List<Account> accounts);

        #endregion

        #region private account

        /// <summary>
        /// First it saves the Data to the Cache,the fills it to a document, writes the necessary 
        /// infos back to <see cref="AccountingDataCacheRequest"/> of the returned <see cref="AccountingDataCacheResponse"/>
        /// write it to cache and returns the <see cref="PatientPrivateLiquidationDocument"/>
        /// </summary>
        /// <param name="adcr">The <see cref="AccountingDataCacheRequest"/></param>
        /// <param name="owner">The hosting window</param>
        /// <returns>A <see cref="AccountingDataCacheResponse"/> document <c>null</c> any fault exists</returns>
        AccountingDataCacheResponse ProcessPrivatAccount(AccountingDataCacheRequest adcr, IWin32Window owner);
        #endregion

        #region Wrapper for EBM, et al.

        /// <summary>
        /// Adapts the form name used for the background or printing, as not all forms were created identical (different dates) in the setups.
        /// </summary>
        /// <param name="icfName">Name of the icf.</param>
        /// <param name="icfValidFrom">The icf valid from.</param>
        void AdaptIcfFormForBackgroundPrintSettings(ref string icfName, ref DateTime icfValidFrom);

        #endregion

        #region PDF Print

        /// <summary>
        /// Shows the PDF in the default Adobe viewer.
        /// </summary>
        /// <param name="pdfName"></param>
        void ShowPdf(string pdfName);

        /// <summary>
        /// Shows the PDF in the default Adobe viewer.
        /// </summary>
        /// <param name="pdfName"></param>
        /// <param name="viewerCaption"></param>
        void ShowPdf(string pdfName, string viewerCaption);

        /// <summary>
        /// Prints the PDF.
        /// </summary>
        /// <param name="pdfName"></param>
        void PrintPdf(string pdfName);

        #endregion PDF Print

        #region Fav Create HP pat from waiting (PRV-1173):

        /// <summary>
        /// Prints the possible hp patient search result.
        /// </summary>
        /// <param name="result">The resul tto print.</param>
        void PrintPossibleHpPatientSearchResult(DataTable result);

        /// <summary>
        /// Preview/Print the list given. With response-SMS.
        /// </summary>
        /// <param name="table">The DataTable to print.</param>
        void PreviewPrintPossibleHpPatientList(DataTable table);
        #endregion

        #region Open Patient participation view (PRV-1313)

        /// <summary>
        /// Shows the potential patient participation.
        /// </summary>
        event EventHandler ShowPotentialPatientParticipationCalled;

        /// <summary>
        /// Shows the potential patient participation.
        /// </summary>
        void ShowPotentialPatientParticipation();

        #endregion

        #region Additional Leistung Data

        /// <summary>
        /// Gets the patient additional data.
        /// </summary>
        /// <param name="leistungAdditionalDataRequest">The leistung additional data request.</param>
        /// <returns>*</returns>
        LeistungAdditionalDataResponse GetLeistungAdditionalData(LeistungAdditionalDataRequest leistungAdditionalDataRequest);

        /// <summary>
        /// Checks whether the WELDELOR version has expired.
        /// </summary>
        /// <returns>A MessageText if the Version has expired, otherwise an empty string</returns>
        string CheckIfWELDELORVersionHasExpired();

        /// <summary>
        /// Check the connection to WELDELOR
        /// </summary>
        /// <returns>true if the connection is working, otherwise false</returns>
        bool CheckWELDELORConnectivity(bool IsTestUebermittlung);

        #endregion

        #region Header Footer Editing

        /// <summary>
        /// Edits the document text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        string EditDocumentText(string text, IWin32Window owner);

        /// <summary>
        /// Edits the header footer text.
        /// </summary>
        /// <param name="headerFooter">The header footer.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        byte[] EditHeaderFooterText(byte[] headerFooter, IWin32Window owner);

        #endregion

        /// <summary>
        /// Checks a Leistungsziffer against the data it requires, given the Leistung, patient,
        /// participation and date. The participation and date are passed separately from the
        /// Leistung, so the result depends on which participation the caller supplies, not only on
        /// the Leistung itself.
        /// </summary>
        bool CheckCypherRequiredInformation(Leistung lei, Leistungsziffer ziffer, 
            Patient patient, PatientParticipation pp, DateTime date);

        #region Online Access to Medikationsplan

        /// <summary>
        /// Returns the Hpm Information
        /// </summary>
        /// <returns></returns>
        HpmInformation GetHpmInformation();

        /// <summary>
        /// Gets the care provider contract participations.
        /// </summary>
        /// <param name="vpid">The vpid.</param>
        /// <param name="bsnr">The BSNR.</param>
        /// <returns>ContractParticipationResult</returns>
        ContractParticipationResult GetCareProviderContractParticipations(string vpid, string bsnr);

        /// <summary>
        /// Sets the HPM transmission path and its full url.
        /// </summary>
        /// <param name="path">The path to set.</param>
        /// <returns></returns>
        bool SetHpmTransmissionPath(HpmTransmissionPath path);

        #endregion

        /// <summary>
        /// Shows the transfer protocol-dialog.
        /// </summary>
        /// <param name="account">Account instance.</param>
        /// <returns>True if hp account details dialog is open; otherwise, false.</returns>
        bool ShowAccountingTransferProtocol(Account account);

        #region "Teilnahmeerklärung"

        /// <summary>
        /// Sends the patient participation to cb core.
        /// </summary>
        /// <param name="ParticipationReq">The participation request.</param>
        /// <returns></returns>
        TeilnahmeerklaerungResult SendPatientParticipationToCore(TeilnahmeerklaerungRequest ParticipationReq);

        /// <summary>
        /// Shows the activation dialog.
        /// </summary>
        /// <param name="patientParticipationDetails">The patient participation details.</param>
        /// <param name="DirectActivation">if set to <c>true</c> [direct activation].</param>
        /// <param name="kvk">The <see cref="KVK"/> object, which is initialized in <see cref="HausarztPlusService"/></param>
        /// <param name="UpdateParticipation">if set to <c>true</c> then it's an update on the given <see cref="PatientParticipation"/>.</param>
        /// <param name="orgpp">If this is an update , then this is the original <see cref="PatientParticipation"/></param>
        /// <param name="participatesAlreadyByWeldelor">If <c>participatesAlreadyByWeldelor</c> is set to true then <see cref="OHMTeilnahmeExkl"/> is checked.</param>
        /// <returns><c>true</c> if the process was performed successfully; otherwise, <c>false</c>.</returns>
        bool ShowActivatePatientParticipationDialog(List<PatientParticipationDetail> patientParticipationDetails, bool DirectActivation, KVK kvk, bool UpdateParticipation, PatientParticipation orgpp, bool participatesAlreadyByWeldelor);

        /// <summary>
        /// Shows the cancel patient participation dialog.
        /// </summary>
        /// <param name="contractName"></param>
        /// <param name="proposedDate">The Proposed Date to deregister a patient.</param>
        /// <param name="participationFrom">The Participation from date.</param>
        /// <param name="isProxyParticipation">If this is true then <param name="proposedDate"></param> is fixed</param>
        /// <param name="minDate"><param name="proposedDate"> will not be less than this date</param></param>
        /// <returns></returns>
        DateTime? ShowCancelPatientParticipationDialog(string contractName, DateTime? proposedDate, DateTime participationFrom,
            bool isProxyParticipation, DateTime minDate);

        /// <summary>
        /// Shows the insurant participation dialog.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="identifyingContractName">The identifying contract name.</param>
        /// <param name="leistungsIds">The leistungs ids.</param>
        /// <param name="dispatchType">A value indicating the way the account will be transmitted.</param>
        void ShowInsurantParticipationDialog(long costCenterId, long careProviderId, string identifyingContractName, List<long> leistungsIds, DispatchType dispatchType);

        /// <summary>
        /// Shows the patient contract participation dialog.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="ktab">Ktab of the schein.</param>
        /// <param name="careProvider">The care provider.</param>
        /// <param name="caption"></param>
        /// <param name="participationsSelected">if set to <c>true</c> [participations selected].</param>
        /// <param name="hasScheine"></param>
        /// <returns>True if schein was saved</returns>
        bool ShowPatientContractParticipationDialog(Patient patient, Ktab? ktab, CareProvider careProvider, string caption, out bool participationsSelected, out bool hasScheine);

        /// <summary>
        /// Shows the patient contract participation dialog.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="ktab">Ktab of the schein.</param>
        /// <param name="careprovider">The care provider.</param>
        /// <param name="identifyingContractName">TheIdentifyingName of the specific contract.</param>
        /// <param name="caption"></param>
        /// <param name="participationsSelected">if set to <c>true</c> [participations selected].</param>
        /// <returns>True if save was successful</returns>
        bool ShowPatientContractParticipationDialog(Patient patient, Ktab? ktab, CareProvider careprovider, string identifyingContractName, string caption, out bool participationsSelected);

        /// <summary>
        /// Shows the patient contract participation information dialog.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="careprovider"></param>
        bool ShowPatientContractParticipationInformationDialog(Patient patient, CareProvider careprovider);

        /// <summary>
        /// Checks the existing patient participation.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="costCenterId">The Costcenter Id</param>
        /// <param name="showWarnings">if set to <c>true</c> all warningtext will be shown, if patient do not have a participation.</param>
        void CheckExistingPatientParticipation(Patient patient, long costCenterId, bool showWarnings);

        /// <summary>
        /// Shows the patient ha advice if contract match.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="careProviderId">The care provider id.</param>
        void ShowPatientHaAdviceIfContractMatch(Patient patient, long? careProviderId);

        /// <summary>
        /// Shows the patient ha advice if contract match.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="phrView">The PhrView.</param>
        void ShowPatientHaAdviceIfContractMatch(Patient patient, long? careProviderId, SubView phrView);

        /// <summary>
        /// Shows the patient HA participates information.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="costCenterId">The cost center id.</param>
        void ShowPatientParticipatesInformation(Patient patient, long costCenterId);

        #region Patient Participation

        /// <summary>
        /// Gets the patient participation details.
        /// </summary>
        /// <param name="patientParticipationDetailRequest">The patient participation detail request.</param>
        /// <returns></returns>
        PatientParticipationDetail[] GetPatientParticipationDetails(PatientParticipationDetailRequest patientParticipationDetailRequest);

        /// <summary>
        /// Gets the patient participation info.
        /// </summary>
        /// <param name="infoRequest">The info request.</param>
        /// <returns></returns>
        PatientParticipationInfoResponse GetPatientParticipationInfo(PatientParticipationInfoRequest infoRequest);

        #endregion

        #region Physician Alternation

        /// <summary>
        /// Shows the apply for physician alternation dialog.
        /// </summary>
        /// <param name="applyForPhysicianAlternationInfo">The apply for physician alternation info.</param>
        /// <returns></returns>
        bool ShowApplyForPhysicianAlternationDialog(ApplyForPhysicianAlternationInfo applyForPhysicianAlternationInfo);

        #endregion

        /// <summary>
        /// Shows info dialog in case of a patient has HZV participation with special contract ("3-Länderarbeitsvertrag").
        /// </summary>
        /// <param name="aka">The patient guid (memberId).</param>
        void ShowSpecialParticipationMessage(string aka);

        /// <summary>
        /// Occurs when [patient participation added].
        /// </summary>
        event EventHandler PatientParticipationAdded;
        #region TE

        /// <summary>
        /// Gets the patient participation te default settings.
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="patient">The patient.</param>
        /// <param name="icc">The intgrated care contract.</param>
        /// <param name="icfName">Name of the icf.</param>
        /// <param name="icfValidFrom"></param>
        /// <param name="checkPhysicianAlternation"></param>
        /// <param name="participationDate"></param>
        /// <param name="careProviderChange"></param>
        /// <returns></returns>
        DataContext GetPatientParticipationTEDefaultSettings(CostCenterBase cc, Patient patient, IntegratedCareContract icc, string icfName,
            DateTime icfValidFrom, bool checkPhysicianAlternation, DateTime participationDate, bool careProviderChange);

        #endregion

        #endregion

        #region Surgery Handover

        /// <summary>
        /// Prints the surgery handover for the given IDs. An empty list gives nothing to print.
        /// </summary>
        void PrintSurgeyHandOver(List<long> ids);

        #endregion

        #region Cancellation of Participation Interval

        /// <summary>
        /// Returns the date for the patient and cost center, or null when there is none. Callers
        /// must handle null before comparing or formatting the date.
        /// </summary>
        DateTime? GetFalltrennungsdatum(long patientId, long costCenterID);

        #endregion

        #region Phr Access

        /// <summary>
        /// Updates the Phr contract entry
        /// </summary>
        /// <param name="participationId">Defines the participation id which is involved</param>
        /// <param name="costCenterId">The costcenters id</param>
        /// <param name="careProviderId">The careprovider id</param>
        /// <param name="patientId">The patients id</param>
        /// <param name="identifyingContractName">The identifying contract name</param>
        /// <param name="revisionDate">The revisionDate</param>
        /// <param name="status">The patient participation's status</param>
        /// <param name="participationType">The type of the participation (Participation/SpecialParticipation)</param>
        /// <returns></returns>
        PatientRecordEntry UpdatePhrContractEntry(long participationId, long costCenterId, long careProviderId, long patientId, string identifyingContractName,
            DateTime revisionDate, ParticipationStatus status, ParticipationType participationType);

        /// <summary>
        /// Deletes the Phr contract entry
        /// </summary>
        /// <param name="participationId">Defines the participation id which is involved</param>
        /// <param name="participationType">The type of the participation (Participation/SpecialParticipation)</param>
        void DeletePhrContractEntry(long participationId, ParticipationType participationType);

        #endregion

        #region shipping print documents

        /// <summary>
        /// Stores the accounts to print as a shipping protocol and returns the ID they are stored
        /// under. Pass that ID to GetShippingPrintDocumentByID to read the same accounts back.
        /// </summary>
        long SaveShippingProtocolPrintDocument(List<Account> dataToPrint, IWin32Window owner);

        /// <summary>
        /// Reads back the accounts saved by SaveShippingProtocolPrintDocument under the given ID.
        /// The ID must come from that call.
        /// </summary>
        List<Account> GetShippingPrintDocumentByID(long cacheID, IWin32Window owner);

        #endregion

        /// <summary>
        /// Stores, for this user only, whether the participation information check is shown.
        /// GetShowParticipationInformationCheckOptionOfUser reads the value back.
        /// </summary>
        void SetShowParticipationInformationCheckOptionForUser(User user, bool option);
        /// <summary>
        /// Reads the per-user value written by SetShowParticipationInformationCheckOptionForUser.
        /// </summary>
        bool GetShowParticipationInformationCheckOptionOfUser(User user);

        #region Coding assistance

        /// <summary>
        /// Reads the per-user coding-assistance flag. Each Get here pairs with a Set below that
        /// writes the same option, so both must change together.
        /// </summary>
        bool GetShowCodingAssistanceOptionOfUser(User user);

        /// <summary>
        /// Reads the per-user urgent coding-assistance flag. It is stored separately from the
        /// general coding-assistance flag.
        /// </summary>
        bool GetShowUrgentCodingAssistanceOptionOfUser(User user);

        /// <summary>
        /// Stores the per-user coding-assistance flag that GetShowCodingAssistanceOptionOfUser
        /// returns.
        /// </summary>
        void SetShowCodingAssistanceOptionForUser(User user, bool option);

        /// <summary>
        /// Stores the per-user urgent coding-assistance flag that
        /// GetShowUrgentCodingAssistanceOptionOfUser returns.
        /// </summary>
        void SetShowUrgentCodingAssistanceOptionForUser(User user, bool option);

        /// <summary>
        /// Reads the per-user flag for showing the condition after a diagnosis.
        /// </summary>
        bool GetShowConditionAfterDiagnosisOptionOfUser(User user);

        /// <summary>
        /// Stores the flag that GetShowConditionAfterDiagnosisOptionOfUser returns.
        /// </summary>
        void SetShowConditionAfterDiagnosisOptionForUser(User user, bool option);

        /// <summary>
        /// Reads the per-user flag for the Arriba send-data option.
        /// </summary>
        bool GetShowArribaSendDataOptionOfUser(User user);

        /// <summary>
        /// Stores the flag that GetShowArribaSendDataOptionOfUser returns.
        /// </summary>
        void SetShowArribaSendDataOptionForUser(User user, bool option);

        /// <summary>
        /// Reads the per-user Verah option flag.
        /// </summary>
        bool GetShowVerahOptionOfUser(User user);

        /// <summary>
        /// Stores the flag that GetShowVerahOptionOfUser returns.
        /// </summary>
        void SetShowVerahOptionForUser(User user, bool option);
        #endregion

        /// <summary>
        /// Checks whether the main ik changed for the given patient. Can also follow J chains. Will be saved into custom_options as base
        /// </summary>
        /// <param name="patient">The patient</param>
        /// <param name="costCenterId">The cost center ID</param>
        /// <returns>If the HA can be seen the ALTIK and NEWIK are returned. Otherwise <c>null</c></returns>
        List<bool> HasMainIkChanged(Patient patient, long costCenterId);

        /// <summary>
        /// Called to check if this aid is planned and invoiced by the competent HZV-partneer ("ZVKO") in the cross-XXXselection-HZV contract. 
        /// Or wether you need to ask power for it for every patient, treatment case...
        /// </summary>
        /// <param name="positionNumber">Pos. No. of the AiD, composed by 10 numbers</param>
        /// <returns>A structure with all information</returns>
        ControllableAid IsControllableAid(string positionNumber);

        #region Prescription form data

        /// <summary>
        /// Gets the form data for a prescription form
        /// </summary>
        /// <param name="phrRecordEntry">The phr record entry belonging to the prescription form</param>
        /// <returns></returns>
        FormSet GetFormData(long phrRecordEntry);

        /// <summary>
        /// Updates the dynform row.
        /// </summary>
        /// <param name="rowId">The row id.</param>
        /// <param name="printed">if set to <c>true</c> [printed].</param>
        /// <returns></returns>
        bool UpdateDynformRowEntry(long rowId, bool printed);

        #endregion

        #region Diagnosis Coding Assistance (RV18-160)

        /// <summary>
        /// Returns the code of an urgent diagnosis .
        /// </summary>
        /// <param name="Diagnosis">The diagnosis.</param>
        /// <param name="region">The region.</param>
        /// <returns></returns>
        
        CodingAssistanceUrgentDiagnosis GetCodingAssistanceUrgentDiagnosis(string Diagnosis, string region);

        /// <summary>
        /// Gets a list of all usable diagnosiss.
        /// </summary>
        /// <param name="baseDiagnosisCode">The base diagnosis code.</param>
        /// <param name="region">The region.</param>
        /// <returns></returns>        
        CodingAssistanceDiagnosis[] GetCodingAssistanceDiagnosis(string baseDiagnosisCode, string region);

        /// <summary>
        /// Checks the diagnosis quick info.
        /// </summary>
        /// <param name="icc">The ICC.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="ik">The ik.</param>
        /// <param name="formName">Name of the form.</param>
        /// <param name="formValidFrom">The form valid from.</param>
        /// <param name="date">The date.</param>
        /// <param name="DiagnosisCode">The diagnosis code.</param>
        /// <param name="AgeAbove70">if set to <c>true</c> [age above70].</param>
        /// <param name="DiagnosisSureness">The diagnosis sureness.</param>
        /// <returns>true if the given diagnosis matches the quickinfo</returns>
        bool CheckDiagnosisQuickInfo(IntegratedCareContract icc, long costCenterId, string ik, string formName,
            DateTime formValidFrom, DateTime date, string DiagnosisCode, bool AgeAbove70, string DiagnosisSureness);

        /// <summary>
        /// Checks the suspected diagnosis.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="diagnosisCode">The diagnosis code</param>
        /// <param name="date">The date.</param>
        /// <returns>true if diagnosisCode fits patient diagnosis</returns>
        bool CheckSuspectedDiagnosis(long patientId, string diagnosisCode, DateTime date);

        #endregion

        #region High prescription codes (RV18-161)

        /// <summary>
        /// Inserts the patient pcn atc for high prescription.
        /// </summary>
        /// <param name="entry">The PCN ATC to insert.</param>
        void InsertPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionDosage entry);

        /// <summary>
        /// Removes the patient pcn atc for high prescription.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="identifyingName">Name of the identifying.</param>
        /// <param name="patientId">The patient id.</param>
        /// <param name="pcn">The PCN to remove (can be empty).</param>
        void RemovePatientPcnAtcForHighPrescription(long costCenterId, string identifyingName,
            long patientId, string pcn);

        /// <summary>
        /// Gets the patient pcn atc for high prescription.
        /// </summary>
        /// <param name="r">The request.</param>
        /// <returns></returns>
        PcnAtcForHighPrescriptionResult GetPatientPcnAtcForHighPrescription(PcnAtcForHighPrescriptionRequest r);

        #endregion

        /// <summary>
        /// Gets the patient illness time.
        /// </summary>
        /// <param name="patientId">The patient id.</param>
        /// <param name="startAt">The date to start the request at.</param>
        /// <returns></returns>
        long GetPatientIllnessTime(long patientId, DateTime startAt);

        /// <summary>
        /// Gets the patient participations from WELDELOR.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        PatientParticipationWeldelorResponse GetPatientParticipationsFromWeldelor(PatientParticipationWeldelorRequest request);

        /// <summary>
        /// Does the OpenEgK Status and Validity request <see cref="PatientParticipationContractResult"/>
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="favCheck">if set to <c>true</c> [fav check].</param>
        /// <param name="contract"></param>
        /// <returns></returns>
        PatientParticipationContractResult DoOnlinePatientParticipationCheck(DateTime date, bool favCheck = false, string contract ="");

        /// <summary>
        /// Does the OpenEgK Status and Validity request for a special patient (do not takes the "<param name="currentPatient">patient</param>" as the "current patient") <see cref="PatientParticipationContractResult"/>
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="currentPatient">The currentPatient.</param>
        /// <param name="withMessage">if set to <c>true</c> [with message].</param>
        /// <param name="favCheck">if set to <c>true</c> [fav check].</param>
        /// <param name="withDialog">if set to <c>true</c> [with dialog].</param>
        /// <param name="contract"></param>
        /// <returns></returns>
        PatientParticipationContractResult DoOnlinePatientParticipationCheck(DateTime date, Patient currentPatient = null, bool withMessage = true, bool withDialog = true, bool favCheck = false, string contract = "");

        /// <summary>
        /// Sets the online participation check button availability based on cost center setting.
        /// </summary>
        void SetOnlineParticipationCheckButtonActivity();

        /// <summary>
        /// Checks ALLG1947
        /// </summary>
        /// <returns></returns>
        string CheckALLG1947();

        /// <summary>
        /// Takes the same kind of aka identifier as DoCheckVerah and
        /// ShowSpecialParticipationMessage. Returns whether sending succeeded.
        /// </summary>
        bool DoSendVEL(string aka);

        /// <summary>
        /// Returns an int rather than a bool, so callers must not treat the result as a plain yes
        /// or no. The msg flag decides whether a message is shown while checking.
        /// </summary>
        int DoCheckVerah(string aka, DateTime date, bool msg);

        #region OBVINOR/ELGA-Ärzte Netz start region

        /// <summary>
        /// Creates the care provider OBVINOR certificate.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="passWord">The pass word.</param>
        /// <param name="code">The ref code.</param>
        /// <param name="oldCertificate">The old certificate.</param>
        /// <param name="oldPassWord">The old pass word.</param>
        /// <returns></returns>
        OBVINORCertificate CreateCareProviderOBVINORCertificate(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord);

        /// <summary>
        /// Creates the cost center OBVINOR certificate.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="cpCertificate">The cp certificate.</param>
        /// <param name="cpPassword">The cp password.</param>
        /// <returns></returns>
        OBVINORCertificate CreateCostCenterOBVINORCertificate(long ccId, long cpId, byte[] cpCertificate, string cpPassword);

        /// <summary>
        /// Checks for obvinor functions.
        /// </summary>
        /// <param name="pat">The pat.</param>
        /// <returns></returns>
        bool CheckForOBVINORFunctions(Patient pat);

        /// <summary>
        /// Checks the OBVINOR patient participation.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="patId">The pat id.</param>
        /// <param name="patientInsuranceNumber">The patient insurance number.</param>
        /// <param name="identifyingName">Name of the identifying.</param>
        /// <param name="forceCheck">if set to <c>true</c> [force check].</param>
        /// <returns></returns>
        OBVINORCheckPatient CheckOBVINORPatientParticipation(long ccId, long cpId, long patId, string patientInsuranceNumber, string identifyingName, bool forceCheck);

        /// <summary>
        /// Checks the OBVINOR teilnahme state.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="forceCheck">if set to <c>true</c> [force check].</param>
        /// <returns></returns>
        OBVINORCheckPatient CheckOBVINORTeilnahmeState(Patient patient, bool forceCheck);

        /// <summary>
        /// Gets the OBVINOR certificate states.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <returns></returns>
        List<OBVINORCertificateInfo> GetOBVINORCertificateState(long ccId, long cpId);

        /// <summary>
        /// Gets the OBVINOR certificate details.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="passWord">The pass word.</param>
        /// <param name="code">The ref code.</param>
        /// <param name="oldCertificate">The old certificate.</param>
        /// <param name="oldPassWord">The old pass word.</param>
        /// <returns></returns>
        OBVINORCertificateInfo GetOBVINORCertificateDetails(long ccId, long cpId, string passWord, string code, byte[] oldCertificate, string oldPassWord);

        /// <summary>
        /// Enters the signature password.
        /// </summary>
        /// <param name="cp">The cp.</param>
        /// <param name="owner">The owner.</param>
        /// <returns></returns>
        KeyValuePair<string, CareProvider> EnterSignaturePassword(CareProvider cp, IWin32Window owner);

        #region Send/Receive OBVINOR Documents

        /// <summary>
        /// Signatures the CDA document.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="patId">The pat id.</param>
        /// <param name="certificate">The certificate.</param>
        /// <param name="password">The password.</param>
        /// <param name="cdaDocument">The cda document.</param>
        /// <param name="testRun">if set to <c>true</c> [test run].</param>
        /// <returns></returns>
        OBVINORDocument SignatureCDADocument(long ccId, long cpId, long patId, byte[] certificate, string password, OBVINORDocument cdaDocument, bool testRun);

        #endregion

        /// <summary>
        /// Certificates to database.
        /// </summary>
        /// <param name="cert">The cert.</param>
        OBVINORCertificate CertificateToDB(OBVINORCertificate cert);

        /// <summary>
        /// Creates the ae pdf.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="cdaDocument">The cda document.</param>
        /// <param name="healthInsurance">The health insurance.</param>
        /// <param name="patient">if set to <c>true</c> [patient].</param>
        /// <param name="employer">The employer.</param>
        /// <param name="testRun">if set to <c>true</c> [test run].</param>
        /// <returns></returns>
        OBVINORDocument CreateAUPDF(long ccId, long cpId, OBVINORDocument cdaDocument, bool healthInsurance, bool patient, bool employer, bool testRun);

        /// <summary>
        /// Certificates from database.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="partyId">The party id.</param>
        /// <param name="onlyValid">if set to <c>true</c> [only valid].</param>
        /// <param name="withInfo">if set to <c>true</c> [with info].</param>
        /// <returns></returns>
        List<OBVINORCertificate> CertificateFromDB(long id, long partyId, bool onlyValid = false, bool withInfo = false);

        /// <summary>
        /// Documents from database.
        /// </summary>
        /// <param name="req">The req.</param>
        /// <returns></returns>
        List<OBVINORDocument> DocumentFromDB(DailyListRequest req);

        /// <summary>
        /// Documents to database.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns></returns>
        OBVINORDocument DocumentToDB(OBVINORDocument document);

        /// <summary>
        /// Imported the document to database.
        /// </summary>
        /// <param name="v">The v.</param>
        /// <returns></returns>
        OBVINORImportedDocument ImportedDocumentToDB(OBVINORImportedDocument v);

        /// <summary>
        /// Imported the document from database.
        /// </summary>
        /// <param name="req">The req.</param>
        /// <returns></returns>
        List<OBVINORImportedDocument> ImportedDocumentFromDB(DailyListRequest req);

        /// <summary>
        /// Opens a sub view for the given document. The document must already be loaded, for
        /// example by DocumentFromDB.
        /// </summary>
        void OpenSubViewForHAEVGE(OBVINORDocument doc);

        /// <summary>
        /// Searches the OBVINOR networking.
        /// </summary>
        /// <param name="sr">The sr.</param>
        /// <returns></returns>
        List<OBVINORNetworkingSearchResult> SearchOBVINORNetworking(OBVINORNetworkingSearchRequest sr);

        /// <summary>
        /// Searches the OBVINOR recipient groups.
        /// </summary>
        /// <param name="sr">The sr.</param>
        /// <returns></returns>
        List<OBVINORNetworkingSearchResult> SearchOBVINORRecipientGroups(OBVINORNetworkingSearchRequest sr);

        /// <summary>
        /// Sends the document.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="cdaDocument">The cda document.</param>
        /// <param name="testRun">if set to <c>true</c> [test run].</param>
        /// <returns></returns>
        OBVINORDocument SendDocument(long ccId, long cpId, OBVINORDocument cdaDocument, bool testRun);

        /// <summary>
        /// Get all unsent OBVINOR Documents to get a new state of (message) sending state, all database changes are done at the server side
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="testRun">if set to <c>true</c> [test run].</param>
        void UpdateOBVINORDocumentStates(long ccId, long cpId, bool testRun);

        #region ELGA

        

        /// <summary>
        /// schedular for new ELGA documents
        /// </summary>
        /// <param name="ccId">cost center id</param>
        /// <param name="cpId">care provider id</param>
        /// <param name="patientId">patient id</param>
        /// <param name="memberShipId">membership id</param>
        /// <param name="testRun">if the request is a test run request</param>
        /// <param name="getAll">if this method will get all documents</param>
        /// <returns></returns>
        bool GetNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun, bool getAll);

        /// <summary>
        /// bool value if some new documents are available for the specified patient
        /// </summary>
        /// <param name="ccId">cost center id</param>
        /// <param name="cpId">care provider id</param>
        /// <param name="patientId">patient id</param>
        /// <param name="memberShipId">membership id</param>
        /// <param name="testRun">if the request is a test run request</param>
        /// <returns></returns>
        bool CheckForNewOBVINORDocuments(long ccId, long cpId, long patientId, string memberShipId, bool testRun);

        #endregion

        /// <summary>
        /// Gets the signature (re)-check details
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="obvinorDoc">The obvinor document.</param>
        /// <returns></returns>
        OBVINORCertificateInfo GetDocumentSignatureDetails(long ccId, long cpId, OBVINORDocument obvinorDoc);

        #region Validation

        /// <summary>
        /// Gets the PDF.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="cdaDocument">The cda document.</param>
        /// <returns></returns>
        OBVINORDocument GetPdfFromCDAXML(long ccId, long cpId, OBVINORDocument cdaDocument);

        /// <summary>
        /// Validates the einweisungs brief.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="cdaDocument">The cda document.</param>
        /// <returns></returns>
        OBVINORDocument ValidateEinweisungsBrief(long ccId, long cpId, OBVINORDocument cdaDocument);

        /// <summary>
        /// Validates the eAU.
        /// </summary>
        /// <param name="ccId">The cc id.</param>
        /// <param name="cpId">The cp id.</param>
        /// <param name="document">The document.</param>
        /// <returns></returns>
        OBVINORDocument ValidateeAU(long ccId, long cpId, XmlDocument document);

        #endregion

        #endregion OBVINOR/ELGA-Ärzte Netz end region

        #region Leistungssuche

        /// <summary>
        /// Occurs when [leistung search result accepted].
        /// </summary>
        event EventHandler<SearchResultAcceptedEventArgs> LeistungSearchResultAccepted;

        /// <summary>
        /// Occurs when [leistung search closed].
        /// </summary>
        event EventHandler LeistungSearchClosed;

        /// <summary>
        /// Shows the leistung search dialog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="validationInfo">The validation info.</param>
        /// <param name="leistungsziffern">The leistungsziffern.</param>
        void ShowLeistungSearchDialog(Control owner, LeistungSearchValidationInfo validationInfo, List<Leistungsziffer> leistungsziffern);

        /// <summary>
        /// Toggles <see cref="MDILeistungSearchForm"/> window focus.
        /// </summary>
        void CloseLeistungSearchDialog();

        /// <summary>
        /// Changes the leistung search dialog.
        /// </summary>
        /// <param name="enabled">if set to <c>true</c> [enabled].</param>
        void ChangeLeistungSearchDialog(bool enabled);

        /// <summary>
        /// Gets the Leistung zifferns. What kind depends on the user settings.
        /// </summary>
        /// <param name="searchWord">The search word.</param>
        /// <returns></returns>
        List<Leistungsziffer> GetLeistungsZiffer(string searchWord);

        #endregion

        #region Textbausteine

        /// <summary>
        /// Commits <see cref="TextCategory"/> to the database.
        /// </summary>
        /// <param name="tc"><see cref="TextCategory"/></param>
        /// <returns>ID of <c>tc</c>.</returns>
        TextCategory TextCategoryToDB(TextCategory tc);

        /// <summary>
        /// Returns the from database received <see cref="TextCategory"/> object.
        /// </summary>
        /// <param name="textCategoryId">The text category id.</param>
        /// <param name="withTextData">if set to <c>true</c> [with texts].</param>
        /// <returns><see cref="TextCategory"/></returns>
        TextCategory TextCategoryFromDB(long textCategoryId, bool withTextData);

        /// <summary>
        /// Called to delete the given <see cref="TextCategory"/> instance.
        /// </summary>
        /// <param name="textCategoryId">The text category id.</param>
        void TextCategoryDelete(long textCategoryId);

        /// <summary>
        /// Returns a list of <see cref="TextCategory"/> instances.
        /// </summary>
        /// <param name="tcr">The text category request object.</param>
        /// <returns>List of <see cref="TextCategory"/> instances.</returns>
        List<TextCategory> GetTextCategoryList(TextCategoryRequest tcr);

        /// <summary>
        /// Commits a given <see cref="TextData"/> to the database
        /// </summary>
        /// <param name="td">The td.</param>
        /// <param name="saveDialog">if set to <c>true</c> [save dialog].</param>
        /// <param name="title">The title.</param>
        /// <returns>The id of the saved instance.</returns>
        TextData TextDataToDB(TextData td, bool saveDialog = false, string title = "");

        /// <summary>
        /// Creates a <see cref="TextData"/> from a given id.
        /// </summary>
        /// <param name="textDataId">The text data id.</param>
        /// <param name="loadDialog">if set to <c>true</c> [load dialog].</param>
        /// <param name="title">The title.</param>
        /// <param name="costCenterId">The cost center ID.</param>
        /// <param name="careProviderId">The care provider ID.</param>
        /// <param name="textRegion">The text region.</param>
        /// <param name="textType">Type of the text.</param>
        /// <returns><see cref="TextData"/>.</returns>
        TextData TextDataFromDB(long textDataId, bool loadDialog = false, string title = "",
            long costCenterId = 0, long careProviderId = 0, TextRegion textRegion = 0, TextType textType = 0);
        /// <summary>
        /// Creates a <see cref="TextData"/> from a given id.
        /// </summary>
        /// <param name="textDataId">The text data id.</param>
        /// <param name="loadDialog">if set to <c>true</c> [load dialog].</param>
        /// <param name="title">The title.</param>
        /// <param name="costCenterId">The cost center ID.</param>
        /// <param name="careProviderId">The care provider ID.</param>
        /// <param name="textRegion">The text region.</param>
        /// <param name="textType">Type of the text.</param>
        /// <param name="patients">The patients.</param>
        /// <returns><see cref="TextData"/>.</returns>
        TextData TextDataFromDB(long textDataId, bool loadDialog = false, string title = "",
            long costCenterId = 0, long careProviderId = 0, TextRegion textRegion = 0, TextType textType = 0, List<long> patients = null);

        /// <summary>
        /// Deletes a given <see cref="TextData"/>.
        /// </summary>
        /// <param name="textDataId">The text data id.</param>
        void TextDataDelete(long textDataId);

        /// <summary>
        /// Gets a list of <see cref="TextChain"/>s.
        /// </summary>
        /// <param name="searchFor">The search for.</param>
        /// <returns><c>List of <see cref="TextChain"/>s</c></returns>
        List<TextChain> GetTextChains(string searchFor);

        /// <summary>
        /// Overload that searches text chains by a request object instead of a plain search word.
        /// </summary>
        List<TextChain> GetTextChains(TextChainRequest tcr);

        /// <summary>
        /// Returns the TextData entries selected by the request.
        /// </summary>
        List<TextData> GetTextDataList(TextDataRequest tdr);

        /// <summary>
        /// Gets a list of <see cref="TextData"/> given searchWords.
        /// </summary>
        /// <param name="searchFor">The search for.</param>
        /// <param name="textRegion">The text region.</param>
        /// <returns><c>List of <see cref="TextData"/>s</c></returns>
        List<TextData> GetTextBlocks(string searchFor, TextRegion textRegion);

        /// <summary>
        /// Get the special TextBlockControl needed for text block handling.
        /// </summary>
        /// <param name="textRegion">The text region.</param>
        /// <param name="selectedEventArgs">The selected event args.</param>
        /// <param name="escapeEventArgs">The escape event args.</param>
        /// <returns>A new TextBlockControl or null if not possible.</returns>
        Control GetTextBlockControl(TextRegion textRegion, Dorrezo.Common.EventHelper.GenericEventHandler<TextBlockSelectedEventArgs> selectedEventArgs, Dorrezo.Common.EventHelper.GenericEventHandler<TextBlockEscapeEventArgs> escapeEventArgs);

        /// <summary>
        /// Deregister the given TextBlockControl
        /// </summary>
        /// <param name="textBlockCtrl">The text block CTRL.</param>
        /// <param name="selectedEventArgs">The selected event args.</param>
        /// <param name="escapeEventArgs">The escape event args.</param>
        void DeregisterTextBlockControl(Control textBlockCtrl, Dorrezo.Common.EventHelper.GenericEventHandler<TextBlockSelectedEventArgs> selectedEventArgs,
            Dorrezo.Common.EventHelper.GenericEventHandler<TextBlockEscapeEventArgs> escapeEventArgs);

        /// <summary>
        /// Parses for text block control.
        /// </summary>
        /// <param name="textBlockCtrl">The text block CTRL.</param>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        bool ParseForTextBlock(Control textBlockCtrl, string text);

        /// <summary>
        /// Adds the needed EventHandlers to the given <see cref="TextControl"/> instance
        /// </summary>
        /// <param name="textControl">The text control.</param>
        /// <param name="spellChecker">The spell checker.</param>
        /// <param name="tr">The text region.</param>
        /// <param name="dataChanged">The data changed.</param>
        /// <param name="templateMode">if set to <c>true</c> it's a template-version of normal <see cref="TextData"/>.</param>
        /// <returns></returns>
        object RegisterTextEditor(TextControl textControl, object spellChecker, TextRegion tr,
            Dorrezo.Common.EventHelper.GenericEventHandler<TextEditorTextChangedEventArgs> dataChanged, bool templateMode);

        /// <summary>
        /// Registers the text editor.
        /// </summary>
        /// <param name="textControl">The text control.</param>
        /// <param name="spellChecker">The spell checker.</param>
        /// <param name="dataChanged">The data changed.</param>
        /// <param name="templateMode">if set to <c>true</c> it's a template-version of normal <see cref="TextData"/>.</param>
        /// <returns></returns>
        object RegisterTextEditor(TextControl textControl, object spellChecker,
            Dorrezo.Common.EventHelper.GenericEventHandler<TextEditorTextChangedEventArgs> dataChanged, bool templateMode);

        /// <summary>
        /// Removes the EventHandler from the given <see cref="TextControl"/> instance
        /// </summary>
        /// <param name="o">The o.</param>
        /// <param name="dataChanged">The data changed.</param>
        void DeRegisterTextEditor(object o,
            Dorrezo.Common.EventHelper.GenericEventHandler<TextEditorTextChangedEventArgs> dataChanged);

        /// <summary>
        /// Commits <see cref="PatientWriting"/> to the database.
        /// </summary>
        /// <param name="v"><see cref="PatientWriting"/></param>
        /// <returns>ID of <c>v</c>.</returns>
        PatientWriting PatientWritingToDB(PatientWriting v);

        /// <summary>
        /// Returns the from database received <see cref="PatientWriting"/> object.
        /// </summary>
        /// <param name="patientWritingId">The patient writing id.</param>
        /// <returns></returns>
        PatientWriting PatientWritingFromDB(long patientWritingId);

        /// <summary>
        /// Deletes a given <see cref="PatientWriting"/>.
        /// </summary>
        /// <param name="patientWritingId">The patient writing id.</param>
        void PatientWritingDelete(long patientWritingId);

        /// <summary>
        /// Deletes a given <see cref="PatientWriting"/> and the corresponding phr.
        /// </summary>
        /// <param name="patientWritingId">The patient writing id.</param>
        /// <param name="set">The set.</param>
        void PatientWritingAndPhrDelete(long patientWritingId, SystemEntryType set);

        #region FlyOutQuerySearch

        /// <summary>
        /// Adds the dynamic new search window.
        /// </summary>
        /// <param name="subView">The sub view.</param>
        /// <param name="windowKey">The window key.</param>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="windowCaptionToolTip">The window caption tool tip.</param>
        /// <param name="windowTab">The window tab.</param>
        /// <param name="windowTabToolTip">The window tab tool tip.</param>
        /// <param name="flySearchWindowOut">if set to <c>true</c> [fly search window out].</param>
        /// <returns></returns>
        string AddNewSearchWindowToSubView(SubView subView, string windowKey,
            string windowCaption, string windowCaptionToolTip,
            string windowTab, string windowTabToolTip, bool flySearchWindowOut);

        /// <summary>
        /// Adds the dynamic new search window.
        /// </summary>
        /// <param name="view">The view id.</param>
        /// <param name="windowKey">The window key.</param>
        /// <param name="flySearchWindowOut">if set to <c>true</c> [fly search window out].</param>
        /// <returns></returns>
        string AddNewSearchWindowToSubView(SubView view, string windowKey, bool flySearchWindowOut);

        /// <summary>
        /// Adds the dynamic new search window.
        /// </summary>
        /// <param name="view">The sub view.</param>
        /// <param name="windowKey">The window key.</param>
        /// <param name="flySearchWindowOut">if set to <c>true</c> [fly search window out].</param>
        /// <param name="pw">The patient writing object (may be null).</param>
        /// <returns></returns>
        string AddNewSearchWindowToSubView(SubView view, string windowKey, bool flySearchWindowOut, PatientWriting pw);

        /// <summary>
        /// Flyoutquery search action called by HTML-Grid
        /// </summary>
        /// <param name="subViewKey">The sub view key.</param>
        /// <param name="forceFlyout">Should the search window be forced to flyout state..</param>
        /// <returns></returns>
        bool FlyoutTextSearch(string subViewKey, bool forceFlyout);


        #endregion

        /// <summary>
        /// Opens <see cref="TextEditorView"/> with a given <see cref="TextData"/>.
        /// </summary>
        /// <param name="td">The <see cref="TextData"/></param>
        bool OpenTextEditorView(TextData td);

        /// <summary>
        /// Opens Text_EditorView.
        /// </summary>
        /// <param name="pw">The PatientWriting object</param>
        /// <returns>bool</returns>
        bool OpenTextEditorView(PatientWriting pw);

        /// <summary>
        /// Opens <see cref="TextEditorView"/> with a given <see cref="TextData"/>.
        /// </summary>
        /// <param name="td">The <see cref="TextData"/></param>
        /// <param name="tm">The <see cref="TextMode"/></param>
        bool OpenTextEditorView(TextData td, TextMode tm);

        /// <summary>
        /// Opens <see cref="TextEditorView"/> with a given <see cref="TextData"/>.
        /// </summary>
        /// <param name="td">The <see cref="TextData"/></param>
        /// <param name="tm">The <see cref="TextMode"/></param>
        /// <param name="list">The dates list of phr entries relevant for the latter texts to be generated, a <see cref="PatientRecordEntry"/></param>.
        /// <param name="medications">The dates list of phr medications relevant for the latter texts to be generated, a <see cref="PatientRecordEntry"/></param>.
        bool OpenTextEditorView(TextData td, TextMode tm, List<PatientRecordEntry> list, SortedList<long, List<string>> medications);

        /// <summary>
        /// Fills a given <see cref="ComboBox"/> with instances of <see cref="TextData"/>.
        /// </summary>
        /// <param name="cmb">reference to the <see cref="ComboBox"/>.</param>
        /// <param name="textType">Type of the text.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="selectedValue">The selectedValue.</param>
        void GetCareProviderTemplateFiles(ComboBox cmb, TextType textType, long costCenterId, long careProviderId, string selectedValue);

        /// <summary>
        /// Fills a given <see cref="ComboBox"/> with instances of <see cref="TextContainer"/> (form texts files).
        /// </summary>
        /// <param name="cmb">reference to the <see cref="ComboBox"/>.</param>
        /// <param name="textType">Type of the text.</param>
        /// <param name="costCenterId">The cost center id.</param>
        /// <param name="careProviderId">The care provider id.</param>
        /// <param name="selectedValue">The selectedValue.</param>
        void GetCareProviderHFTemplate(ComboBox cmb, TextType textType, long costCenterId, long careProviderId, string selectedValue);

        /// <summary>
        /// Gets the margins from text document.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="asPoint">if set to <c>true</c> the result returns as Point; otherweiser as Int..</param>
        /// <returns></returns>
        Margins GetMarginsFromFile(string fileName, bool asPoint);

        #endregion Textbausteine

        #region S3C

        /// <summary>
        /// Gets the pre fill request object.
        /// </summary>
        /// <param name="patient">The patient.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        S3CRequest PreFillS3CRequestObject(Patient patient, S3CPrefillParameters parameters);

        /// <summary>
        /// Gets the s3 c options.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        S3COptions GetS3COptions(long userId);

        /// <summary>
        /// Sets the s3 c options.
        /// </summary>
        /// <param name="opt">The opt.</param>
        /// <param name="userId">The user id.</param>
        void SetS3COptions(S3COptions opt, long userId);

        /// <summary>
        /// Shows the Information coding result.
        /// </summary>
        /// <param name="results">The results.</param>
        void ShowInformationCodingResult(S3CResults results);

        /// <summary>
        /// Shows the Information coding result.
        /// </summary>
        /// <param name="data">The data.</param>
        void ShowInformationCodingResult(InformationCodingDialogData data);

        #endregion

        #region DocumentexchangeHG

        /// <summary>
        /// DETEs the start process.
        /// </summary>
        /// <param name="ppd">The PPD.</param>
        /// <returns></returns>
        PatientParticipation DETEStartProcess(PatientParticipationDetail ppd);

        /// <summary>
        /// DETEs the cancel process.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETECancelProcess(PatientParticipation pp);

        /// <summary>
        /// DETEs the get process state.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETEGetProcessState(PatientParticipation pp);

        /// <summary>
        /// DETEs the get process result.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETEGetProcessResult(PatientParticipation pp);

        /// <summary>
        /// DETEs the process send confirmation.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETEProcessSendConfirmation(PatientParticipation pp);

        /// <summary>
        /// DETEs the process result send confirmation.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETEProcessResultSendConfirmation(PatientParticipation pp);

        /// <summary>
        /// DETEs the send participation.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETESendParticipation(PatientParticipation pp);

        /// <summary>
        /// DETEs the get specimen copy.
        /// </summary>
        /// <param name="pp">The pp.</param>
        /// <returns></returns>
        PatientParticipation DETEGetSpecimenCopy(PatientParticipation pp);
        #endregion
    }
}
