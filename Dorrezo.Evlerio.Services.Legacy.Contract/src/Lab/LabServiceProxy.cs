namespace Dorrezo.Evlerio.Services.Legacy.Contract.Lab
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LabServiceBinding", Namespace="http://dorrezo.example/p4m")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    public class LabServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, ILabService, System.IDisposable {
        
        public LabServiceProxy() : 
                base() {
            this.Url = "http://localhost:8080/LabService/";
            // The service's name on the server, as the other proxies give theirs: it addresses
            // the proxy and gives it the login.
            this.ServiceName = "LabService";
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadLab", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.Laboratory LoadLab(long pLabID) {
            object[] results = this.Invoke("LoadLab", new object[] {
                        pLabID});
            return ((Dorrezo.Evlerio.Beo.Lab.Laboratory)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadLabList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Laboratory> LoadLabList() {
            object[] results = this.Invoke("LoadLabList", new object[0]);
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Laboratory>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadLabListForCostCenter", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Laboratory> LoadLabListForCostCenter(long pCostCenterID) {
            object[] results = this.Invoke("LoadLabListForCostCenter", new object[] {
                        pCostCenterID});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Laboratory>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveLab", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveLab(Dorrezo.Evlerio.Beo.Lab.Laboratory pLab) {
            object[] results = this.Invoke("SaveLab", new object[] {
                        pLab});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/DeleteLab", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLab(long pLabID) {
            this.Invoke("DeleteLab", new object[] {
                        pLabID});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadCooperationList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation> LoadCooperationList(long pCostCenterID) {
            object[] results = this.Invoke("LoadCooperationList", new object[] {
                        pCostCenterID});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveCooperation", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveCooperation(Dorrezo.Evlerio.Beo.Lab.LabCostCenterCooperation pCooperation) {
            object[] results = this.Invoke("SaveCooperation", new object[] {
                        pCooperation});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/DeleteCooperation", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCooperation(long pCoopID) {
            this.Invoke("DeleteCooperation", new object[] {
                        pCoopID});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/CheckForCooperation", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] CheckForCooperation(long pCostCenterID) {
            object[] results = this.Invoke("CheckForCooperation", new object[] {
                        pCostCenterID});
            return ((int[])(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadOrder", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.Order LoadOrder(long pOrderID) {
            object[] results = this.Invoke("LoadOrder", new object[] {
                        pOrderID});
            return ((Dorrezo.Evlerio.Beo.Lab.Order)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadOldestOrder", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.Order LoadOldestOrder(long pLabID) {
            object[] results = this.Invoke("LoadOldestOrder", new object[] {
                        pLabID});
            return ((Dorrezo.Evlerio.Beo.Lab.Order)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadOrderList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Order> LoadOrderList(Dorrezo.Evlerio.Beo.Lab.OrderSearchCriteria pSearchCriteria) {
            object[] results = this.Invoke("LoadOrderList", new object[] {
                        pSearchCriteria});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Order>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadLabSlip", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.LabSlipData LoadLabSlip(Dorrezo.Evlerio.Beo.Lab.LabSlipRequest r) {
            object[] results = this.Invoke("LoadLabSlip", new object[] {
                        r});
            return ((Dorrezo.Evlerio.Beo.Lab.LabSlipData)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveOrder", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveOrder(Dorrezo.Evlerio.Beo.Lab.Order pOrder) {
            object[] results = this.Invoke("SaveOrder", new object[] {
                        pOrder});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/DeleteOrder", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteOrder(Dorrezo.Evlerio.Beo.Lab.Order pOrder) {
            this.Invoke("DeleteOrder", new object[] {
                        pOrder});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveFinding", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveFinding(Dorrezo.Evlerio.Beo.Lab.Finding pFinding) {
            object[] results = this.Invoke("SaveFinding", new object[] {
                        pFinding});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveFindingList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveFindingList(System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Finding> pFindingList) {
            this.Invoke("SaveFindingList", new object[] {
                        pFindingList});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/HasLabFindings", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HasLabFindings(long pLabID) {
            object[] results = this.Invoke("HasLabFindings", new object[] {
                        pLabID});
            return ((bool)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadUnmappedFindingList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Finding> LoadUnmappedFindingList(long pCostCenterID) {
            object[] results = this.Invoke("LoadUnmappedFindingList", new object[] {
                        pCostCenterID});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Finding>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/GetImportDates", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<System.DateTime> GetImportDates(long pCostCenterID) {
            object[] results = this.Invoke("GetImportDates", new object[] {
                        pCostCenterID});
            return ((System.Collections.Generic.List<System.DateTime>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadFindingList", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Finding> LoadFindingList(long pCostCenterID, System.DateTime date) {
            object[] results = this.Invoke("LoadFindingList", new object[] {
                        pCostCenterID,
                        date});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Finding>)(results[0]));
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/DeleteFinding", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFinding(Dorrezo.Evlerio.Beo.Lab.Order order, Dorrezo.Evlerio.Beo.Lab.Finding pFinding, bool pScheinAccounted) {
            this.Invoke("DeleteFinding", new object[] {
                        order,
                        pFinding,
                        pScheinAccounted});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveDataPackage", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public void SaveDataPackage(Dorrezo.Evlerio.Beo.Lab.Laboratory pLab, Dorrezo.Evlerio.Beo.Lab.DataPackageHeader pPackageHeader) {
            object[] results = this.Invoke("SaveDataPackage", new object[] {
                        pLab,
                        pPackageHeader});
        }
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/MapDataPackage", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.DataPackageHeader MapDataPackage(System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.Laboratory> pLabs, Dorrezo.Evlerio.Beo.Lab.DataPackageHeader pDataPackageHeader) {
            object[] results = this.Invoke("MapDataPackage", new object[] {
            pLabs,
            pDataPackageHeader});
            return ((Dorrezo.Evlerio.Beo.Lab.DataPackageHeader)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadAllTestIdents", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.TestIdent> LoadAllTestIdents(long costCenterId) {
            object[] results = this.Invoke("LoadAllTestIdents", new object[] {costCenterId});
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Lab.TestIdent>)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/SaveLaboratoryTestIdents", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.Laboratory SaveLaboratoryTestIdents(Dorrezo.Evlerio.Beo.Lab.Laboratory lab) {
            object[] results = this.Invoke("SaveLaboratoryTestIdents", new object[] {lab});
            return ((Dorrezo.Evlerio.Beo.Lab.Laboratory)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/LoadLaboratoryTestIdents", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.Lab.Laboratory LoadLaboratoryTestIdents(Dorrezo.Evlerio.Beo.Lab.Laboratory lab) {
            object[] results = this.Invoke("LoadLaboratoryTestIdents", new object[] {lab});
            return ((Dorrezo.Evlerio.Beo.Lab.Laboratory)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.example/p4m/DeleteLaboratoryTestIdents", RequestNamespace="http://dorrezo.example/p4m", ResponseNamespace="http://dorrezo.example/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteLaboratoryTestIdents(long Id) {
            object[] results = this.Invoke("DeleteLaboratoryTestIdents", new object[] {Id});
            return ((bool)(results[0]));
        }
    }
}
