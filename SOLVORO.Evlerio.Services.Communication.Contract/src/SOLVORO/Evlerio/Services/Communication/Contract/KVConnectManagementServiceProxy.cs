using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
/// <remarks />
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.ComponentModel.ToolboxItemAttribute(false)]
[System.Web.Services.WebServiceBindingAttribute(Name="KVConnectManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
public class KVConnectManagementServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, IKVConnectManagementService {
    
    /// <remarks />
    public KVConnectManagementServiceProxy() {
        ServiceName = "KVConnectManagementService";
    }
    
    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetKVConnectServerVersion", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetKVConnectServerVersion(long CareProviderId, bool useTestSystem) {
        try {
        object[] results = this.Invoke("GetKVConnectServerVersion", new object[] {
                    CareProviderId,
                    useTestSystem});
        return ((string)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SendCSR", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string SendCSR(long CareProviderId, string PIN, bool useTestSystem) {
        try {
        object[] results = this.Invoke("SendCSR", new object[] {
                    CareProviderId,
                    PIN,
                    useTestSystem});
        return ((string)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RequestCSRStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public MedicalMessageTransferOperationStatus RequestCSRStatus(long CertificateContainerId, bool useTestSystem) {
        try {
        object[] results = this.Invoke("RequestCSRStatus", new object[] {
                    CertificateContainerId,
                    useTestSystem});
        return ((MedicalMessageTransferOperationStatus)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DownloadAndSaveCertificate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DownloadAndSaveCertificate(long CertificateContainerId, string Pin, bool useTestSystem) {
        try {
        object[] results = this.Invoke("DownloadAndSaveCertificate", new object[] {
                    CertificateContainerId,
                    Pin,
                    useTestSystem});
        return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetMailAddressForKVConnectAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetMailAddressForKVConnectAccount(string KVConnectAccountid, long CareProviderId, bool useTestSystem) {
        try {
        object[] results = this.Invoke("GetMailAddressForKVConnectAccount", new object[] {
                    KVConnectAccountid,
                    CareProviderId,
                    useTestSystem});
        return ((string)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDetailsForKVConnectAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public KVConnectAccountDetails GetDetailsForKVConnectAccount(string KVConnectAccountid, long CareProviderId, bool useTestSystem) {
        try {
        object[] results = this.Invoke("GetDetailsForKVConnectAccount", new object[] {
                    KVConnectAccountid,
                    CareProviderId,
                    useTestSystem});
        return ((KVConnectAccountDetails)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ChangeCredentialsPasswort", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool ChangeCredentialsPasswort(long CareProviderId, string newPW, bool useTestSystem) {
        try {
        object[] results = this.Invoke("ChangeCredentialsPasswort", new object[] {
                    CareProviderId,
                    newPW,
                    useTestSystem});
        return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetUIDForLogin", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetUIDForLogin(long CareProviderId, bool useTestSystem) {
        try {
        object[] results = this.Invoke("GetUIDForLogin", new object[] {
                    CareProviderId,
                    useTestSystem});
        return ((string)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCredentialsForCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool SaveCredentialsForCareProvider(long CareProviderId, KVConnectCredentials credentials) {
        try {
            credentials.PrepareForTransport();
            object[] results = this.Invoke("SaveCredentialsForCareProvider", new object[] {
                        CareProviderId,
                        credentials});
            return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCredentialsForCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public KVConnectCredentials GetCredentialsForCareProvider(long CareProviderId) {
        try {
        object[] results = this.Invoke("GetCredentialsForCareProvider", new object[] {
                    CareProviderId});
            KVConnectCredentials res = ((KVConnectCredentials)(results[0]));
            if (res != null)
                res.FinishTransport();
            return res;
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/HasCareProviderCertificates", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool HasCareProviderCertificates(long CareProviderId) {
        try {
        object[] results = this.Invoke("HasCareProviderCertificates", new object[] {
                    CareProviderId});
        return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCsrStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetCsrStatus(long CertificateId, bool useTestSystem) {
        try {
        object[] results = this.Invoke("GetCsrStatus", new object[] {
                    CertificateId,
                    useTestSystem});
        return ((string)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountInfosFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Collections.Generic.List<KVConnectAccountInfo> GetAccountInfosFromDB() {
        try {
        object[] results = this.Invoke("GetAccountInfosFromDB", new object[0]);
        return ((System.Collections.Generic.List<KVConnectAccountInfo>)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountInfoForCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public KVConnectAccountInfo GetAccountInfoForCareProvider(long CareProviderID) {
        try {
        object[] results = this.Invoke("GetAccountInfoForCareProvider", new object[] {
                    CareProviderID});
        return ((KVConnectAccountInfo)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetAutomaticAccountingSettings", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public long SetAutomaticAccountingSettings(KVConnectEABAccountingSettings settings) {

        try {
        object[] results = this.Invoke("SetAutomaticAccountingSettings", new object[] {
                    settings});
        return ((long)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAutomaticAccountingSettings", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public KVConnectEABAccountingSettings GetAutomaticAccountingSettings(long CareproviderID, Dorrezo.Evlerio.Beo.Common.Quarter quarterToUse) {

        try {
        object[] results = this.Invoke("GetAutomaticAccountingSettings", new object[] {
                    CareproviderID,
                    quarterToUse});
        return ((KVConnectEABAccountingSettings)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllKeyContainersForCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public KVConnectCertificateContainer[] GetAllKeyContainersForCareProvider(long CareProviderID) {

        try {
        object[] results = this.Invoke("GetAllKeyContainersForCareProvider", new object[] {
                    CareProviderID});
        return ((KVConnectCertificateContainer[])(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ImportExternalPKCS12Container", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool ImportExternalPKCS12Container(byte[] externalContainer, string ExternalContainerPin, long CareProviderID, string Pin) {
        try {
        object[] results = this.Invoke("ImportExternalPKCS12Container", new object[] {
                    externalContainer,
                    ExternalContainerPin,
                    CareProviderID,
                    Pin});
        return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RevokeCertificate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RevokeCertificate(long CareProviderID, string reasonForRevocation, bool useTestSystem) {
        try {
        object[] results = this.Invoke("RevokeCertificate", new object[] {
                    CareProviderID,
                    reasonForRevocation,
                    useTestSystem});
        return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCertificateStatus", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public CertificateValidityStatus GetCertificateStatus(long CareProviderId, string Pin) {
        try {
        object[] results = this.Invoke("GetCertificateStatus", new object[] {
                    CareProviderId,
                    Pin});
        return ((CertificateValidityStatus)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

    /// <remarks />
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/IsKVConnectConfigured", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool IsKVConnectConfigured(System.Collections.Generic.List<long> CareproviderIds) {
        try {
        object[] results = this.Invoke("IsKVConnectConfigured", new object[] {
                    CareproviderIds});
        return ((bool)(results[0]));
        }
        catch (System.Web.Services.Protocols.SoapHeaderException ex) {
            throw new KVConnectException(ex.Code, ex.Message, ex);
        }
    }

}
}
