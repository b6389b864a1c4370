/*
 * Contract for KV-Connect account and certificate management, keyed by a care-provider id or by a
 * certificate container or certificate id. Ten of its 21 methods take useTestSystem to choose
 * between the test and live systems. The other eleven do not; they cover stored credentials,
 * account infos, accounting settings, key containers, certificate status and the configured check.
 */
namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    public interface IKVConnectManagementService
    {
        string GetKVConnectServerVersion(long CareProviderId, bool useTestSystem);

        string SendCSR(long CareProviderId, string PIN, bool useTestSystem);

        /// <summary>
        /// Takes a certificate container id and returns a MedicalMessageTransferOperationStatus,
        /// whereas GetCsrStatus takes a certificate id and returns a string.
        /// </summary>
        MedicalMessageTransferOperationStatus RequestCSRStatus(long CertificateContainerId, bool useTestSystem);

        bool DownloadAndSaveCertificate(long CertificateContainerId, string Pin, bool useTestSystem);

        string GetMailAddressForKVConnectAccount(string KVConnectAccountid, long CareProviderId, bool useTestSystem);

        KVConnectAccountDetails GetDetailsForKVConnectAccount(string KVConnectAccountid, long CareProviderId, bool useTestSystem);

        bool ChangeCredentialsPasswort(long CareProviderId, string newPW, bool useTestSystem);

        string GetUIDForLogin(long CareProviderId, bool useTestSystem);

        bool SaveCredentialsForCareProvider(long CareProviderId, KVConnectCredentials credentials);

        KVConnectCredentials GetCredentialsForCareProvider(long CareProviderId);

        bool HasCareProviderCertificates(long CareProviderId);

        string GetCsrStatus(long CertificateId, bool useTestSystem);

        System.Collections.Generic.List<KVConnectAccountInfo> GetAccountInfosFromDB();

        long SetAutomaticAccountingSettings(KVConnectEABAccountingSettings settings);

        /// <summary>
        /// Settings are read per care provider and quarter; SetAutomaticAccountingSettings returns
        /// a long rather than a bool.
        /// </summary>
        KVConnectEABAccountingSettings GetAutomaticAccountingSettings(long CareproviderID, Dorrezo.Evlerio.Beo.Common.Quarter quarterToUse);

        KVConnectAccountInfo GetAccountInfoForCareProvider(long CareProviderID);

        KVConnectCertificateContainer[] GetAllKeyContainersForCareProvider(long CareProviderID);

        /// <summary>
        /// Two PINs are passed: ExternalContainerPin goes with the imported PKCS#12 bytes, and Pin
        /// is passed separately.
        /// </summary>
        bool ImportExternalPKCS12Container(byte[] externalContainer, string ExternalContainerPin, long CareProviderID, string Pin);

        bool RevokeCertificate(long CareProviderID, string reasonForRevocation, bool useTestSystem);

        CertificateValidityStatus GetCertificateStatus(long CareProviderId, string Pin);

        bool IsKVConnectConfigured(System.Collections.Generic.List<long> CareproviderIds);
    }
}
