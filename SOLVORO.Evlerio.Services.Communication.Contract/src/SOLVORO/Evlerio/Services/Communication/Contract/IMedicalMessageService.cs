/*
 * Transport-neutral contract for medical messages: sending and forwarding, fetching from the
 * backend versus reading stored mails, account infos, read and archive flags, archiving runs,
 * connectivity tests, LDAP search and OneClick preparation. Some calls choose the channel with a
 * MedicalMessageTransportMethod argument and others with an IsKIM flag. The three mail-list calls
 * share the CommonGetMailsRequest type.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public interface IMedicalMessageService
    {
        /// <summary>
        /// MessageReadyToSend is optional and typed object, so callers may leave it out and it
        /// defaults to null.
        /// </summary>
        MedicalMessageTransferOperationStatus Send_eMessage(KIM_KVC_CommonMsgRequest msgRequest, object MessageReadyToSend = null);

        MedicalMessageTransferOperationStatus Forward_eMessage_ToReceiver(CommonMailDTO msg);

        MedicalMessageFetchMailsStatus GetAllMessagesFromServiceBackend(CommonGetMailsRequest gmr);

        System.Collections.Generic.List<CommonMailDTO> GetAllMessagesForCareproviderFromDB(CommonGetMailsRequest gmr);

        System.Collections.Generic.List<CommonMailDTO> GetAllMessagesForCostCenterFromDB(CommonGetMailsRequest gmr);

        CommonAccountInfo GetAccountInfosForCarePovider(long CareProviderId, MedicalMessageTransportMethod serviceType);

        CommonAccountInfo GetPraxisAccountInfosForCostCenter(long CostCenterId, MedicalMessageTransportMethod serviceType);

        System.Collections.Generic.List<CommonAccountInfo> GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod serviceType);

        bool SaveAccountInfo(CommonAccountInfo cai);

        bool DeleteAccountInfo(CommonAccountInfo cai);

        void SetMailReadStatus(long[] MailIds, bool IsKIM, bool MailIsRead);

        void SetArchiveFlag(long[] MailIds, bool IsKIM, bool MoveToArchiveOrBack, string ArchivingComment);

        /// <summary>
        /// AlleArchivieren defaults to false when omitted.
        /// </summary>
        void RunAutoArchivierungslauf(bool IsKIM, bool AlleArchivieren = false);

        MedicalMessageConnectivityStatus TestConnectivity(CommonConnectivityTestRequest ConTestReq);

        System.Collections.Generic.List<LDAPSSearchResult> SearchLDAP(LDAPSearchRequest searchFilter, CommonAccountInfo account, bool KVCUseTestSystem);

        byte[] GetSignedContent(byte[] p7sSignedBytes);

        CommonMailDTO GetFullMailById(long MailId, MedicalMessageTransportMethod TransportServiceType);

        /// <summary>
        /// PrepareOneClickMail returns a DTO, while PrepareOneClickMailLegacy returns a plain
        /// string for the same request type.
        /// </summary>
        MedicalMessagingMIMEMailWithDA_DTO PrepareOneClickMail(KIM_KVC_CommonMsgRequest msgrequest);

        string PrepareOneClickMailLegacy(KIM_KVC_CommonMsgRequest msgrequest);
    }
}
