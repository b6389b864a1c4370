/*
 * Contract for KV-Connect mail work for a care provider. PrepareToSend methods take one payload
 * per kind (an accounting id, a PDF/A letter with LDAP recipients, DMP files, DaleUV files or
 * ZALVINIA parameters) and return a string. SendMail and SendMDN take MIME text and a PIN and
 * return a MedicalMessageTransferOperationStatus. Fetching comes in three forms, all mails, one by
 * id, or headers only, each reporting its status through an out parameter. Stored mails are
 * listed, decrypted, verified and marked read.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public interface IKVConnectService
    {
        string PrepareToSendAccounting(string accountingId, long CareProviderId, string Bsnr, bool useTestSystem);

        string PrepareToSendArztbrief(LDAPSSearchResult[] recipients, byte[] ArztbriefPDFA, long CareProviderId, long CostCenterId, long PatientId, string P4MRootOid, bool pdfaIsSigned, bool RequestMDN, bool useTestSystem);

        string PrepareToSendDMP(string PathToXKMFile, string PathToiDXFile, long CareProviderId, string Bsnr, bool useTestSystem);

        string PrepareToSendDaleUV(string PathToDataFile, string PathToOrderFile, long CareProviderId, string Bsnr, bool useTestSystem);

        string PrepareToSendZALVINIAAbrechnungsinfoRequest(long CareProviderId, Dorrezo.Common.FHIR.eTerminservice.AbrechnungsinfoParameters requestParameters, bool useTestSystem);

        MedicalMessageTransferOperationStatus SendMail(string MimeMailContent, long CareProviderId, string Pin, bool useTestSystem);

        /// <summary>
        /// Status is an out parameter, so every normal return assigns it, and callers can read it
        /// even when the list is empty.
        /// </summary>
        System.Collections.Generic.List<string> GetAllMailsFromKVConnectServer(long CareProviderId, string Pin, bool useTestSystem, bool SendMDNs, out MedicalMessageTransferOperationStatus Status);

        string GetMailFromKVConnectServer(string MailId, long CareProviderId, string Pin, bool useTestSystem, bool SendMDNs, out MedicalMessageTransferOperationStatus Status);

        System.Collections.Generic.List<string> GetAllHeadersFromKVConnectServer(long CareProviderId, bool useTestSystem, out MedicalMessageTransferOperationStatus Status);

        System.Collections.Generic.List<string> GetMailsForCareProvider(long CareProviderId, MailDirection MailInOrOut);

        /// <summary>
        /// DecryptMail finds the mail by its string message id; DecryptMailByID below takes the
        /// long MailID instead.
        /// </summary>
        DecryptEncryptStatus DecryptMail(string MessageID, long CareProviderId, string Pin);

        DecryptEncryptStatus DecryptMailByID(long MailID, long CareProviderId, string Pin);

        VerificationStatus VerifyMailSignature(string MailId, long CareProviderId, bool useTestSystem);

        LDAPSSearchResult[] SearchLDAP(LDAPSEntry searchFilter, bool nurAerzte, bool useTestSystem);

        MedicalMessageTransferOperationStatus SendMDN(string OriginalMailMimeContent, long CareProviderId, string Pin, bool useTestSystem);

        bool Save_eAB_RecordEntry(long PatientID, long CareProviderID, long CostCenterID, string AbsenderOderEmpfaengerString, bool inBound, System.Collections.Generic.List<CommonMessageAttachmentDTO> attachmentsToSave);

        void SetMailReadStatus(long[] MailIds, bool MailIsRead);
    }
}
