namespace Dorrezo.Evlerio.Security {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [WebServiceBindingAttribute(Name="SecurityBinding", Namespace="http://dorrezo.de/p4m")]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(false)]
    public class Security : Dorrezo.Evlerio.Client.WebServiceAccessBase, IAccessControlStorage
    {
        
        private System.Threading.SendOrPostCallback GetWorldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllIntegratedCareContractsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllIntegratedCareContractsZipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllValidatorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllS3CContractsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllS3CContractsZipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllS3CContractsByBSNROperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllS3CContractsByBSNRZipOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCareProviderParticipationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCareProviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCareProviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCareProviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCostCenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCostCenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCostCenterOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateOrganisationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOrganisationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteOrganisationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetUserGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupCareProviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGroupRightOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAbrechnungsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateAbrechnungsInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCostCenterUserRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCostCenterUserRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCostCenterUserRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateBankAccountWithPartyIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteBankAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBankAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePartyBankAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePartyBankAccountIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePartyBankAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDocumentTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDocumentTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDocumentTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDunningStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDunningStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDunningStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateInsuranceContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateInsuranceContractOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteInsuranceContractByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCareProviderNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCauseOfCancellationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshLicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUndeleteCostCenterAnnexOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCostCenterAnnexOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCostCenterAnnexOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCostCenterAnnexCareProviderRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCostCenterAnnexCareProviderRelationOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateHFTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteHFTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateHFTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCareProviderASVNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCareProviderASVNumbersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCareProviderHzVICodesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCareProviderHzVICodesOperationCompleted;

        public Security() {
            this.ServiceName = "Security";
        }
        
        public event GetWorldCompletedEventHandler GetWorldCompleted;
        
        public event GetAllIntegratedCareContractsCompletedEventHandler GetAllIntegratedCareContractsCompleted;
        
        public event GetAllIntegratedCareContractsZipCompletedEventHandler GetAllIntegratedCareContractsZipCompleted;
        
        public event GetAllValidatorsCompletedEventHandler GetAllValidatorsCompleted;

        public event GetAllS3CContractsCompletedEventHandler GetAllS3CContractsCompleted;
        
        public event GetAllS3CContractsZipCompletedEventHandler GetAllS3CContractsZipCompleted;
        
        public event GetAllS3CContractsByBSNRCompletedEventHandler GetAllS3CContractsByBSNRCompleted;
        
        public event GetAllS3CContractsByBSNRZipCompletedEventHandler GetAllS3CContractsByBSNRZipCompleted;
        
        public event GetAllCareProviderParticipationsCompletedEventHandler GetAllCareProviderParticipationsCompleted;
        
        public event CreateCareProviderCompletedEventHandler CreateCareProviderCompleted;
        
        public event UpdateCareProviderCompletedEventHandler UpdateCareProviderCompleted;
        
        public event DeleteCareProviderCompletedEventHandler DeleteCareProviderCompleted;
        
        public event CreateCostCenterCompletedEventHandler CreateCostCenterCompleted;
        
        public event UpdateCostCenterCompletedEventHandler UpdateCostCenterCompleted;
        
        public event DeleteCostCenterCompletedEventHandler DeleteCostCenterCompleted;
        
        public event CreateGroupCompletedEventHandler CreateGroupCompleted;
        
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted;
        
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted;
        
        public event CreateOrganisationCompletedEventHandler CreateOrganisationCompleted;
        
        public event UpdateOrganisationCompletedEventHandler UpdateOrganisationCompleted;
        
        public event DeleteOrganisationCompletedEventHandler DeleteOrganisationCompleted;
        
        public event CreateUserCompletedEventHandler CreateUserCompleted;
        
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;
        
        public event DeleteUserCompletedEventHandler DeleteUserCompleted;
        
        public event SetUserGroupCompletedEventHandler SetUserGroupCompleted;
        
        public event SetGroupGroupCompletedEventHandler SetGroupGroupCompleted;
        
        public event SetGroupUserCompletedEventHandler SetGroupUserCompleted;
        
        public event SetGroupCareProviderCompletedEventHandler SetGroupCareProviderCompleted;
        
        public event SetGroupRightCompletedEventHandler SetGroupRightCompleted;
        
        public event DeleteAbrechnungsInfoCompletedEventHandler DeleteAbrechnungsInfoCompleted;
        
        public event CreateAbrechnungsInfoCompletedEventHandler CreateAbrechnungsInfoCompleted;
        
        public event CreateCostCenterUserRelationCompletedEventHandler CreateCostCenterUserRelationCompleted;
        
        public event DeleteCostCenterUserRelationCompletedEventHandler DeleteCostCenterUserRelationCompleted;
        
        public event UpdateCostCenterUserRelationCompletedEventHandler UpdateCostCenterUserRelationCompleted;
        
        public event CreateBankAccountWithPartyIDCompletedEventHandler CreateBankAccountWithPartyIDCompleted;
        
        public event DeleteBankAccountCompletedEventHandler DeleteBankAccountCompleted;
        
        public event UpdateBankAccountCompletedEventHandler UpdateBankAccountCompleted;
        
        public event CreatePartyBankAccountCompletedEventHandler CreatePartyBankAccountCompleted;
        
        public event UpdatePartyBankAccountIDCompletedEventHandler UpdatePartyBankAccountIDCompleted;
        
        public event DeletePartyBankAccountCompletedEventHandler DeletePartyBankAccountCompleted;
        
        public event CreateDocumentTextCompletedEventHandler CreateDocumentTextCompleted;
        
        public event DeleteDocumentTextCompletedEventHandler DeleteDocumentTextCompleted;
        
        public event UpdateDocumentTextCompletedEventHandler UpdateDocumentTextCompleted;
        
        public event CreateDunningStateCompletedEventHandler CreateDunningStateCompleted;
        
        public event DeleteDunningStateCompletedEventHandler DeleteDunningStateCompleted;
        
        public event UpdateDunningStateCompletedEventHandler UpdateDunningStateCompleted;
        
        public event CreateInsuranceContractCompletedEventHandler CreateInsuranceContractCompleted;
        
        public event UpdateInsuranceContractCompletedEventHandler UpdateInsuranceContractCompleted;
        
        public event DeleteInsuranceContractByIDCompletedEventHandler DeleteInsuranceContractByIDCompleted;
        
        public event UpdateCareProviderNumbersCompletedEventHandler UpdateCareProviderNumbersCompleted;
        
        public event GetAllCauseOfCancellationCompletedEventHandler GetAllCauseOfCancellationCompleted;
        
        public event RefreshLicenseKeyCompletedEventHandler RefreshLicenseKeyCompleted;

        public event DeleteUndeleteCostCenterAnnexCompletedEventHandler DeleteUndeleteCostCenterAnnexCompleted;
        
        public event UpdateCostCenterAnnexCompletedEventHandler UpdateCostCenterAnnexCompleted;
        
        public event CreateCostCenterAnnexCompletedEventHandler CreateCostCenterAnnexCompleted;
        
        public event CreateCostCenterAnnexCareProviderRelationCompletedEventHandler CreateCostCenterAnnexCareProviderRelationCompleted;
        
        public event DeleteCostCenterAnnexCareProviderRelationCompletedEventHandler DeleteCostCenterAnnexCareProviderRelationCompleted;
        
        public event CreateHFTemplateCompletedEventHandler CreateHFTemplateCompleted;
        
        public event DeleteHFTemplateCompletedEventHandler DeleteHFTemplateCompleted;
        
        public event UpdateHFTemplateCompletedEventHandler UpdateHFTemplateCompleted;
        
        public event SaveCareProviderASVNumbersCompletedEventHandler SaveCareProviderASVNumbersCompleted;
        
        public event DeleteCareProviderASVNumbersCompletedEventHandler DeleteCareProviderASVNumbersCompleted;
        
        public event SaveCareProviderHzVICodesCompletedEventHandler SaveCareProviderHzVICodesCompleted;
        
        public event DeleteCareProviderHzVICodesCompletedEventHandler DeleteCareProviderHzVICodesCompleted;

        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetWorld", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWorld() {
            object[] results = this.Invoke("GetWorld", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetWorldAsync() {
            this.GetWorldAsync(null);
        }
        
        public void GetWorldAsync(object userState) {
            if ((this.GetWorldOperationCompleted == null)) {
                this.GetWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorldOperationCompleted);
            }
            this.InvokeAsync("GetWorld", new object[0], this.GetWorldOperationCompleted, userState);
        }
        
        private void OnGetWorldOperationCompleted(object arg) {
            if ((this.GetWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorldCompleted(this, new GetWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllIntegratedCareContractsZip", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public byte[] GetAllIntegratedCareContractsZip(bool includingRules) {
            object[] results = this.Invoke("GetAllIntegratedCareContractsZip", new object[] {
                        includingRules});
            return ((byte[])(results[0]));
        }

        public void GetAllIntegratedCareContractsZipAsync(bool includingRules) {
            this.GetAllIntegratedCareContractsZipAsync(includingRules, null);
        }
        
        public void GetAllIntegratedCareContractsZipAsync(bool includingRules, object userState) {
            if ((this.GetAllIntegratedCareContractsZipOperationCompleted == null)) {
                this.GetAllIntegratedCareContractsZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllIntegratedCareContractsZipOperationCompleted);
            }
            this.InvokeAsync("GetAllIntegratedCareContractsZip", new object[] {
                        includingRules}, this.GetAllIntegratedCareContractsZipOperationCompleted, userState);
        }
        
        private void OnGetAllIntegratedCareContractsZipOperationCompleted(object arg) {
            if ((this.GetAllIntegratedCareContractsZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllIntegratedCareContractsZipCompleted(this, new GetAllIntegratedCareContractsZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllIntegratedCareContracts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract[] GetAllIntegratedCareContracts(bool includingRules) {
            object[] results = this.Invoke("GetAllIntegratedCareContracts", new object[] {
                        includingRules});
            return ((Dorrezo.Evlerio.Security.Wrapper.IntegratedCareContract[])(results[0]));
        }
        
        public void GetAllIntegratedCareContractsAsync(bool includingRules) {
            this.GetAllIntegratedCareContractsAsync(includingRules, null);
        }
        
        public void GetAllIntegratedCareContractsAsync(bool includingRules, object userState) {
            if ((this.GetAllIntegratedCareContractsOperationCompleted == null)) {
                this.GetAllIntegratedCareContractsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllIntegratedCareContractsOperationCompleted);
            }
            this.InvokeAsync("GetAllIntegratedCareContracts", new object[] {
                        includingRules}, this.GetAllIntegratedCareContractsOperationCompleted, userState);
        }
        
        private void OnGetAllIntegratedCareContractsOperationCompleted(object arg) {
            if ((this.GetAllIntegratedCareContractsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllIntegratedCareContractsCompleted(this, new GetAllIntegratedCareContractsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
                
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllValidators", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.Wrapper.AllValidators GetAllValidators() {
            object[] results = this.Invoke("GetAllValidators", new object[0]);
            return ((Dorrezo.Evlerio.Security.Wrapper.AllValidators)(results[0]));
        }
        
        public void GetAllValidatorsAsync() {
            this.GetAllValidatorsAsync(null);
        }
        
        public void GetAllValidatorsAsync(object userState) {
            if ((this.GetAllValidatorsOperationCompleted == null)) {
                this.GetAllValidatorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllValidatorsOperationCompleted);
            }
            this.InvokeAsync("GetAllValidators", new object[0], this.GetAllValidatorsOperationCompleted, userState);
        }
        
        private void OnGetAllValidatorsOperationCompleted(object arg) {
            if ((this.GetAllValidatorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllValidatorsCompleted(this, new GetAllValidatorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllS3CContractsZip", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContractsZip() {
            object[] results = this.Invoke("GetAllS3CContractsZip", new object[0]);
            return ((Dorrezo.Evlerio.Security.S3C.S3CDataContainer[])(results[0]));
        }
        
        public void GetAllS3CContractsZipAsync() {
            this.GetAllS3CContractsZipAsync(null);
        }
        
        public void GetAllS3CContractsZipAsync(object userState) {
            if ((this.GetAllS3CContractsZipOperationCompleted == null)) {
                this.GetAllS3CContractsZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllS3CContractsZipOperationCompleted);
            }
            this.InvokeAsync("GetAllS3CContractsZip", new object[0], this.GetAllS3CContractsZipOperationCompleted, userState);
        }
        
        private void OnGetAllS3CContractsZipOperationCompleted(object arg) {
            if ((this.GetAllS3CContractsZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllS3CContractsZipCompleted(this, new GetAllS3CContractsZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllS3CContracts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContracts() {
            object[] results = this.Invoke("GetAllS3CContracts", new object[0]);
            return ((Dorrezo.Evlerio.Security.S3C.S3CDataContainer[])(results[0]));
        }
        
        public void GetAllS3CContractsAsync() {
            this.GetAllS3CContractsAsync(null);
        }
        
        public void GetAllS3CContractsAsync(object userState) {
            if ((this.GetAllS3CContractsOperationCompleted == null)) {
                this.GetAllS3CContractsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllS3CContractsOperationCompleted);
            }
            this.InvokeAsync("GetAllS3CContracts", new object[0], this.GetAllS3CContractsOperationCompleted, userState);
        }
        
        private void OnGetAllS3CContractsOperationCompleted(object arg) {
            if ((this.GetAllS3CContractsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllS3CContractsCompleted(this, new GetAllS3CContractsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllS3CContractsByBSNRZip", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContractsByBSNRZip(System.DateTime date, string bsnr) {
            object[] results = this.Invoke("GetAllS3CContractsByBSNRZip", new object[] {
                        date,
                        bsnr});
            return ((Dorrezo.Evlerio.Security.S3C.S3CDataContainer[])(results[0]));
        }
        
        public void GetAllS3CContractsByBSNRZipAsync(System.DateTime date, string bsnr) {
            this.GetAllS3CContractsByBSNRZipAsync(date, bsnr, null);
        }
        
        public void GetAllS3CContractsByBSNRZipAsync(System.DateTime date, string bsnr, object userState) {
            if ((this.GetAllS3CContractsByBSNRZipOperationCompleted == null)) {
                this.GetAllS3CContractsByBSNRZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllS3CContractsByBSNRZipOperationCompleted);
            }
            this.InvokeAsync("GetAllS3CContractsByBSNRZip", new object[] {
                        date,
                        bsnr}, this.GetAllS3CContractsByBSNRZipOperationCompleted, userState);
        }
        
        private void OnGetAllS3CContractsByBSNRZipOperationCompleted(object arg) {
            if ((this.GetAllS3CContractsByBSNRZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllS3CContractsByBSNRZipCompleted(this, new GetAllS3CContractsByBSNRZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllS3CContractsByBSNR", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.S3C.S3CDataContainer[] GetAllS3CContractsByBSNR(System.DateTime date, string bsnr) {
            object[] results = this.Invoke("GetAllS3CContractsByBSNR", new object[] {
                        date,
                        bsnr});
            return ((Dorrezo.Evlerio.Security.S3C.S3CDataContainer[])(results[0]));
        }
        
        public void GetAllS3CContractsByBSNRAsync(System.DateTime date, string bsnr) {
            this.GetAllS3CContractsByBSNRAsync(date, bsnr, null);
        }
        
        public void GetAllS3CContractsByBSNRAsync(System.DateTime date, string bsnr, object userState) {
            if ((this.GetAllS3CContractsByBSNROperationCompleted == null)) {
                this.GetAllS3CContractsByBSNROperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllS3CContractsByBSNROperationCompleted);
            }
            this.InvokeAsync("GetAllS3CContractsByBSNR", new object[] {
                        date,
                        bsnr}, this.GetAllS3CContractsByBSNROperationCompleted, userState);
        }
        
        private void OnGetAllS3CContractsByBSNROperationCompleted(object arg) {
            if ((this.GetAllS3CContractsByBSNRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllS3CContractsByBSNRCompleted(this, new GetAllS3CContractsByBSNRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllCareProviderParticipations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation[] GetAllCareProviderParticipations(long careProviderId) {
            object[] results = this.Invoke("GetAllCareProviderParticipations", new object[] {
                        careProviderId});
            return ((Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation[])(results[0]));
        }
        
        public void GetAllCareProviderParticipationsAsync(long careProviderId) {
            this.GetAllCareProviderParticipationsAsync(careProviderId, null);
        }
        
        public void GetAllCareProviderParticipationsAsync(long careProviderId, object userState) {
            if ((this.GetAllCareProviderParticipationsOperationCompleted == null)) {
                this.GetAllCareProviderParticipationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllCareProviderParticipationsOperationCompleted);
            }
            this.InvokeAsync("GetAllCareProviderParticipations", new object[] {
                        careProviderId}, this.GetAllCareProviderParticipationsOperationCompleted, userState);
        }
        
        private void OnGetAllCareProviderParticipationsOperationCompleted(object arg) {
            if ((this.GetAllCareProviderParticipationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllCareProviderParticipationsCompleted(this, new GetAllCareProviderParticipationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateCareProvider(long organisationID, CareProviderData data) {
            object[] results = this.Invoke("CreateCareProvider", new object[] {
                        organisationID,
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateCareProviderAsync(long organisationID, CareProviderData data) {
            this.CreateCareProviderAsync(organisationID, data, null);
        }
        
        public void CreateCareProviderAsync(long organisationID, CareProviderData data, object userState) {
            if ((this.CreateCareProviderOperationCompleted == null)) {
                this.CreateCareProviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCareProviderOperationCompleted);
            }
            this.InvokeAsync("CreateCareProvider", new object[] {
                        organisationID,
                        data}, this.CreateCareProviderOperationCompleted, userState);
        }
        
        private void OnCreateCareProviderOperationCompleted(object arg) {
            if ((this.CreateCareProviderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCareProviderCompleted(this, new CreateCareProviderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateCareProvider(long id, CareProviderData data) {
            this.Invoke("UpdateCareProvider", new object[] {
                        id,
                        data});
        }
        
        public void UpdateCareProviderAsync(long id, CareProviderData data) {
            this.UpdateCareProviderAsync(id, data, null);
        }
        
        public void UpdateCareProviderAsync(long id, CareProviderData data, object userState) {
            if ((this.UpdateCareProviderOperationCompleted == null)) {
                this.UpdateCareProviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCareProviderOperationCompleted);
            }
            this.InvokeAsync("UpdateCareProvider", new object[] {
                        id,
                        data}, this.UpdateCareProviderOperationCompleted, userState);
        }
        
        private void OnUpdateCareProviderOperationCompleted(object arg) {
            if ((this.UpdateCareProviderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCareProviderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCareProvider(long id, bool ToDelete) {
            this.Invoke("DeleteCareProvider", new object[] {
                        id,
                        ToDelete});
        }
        
        public void DeleteCareProviderAsync(long id, bool ToDelete) {
            this.DeleteCareProviderAsync(id, ToDelete, null);
        }
        
        public void DeleteCareProviderAsync(long id, bool ToDelete, object userState) {
            if ((this.DeleteCareProviderOperationCompleted == null)) {
                this.DeleteCareProviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCareProviderOperationCompleted);
            }
            this.InvokeAsync("DeleteCareProvider", new object[] {
                        id,
                        ToDelete}, this.DeleteCareProviderOperationCompleted, userState);
        }
        
        private void OnDeleteCareProviderOperationCompleted(object arg) {
            if ((this.DeleteCareProviderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCareProviderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCostCenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateCostCenter(long organisationID, CostCenterData data) {
            object[] results = this.Invoke("CreateCostCenter", new object[] {
                        organisationID,
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateCostCenterAsync(long organisationID, CostCenterData data) {
            this.CreateCostCenterAsync(organisationID, data, null);
        }
        
        public void CreateCostCenterAsync(long organisationID, CostCenterData data, object userState) {
            if ((this.CreateCostCenterOperationCompleted == null)) {
                this.CreateCostCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCostCenterOperationCompleted);
            }
            this.InvokeAsync("CreateCostCenter", new object[] {
                        organisationID,
                        data}, this.CreateCostCenterOperationCompleted, userState);
        }
        
        private void OnCreateCostCenterOperationCompleted(object arg) {
            if ((this.CreateCostCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCostCenterCompleted(this, new CreateCostCenterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCostCenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateCostCenter(long id, CostCenterData data) {
            this.Invoke("UpdateCostCenter", new object[] {
                        id,
                        data});
        }
        
        public void UpdateCostCenterAsync(long id, CostCenterData data) {
            this.UpdateCostCenterAsync(id, data, null);
        }
        
        public void UpdateCostCenterAsync(long id, CostCenterData data, object userState) {
            if ((this.UpdateCostCenterOperationCompleted == null)) {
                this.UpdateCostCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCostCenterOperationCompleted);
            }
            this.InvokeAsync("UpdateCostCenter", new object[] {
                        id,
                        data}, this.UpdateCostCenterOperationCompleted, userState);
        }
        
        private void OnUpdateCostCenterOperationCompleted(object arg) {
            if ((this.UpdateCostCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCostCenterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCostCenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCostCenter(long id, bool ToDelete) {
            this.Invoke("DeleteCostCenter", new object[] {
                        id,
                        ToDelete});
        }
        
        public void DeleteCostCenterAsync(long id, bool ToDelete) {
            this.DeleteCostCenterAsync(id, ToDelete, null);
        }
        
        public void DeleteCostCenterAsync(long id, bool ToDelete, object userState) {
            if ((this.DeleteCostCenterOperationCompleted == null)) {
                this.DeleteCostCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCostCenterOperationCompleted);
            }
            this.InvokeAsync("DeleteCostCenter", new object[] {
                        id,
                        ToDelete}, this.DeleteCostCenterOperationCompleted, userState);
        }
        
        private void OnDeleteCostCenterOperationCompleted(object arg) {
            if ((this.DeleteCostCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCostCenterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateGroup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateGroup(long careProviderID, GroupData data) {
            object[] results = this.Invoke("CreateGroup", new object[] {
                        careProviderID,
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateGroupAsync(long careProviderID, GroupData data) {
            this.CreateGroupAsync(careProviderID, data, null);
        }
        
        public void CreateGroupAsync(long careProviderID, GroupData data, object userState) {
            if ((this.CreateGroupOperationCompleted == null)) {
                this.CreateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateGroupOperationCompleted);
            }
            this.InvokeAsync("CreateGroup", new object[] {
                        careProviderID,
                        data}, this.CreateGroupOperationCompleted, userState);
        }
        
        private void OnCreateGroupOperationCompleted(object arg) {
            if ((this.CreateGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateGroupCompleted(this, new CreateGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateGroup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateGroup(long id, GroupData data) {
            this.Invoke("UpdateGroup", new object[] {
                        id,
                        data});
        }
        
        public void UpdateGroupAsync(long id, GroupData data) {
            this.UpdateGroupAsync(id, data, null);
        }
        
        public void UpdateGroupAsync(long id, GroupData data, object userState) {
            if ((this.UpdateGroupOperationCompleted == null)) {
                this.UpdateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGroupOperationCompleted);
            }
            this.InvokeAsync("UpdateGroup", new object[] {
                        id,
                        data}, this.UpdateGroupOperationCompleted, userState);
        }
        
        private void OnUpdateGroupOperationCompleted(object arg) {
            if ((this.UpdateGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteGroup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteGroup(long id) {
            this.Invoke("DeleteGroup", new object[] {
                        id});
        }
        
        public void DeleteGroupAsync(long id) {
            this.DeleteGroupAsync(id, null);
        }
        
        public void DeleteGroupAsync(long id, object userState) {
            if ((this.DeleteGroupOperationCompleted == null)) {
                this.DeleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGroupOperationCompleted);
            }
            this.InvokeAsync("DeleteGroup", new object[] {
                        id}, this.DeleteGroupOperationCompleted, userState);
        }
        
        private void OnDeleteGroupOperationCompleted(object arg) {
            if ((this.DeleteGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateOrganisation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateOrganisation(OrganisationData data) {
            object[] results = this.Invoke("CreateOrganisation", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateOrganisationAsync(OrganisationData data) {
            this.CreateOrganisationAsync(data, null);
        }
        
        public void CreateOrganisationAsync(OrganisationData data, object userState) {
            if ((this.CreateOrganisationOperationCompleted == null)) {
                this.CreateOrganisationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateOrganisationOperationCompleted);
            }
            this.InvokeAsync("CreateOrganisation", new object[] {
                        data}, this.CreateOrganisationOperationCompleted, userState);
        }
        
        private void OnCreateOrganisationOperationCompleted(object arg) {
            if ((this.CreateOrganisationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateOrganisationCompleted(this, new CreateOrganisationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateOrganisation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateOrganisation(long id, OrganisationData data) {
            this.Invoke("UpdateOrganisation", new object[] {
                        id,
                        data});
        }
        
        public void UpdateOrganisationAsync(long id, OrganisationData data) {
            this.UpdateOrganisationAsync(id, data, null);
        }
        
        public void UpdateOrganisationAsync(long id, OrganisationData data, object userState) {
            if ((this.UpdateOrganisationOperationCompleted == null)) {
                this.UpdateOrganisationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOrganisationOperationCompleted);
            }
            this.InvokeAsync("UpdateOrganisation", new object[] {
                        id,
                        data}, this.UpdateOrganisationOperationCompleted, userState);
        }
        
        private void OnUpdateOrganisationOperationCompleted(object arg) {
            if ((this.UpdateOrganisationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateOrganisationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteOrganisation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteOrganisation(long id) {
            this.Invoke("DeleteOrganisation", new object[] {
                        id});
        }
        
        public void DeleteOrganisationAsync(long id) {
            this.DeleteOrganisationAsync(id, null);
        }
        
        public void DeleteOrganisationAsync(long id, object userState) {
            if ((this.DeleteOrganisationOperationCompleted == null)) {
                this.DeleteOrganisationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteOrganisationOperationCompleted);
            }
            this.InvokeAsync("DeleteOrganisation", new object[] {
                        id}, this.DeleteOrganisationOperationCompleted, userState);
        }
        
        private void OnDeleteOrganisationOperationCompleted(object arg) {
            if ((this.DeleteOrganisationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteOrganisationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateUser(long organisationID, UserData data) {
            object[] results = this.Invoke("CreateUser", new object[] {
                        organisationID,
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateUserAsync(long organisationID, UserData data) {
            this.CreateUserAsync(organisationID, data, null);
        }
        
        public void CreateUserAsync(long organisationID, UserData data, object userState) {
            if ((this.CreateUserOperationCompleted == null)) {
                this.CreateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateUserOperationCompleted);
            }
            this.InvokeAsync("CreateUser", new object[] {
                        organisationID,
                        data}, this.CreateUserOperationCompleted, userState);
        }
        
        private void OnCreateUserOperationCompleted(object arg) {
            if ((this.CreateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateUserCompleted(this, new CreateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateUser(long id, UserData data) {
            this.Invoke("UpdateUser", new object[] {
                        id,
                        data});
        }
        
        public void UpdateUserAsync(long id, UserData data) {
            this.UpdateUserAsync(id, data, null);
        }
        
        public void UpdateUserAsync(long id, UserData data, object userState) {
            if ((this.UpdateUserOperationCompleted == null)) {
                this.UpdateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserOperationCompleted);
            }
            this.InvokeAsync("UpdateUser", new object[] {
                        id,
                        data}, this.UpdateUserOperationCompleted, userState);
        }
        
        private void OnUpdateUserOperationCompleted(object arg) {
            if ((this.UpdateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteUser(long id, bool ToDelete) {
            this.Invoke("DeleteUser", new object[] {
                        id,
                        ToDelete});
        }
        
        public void DeleteUserAsync(long id, bool ToDelete) {
            this.DeleteUserAsync(id, ToDelete, null);
        }
        
        public void DeleteUserAsync(long id, bool ToDelete, object userState) {
            if ((this.DeleteUserOperationCompleted == null)) {
                this.DeleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserOperationCompleted);
            }
            this.InvokeAsync("DeleteUser", new object[] {
                        id,
                        ToDelete}, this.DeleteUserOperationCompleted, userState);
        }
        
        private void OnDeleteUserOperationCompleted(object arg) {
            if ((this.DeleteUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetUserGroup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetUserGroup(long userID, long[] groupIDs) {
            this.Invoke("SetUserGroup", new object[] {
                        userID,
                        groupIDs});
        }
        
        public void SetUserGroupAsync(long userID, long[] groupIDs) {
            this.SetUserGroupAsync(userID, groupIDs, null);
        }
        
        public void SetUserGroupAsync(long userID, long[] groupIDs, object userState) {
            if ((this.SetUserGroupOperationCompleted == null)) {
                this.SetUserGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserGroupOperationCompleted);
            }
            this.InvokeAsync("SetUserGroup", new object[] {
                        userID,
                        groupIDs}, this.SetUserGroupOperationCompleted, userState);
        }
        
        private void OnSetUserGroupOperationCompleted(object arg) {
            if ((this.SetUserGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUserGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetGroupGroup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetGroupGroup(long groupID, long[] groupIDs) {
            this.Invoke("SetGroupGroup", new object[] {
                        groupID,
                        groupIDs});
        }
        
        public void SetGroupGroupAsync(long groupID, long[] groupIDs) {
            this.SetGroupGroupAsync(groupID, groupIDs, null);
        }
        
        public void SetGroupGroupAsync(long groupID, long[] groupIDs, object userState) {
            if ((this.SetGroupGroupOperationCompleted == null)) {
                this.SetGroupGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGroupGroupOperationCompleted);
            }
            this.InvokeAsync("SetGroupGroup", new object[] {
                        groupID,
                        groupIDs}, this.SetGroupGroupOperationCompleted, userState);
        }
        
        private void OnSetGroupGroupOperationCompleted(object arg) {
            if ((this.SetGroupGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGroupGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetGroupUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetGroupUser(long groupID, long[] userIDs) {
            this.Invoke("SetGroupUser", new object[] {
                        groupID,
                        userIDs});
        }
        
        public void SetGroupUserAsync(long groupID, long[] userIDs) {
            this.SetGroupUserAsync(groupID, userIDs, null);
        }
        
        public void SetGroupUserAsync(long groupID, long[] userIDs, object userState) {
            if ((this.SetGroupUserOperationCompleted == null)) {
                this.SetGroupUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGroupUserOperationCompleted);
            }
            this.InvokeAsync("SetGroupUser", new object[] {
                        groupID,
                        userIDs}, this.SetGroupUserOperationCompleted, userState);
        }
        
        private void OnSetGroupUserOperationCompleted(object arg) {
            if ((this.SetGroupUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGroupUserCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetGroupCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetGroupCareProvider(long groupID, long[] careProviderIDs) {
            this.Invoke("SetGroupCareProvider", new object[] {
                        groupID,
                        careProviderIDs});
        }
        
        public void SetGroupCareProviderAsync(long groupID, long[] careProviderIDs) {
            this.SetGroupCareProviderAsync(groupID, careProviderIDs, null);
        }
        
        public void SetGroupCareProviderAsync(long groupID, long[] careProviderIDs, object userState) {
            if ((this.SetGroupCareProviderOperationCompleted == null)) {
                this.SetGroupCareProviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGroupCareProviderOperationCompleted);
            }
            this.InvokeAsync("SetGroupCareProvider", new object[] {
                        groupID,
                        careProviderIDs}, this.SetGroupCareProviderOperationCompleted, userState);
        }
        
        private void OnSetGroupCareProviderOperationCompleted(object arg) {
            if ((this.SetGroupCareProviderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGroupCareProviderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetGroupRight", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void SetGroupRight(long groupID, string[] rights) {
            this.Invoke("SetGroupRight", new object[] {
                        groupID,
                        rights});
        }
        
        public void SetGroupRightAsync(long groupID, string[] rights) {
            this.SetGroupRightAsync(groupID, rights, null);
        }
        
        public void SetGroupRightAsync(long groupID, string[] rights, object userState) {
            if ((this.SetGroupRightOperationCompleted == null)) {
                this.SetGroupRightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGroupRightOperationCompleted);
            }
            this.InvokeAsync("SetGroupRight", new object[] {
                        groupID,
                        rights}, this.SetGroupRightOperationCompleted, userState);
        }
        
        private void OnSetGroupRightOperationCompleted(object arg) {
            if ((this.SetGroupRightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGroupRightCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteAbrechnungsInfo", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteAbrechnungsInfo(AbrechnungsInfoData abrechnungsInfo) {
            this.Invoke("DeleteAbrechnungsInfo", new object[] {
                        abrechnungsInfo});
        }
        
        public void DeleteAbrechnungsInfoAsync(AbrechnungsInfoData abrechnungsInfo) {
            this.DeleteAbrechnungsInfoAsync(abrechnungsInfo, null);
        }
        
        public void DeleteAbrechnungsInfoAsync(AbrechnungsInfoData abrechnungsInfo, object userState) {
            if ((this.DeleteAbrechnungsInfoOperationCompleted == null)) {
                this.DeleteAbrechnungsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAbrechnungsInfoOperationCompleted);
            }
            this.InvokeAsync("DeleteAbrechnungsInfo", new object[] {
                        abrechnungsInfo}, this.DeleteAbrechnungsInfoOperationCompleted, userState);
        }
        
        private void OnDeleteAbrechnungsInfoOperationCompleted(object arg) {
            if ((this.DeleteAbrechnungsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAbrechnungsInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateAbrechnungsInfo", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateAbrechnungsInfo(AbrechnungsInfoData data) {
            object[] results = this.Invoke("CreateAbrechnungsInfo", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateAbrechnungsInfoAsync(AbrechnungsInfoData data) {
            this.CreateAbrechnungsInfoAsync(data, null);
        }
        
        public void CreateAbrechnungsInfoAsync(AbrechnungsInfoData data, object userState) {
            if ((this.CreateAbrechnungsInfoOperationCompleted == null)) {
                this.CreateAbrechnungsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAbrechnungsInfoOperationCompleted);
            }
            this.InvokeAsync("CreateAbrechnungsInfo", new object[] {
                        data}, this.CreateAbrechnungsInfoOperationCompleted, userState);
        }
        
        private void OnCreateAbrechnungsInfoOperationCompleted(object arg) {
            if ((this.CreateAbrechnungsInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateAbrechnungsInfoCompleted(this, new CreateAbrechnungsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCostCenterUserRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void CreateCostCenterUserRelation(CostCenterUserRelationData data) {
            this.Invoke("CreateCostCenterUserRelation", new object[] {
                        data});
        }
        
        public void CreateCostCenterUserRelationAsync(CostCenterUserRelationData data) {
            this.CreateCostCenterUserRelationAsync(data, null);
        }
        
        public void CreateCostCenterUserRelationAsync(CostCenterUserRelationData data, object userState) {
            if ((this.CreateCostCenterUserRelationOperationCompleted == null)) {
                this.CreateCostCenterUserRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCostCenterUserRelationOperationCompleted);
            }
            this.InvokeAsync("CreateCostCenterUserRelation", new object[] {
                        data}, this.CreateCostCenterUserRelationOperationCompleted, userState);
        }
        
        private void OnCreateCostCenterUserRelationOperationCompleted(object arg) {
            if ((this.CreateCostCenterUserRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCostCenterUserRelationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCostCenterUserRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCostCenterUserRelation(CostCenterUserRelationData data) {
            this.Invoke("DeleteCostCenterUserRelation", new object[] {
                        data});
        }
        
        public void DeleteCostCenterUserRelationAsync(CostCenterUserRelationData data) {
            this.DeleteCostCenterUserRelationAsync(data, null);
        }
        
        public void DeleteCostCenterUserRelationAsync(CostCenterUserRelationData data, object userState) {
            if ((this.DeleteCostCenterUserRelationOperationCompleted == null)) {
                this.DeleteCostCenterUserRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCostCenterUserRelationOperationCompleted);
            }
            this.InvokeAsync("DeleteCostCenterUserRelation", new object[] {
                        data}, this.DeleteCostCenterUserRelationOperationCompleted, userState);
        }
        
        private void OnDeleteCostCenterUserRelationOperationCompleted(object arg) {
            if ((this.DeleteCostCenterUserRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCostCenterUserRelationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCostCenterUserRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateCostCenterUserRelation(CostCenterUserRelationData data) {
            this.Invoke("UpdateCostCenterUserRelation", new object[] {
                        data});
        }
        
        public void UpdateCostCenterUserRelationAsync(CostCenterUserRelationData data) {
            this.UpdateCostCenterUserRelationAsync(data, null);
        }
        
        public void UpdateCostCenterUserRelationAsync(CostCenterUserRelationData data, object userState) {
            if ((this.UpdateCostCenterUserRelationOperationCompleted == null)) {
                this.UpdateCostCenterUserRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCostCenterUserRelationOperationCompleted);
            }
            this.InvokeAsync("UpdateCostCenterUserRelation", new object[] {
                        data}, this.UpdateCostCenterUserRelationOperationCompleted, userState);
        }
        
        private void OnUpdateCostCenterUserRelationOperationCompleted(object arg) {
            if ((this.UpdateCostCenterUserRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCostCenterUserRelationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateBankAccountWithPartyID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateBankAccountWithPartyID(BankAccountData data) {
            object[] results = this.Invoke("CreateBankAccountWithPartyID", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateBankAccountWithPartyIDAsync(BankAccountData data) {
            this.CreateBankAccountWithPartyIDAsync(data, null);
        }
        
        public void CreateBankAccountWithPartyIDAsync(BankAccountData data, object userState) {
            if ((this.CreateBankAccountWithPartyIDOperationCompleted == null)) {
                this.CreateBankAccountWithPartyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateBankAccountWithPartyIDOperationCompleted);
            }
            this.InvokeAsync("CreateBankAccountWithPartyID", new object[] {
                        data}, this.CreateBankAccountWithPartyIDOperationCompleted, userState);
        }
        
        private void OnCreateBankAccountWithPartyIDOperationCompleted(object arg) {
            if ((this.CreateBankAccountWithPartyIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateBankAccountWithPartyIDCompleted(this, new CreateBankAccountWithPartyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteBankAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool DeleteBankAccount(BankAccountData data) {
            object[] results = this.Invoke("DeleteBankAccount", new object[] {
                        data});
            return ((bool)(results[0]));
        }
        
        public void DeleteBankAccountAsync(BankAccountData data) {
            this.DeleteBankAccountAsync(data, null);
        }
        
        public void DeleteBankAccountAsync(BankAccountData data, object userState) {
            if ((this.DeleteBankAccountOperationCompleted == null)) {
                this.DeleteBankAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteBankAccountOperationCompleted);
            }
            this.InvokeAsync("DeleteBankAccount", new object[] {
                        data}, this.DeleteBankAccountOperationCompleted, userState);
        }
        
        private void OnDeleteBankAccountOperationCompleted(object arg) {
            if ((this.DeleteBankAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteBankAccountCompleted(this, new DeleteBankAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateBankAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateBankAccount(BankAccountData data) {
            this.Invoke("UpdateBankAccount", new object[] {
                        data});
        }
        
        public void UpdateBankAccountAsync(BankAccountData data) {
            this.UpdateBankAccountAsync(data, null);
        }
        
        public void UpdateBankAccountAsync(BankAccountData data, object userState) {
            if ((this.UpdateBankAccountOperationCompleted == null)) {
                this.UpdateBankAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBankAccountOperationCompleted);
            }
            this.InvokeAsync("UpdateBankAccount", new object[] {
                        data}, this.UpdateBankAccountOperationCompleted, userState);
        }
        
        private void OnUpdateBankAccountOperationCompleted(object arg) {
            if ((this.UpdateBankAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBankAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreatePartyBankAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void CreatePartyBankAccount(long partyId, long bankAccountId, string descriptor, bool enabled) {
            this.Invoke("CreatePartyBankAccount", new object[] {
                        partyId,
                        bankAccountId,
                        descriptor,
                        enabled});
        }
        
        public void CreatePartyBankAccountAsync(long partyId, long bankAccountId, string descriptor, bool enabled) {
            this.CreatePartyBankAccountAsync(partyId, bankAccountId, descriptor, enabled, null);
        }
        
        public void CreatePartyBankAccountAsync(long partyId, long bankAccountId, string descriptor, bool enabled, object userState) {
            if ((this.CreatePartyBankAccountOperationCompleted == null)) {
                this.CreatePartyBankAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePartyBankAccountOperationCompleted);
            }
            this.InvokeAsync("CreatePartyBankAccount", new object[] {
                        partyId,
                        bankAccountId,
                        descriptor,
                        enabled}, this.CreatePartyBankAccountOperationCompleted, userState);
        }
        
        private void OnCreatePartyBankAccountOperationCompleted(object arg) {
            if ((this.CreatePartyBankAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePartyBankAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePartyBankAccountID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdatePartyBankAccountID(long partyId, long bankAccountId, string descriptor, bool enabled) {
            this.Invoke("UpdatePartyBankAccountID", new object[] {
                        partyId,
                        bankAccountId,
                        descriptor,
                        enabled});
        }
        
        public void UpdatePartyBankAccountIDAsync(long partyId, long bankAccountId, string descriptor, bool enabled) {
            this.UpdatePartyBankAccountIDAsync(partyId, bankAccountId, descriptor, enabled, null);
        }
        
        public void UpdatePartyBankAccountIDAsync(long partyId, long bankAccountId, string descriptor, bool enabled, object userState) {
            if ((this.UpdatePartyBankAccountIDOperationCompleted == null)) {
                this.UpdatePartyBankAccountIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePartyBankAccountIDOperationCompleted);
            }
            this.InvokeAsync("UpdatePartyBankAccountID", new object[] {
                        partyId,
                        bankAccountId,
                        descriptor,
                        enabled}, this.UpdatePartyBankAccountIDOperationCompleted, userState);
        }
        
        private void OnUpdatePartyBankAccountIDOperationCompleted(object arg) {
            if ((this.UpdatePartyBankAccountIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePartyBankAccountIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePartyBankAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeletePartyBankAccount(long partyId, long bankAccountId) {
            this.Invoke("DeletePartyBankAccount", new object[] {
                        partyId,
                        bankAccountId});
        }
        
        public void DeletePartyBankAccountAsync(long partyId, long bankAccountId) {
            this.DeletePartyBankAccountAsync(partyId, bankAccountId, null);
        }
        
        public void DeletePartyBankAccountAsync(long partyId, long bankAccountId, object userState) {
            if ((this.DeletePartyBankAccountOperationCompleted == null)) {
                this.DeletePartyBankAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePartyBankAccountOperationCompleted);
            }
            this.InvokeAsync("DeletePartyBankAccount", new object[] {
                        partyId,
                        bankAccountId}, this.DeletePartyBankAccountOperationCompleted, userState);
        }
        
        private void OnDeletePartyBankAccountOperationCompleted(object arg) {
            if ((this.DeletePartyBankAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePartyBankAccountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateDocumentText", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateDocumentText(DocumentTextData data) {
            object[] results = this.Invoke("CreateDocumentText", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateDocumentTextAsync(DocumentTextData data) {
            this.CreateDocumentTextAsync(data, null);
        }
        
        public void CreateDocumentTextAsync(DocumentTextData data, object userState) {
            if ((this.CreateDocumentTextOperationCompleted == null)) {
                this.CreateDocumentTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDocumentTextOperationCompleted);
            }
            this.InvokeAsync("CreateDocumentText", new object[] {
                        data}, this.CreateDocumentTextOperationCompleted, userState);
        }
        
        private void OnCreateDocumentTextOperationCompleted(object arg) {
            if ((this.CreateDocumentTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDocumentTextCompleted(this, new CreateDocumentTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteDocumentText", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool DeleteDocumentText(DocumentTextData data) {
            object[] results = this.Invoke("DeleteDocumentText", new object[] {
                        data});
            return ((bool)(results[0]));
        }
        
        public void DeleteDocumentTextAsync(DocumentTextData data) {
            this.DeleteDocumentTextAsync(data, null);
        }
        
        public void DeleteDocumentTextAsync(DocumentTextData data, object userState) {
            if ((this.DeleteDocumentTextOperationCompleted == null)) {
                this.DeleteDocumentTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentTextOperationCompleted);
            }
            this.InvokeAsync("DeleteDocumentText", new object[] {
                        data}, this.DeleteDocumentTextOperationCompleted, userState);
        }
        
        private void OnDeleteDocumentTextOperationCompleted(object arg) {
            if ((this.DeleteDocumentTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDocumentTextCompleted(this, new DeleteDocumentTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateDocumentText", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateDocumentText(DocumentTextData data) {
            this.Invoke("UpdateDocumentText", new object[] {
                        data});
        }
        
        public void UpdateDocumentTextAsync(DocumentTextData data) {
            this.UpdateDocumentTextAsync(data, null);
        }
        
        public void UpdateDocumentTextAsync(DocumentTextData data, object userState) {
            if ((this.UpdateDocumentTextOperationCompleted == null)) {
                this.UpdateDocumentTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDocumentTextOperationCompleted);
            }
            this.InvokeAsync("UpdateDocumentText", new object[] {
                        data}, this.UpdateDocumentTextOperationCompleted, userState);
        }
        
        private void OnUpdateDocumentTextOperationCompleted(object arg) {
            if ((this.UpdateDocumentTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDocumentTextCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateDunningState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateDunningState(DunningStateData data) {
            object[] results = this.Invoke("CreateDunningState", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateDunningStateAsync(DunningStateData data) {
            this.CreateDunningStateAsync(data, null);
        }
        
        public void CreateDunningStateAsync(DunningStateData data, object userState) {
            if ((this.CreateDunningStateOperationCompleted == null)) {
                this.CreateDunningStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDunningStateOperationCompleted);
            }
            this.InvokeAsync("CreateDunningState", new object[] {
                        data}, this.CreateDunningStateOperationCompleted, userState);
        }
        
        private void OnCreateDunningStateOperationCompleted(object arg) {
            if ((this.CreateDunningStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDunningStateCompleted(this, new CreateDunningStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteDunningState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool DeleteDunningState(DunningStateData data) {
            object[] results = this.Invoke("DeleteDunningState", new object[] {
                        data});
            return ((bool)(results[0]));
        }
        
        public void DeleteDunningStateAsync(DunningStateData data) {
            this.DeleteDunningStateAsync(data, null);
        }
        
        public void DeleteDunningStateAsync(DunningStateData data, object userState) {
            if ((this.DeleteDunningStateOperationCompleted == null)) {
                this.DeleteDunningStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDunningStateOperationCompleted);
            }
            this.InvokeAsync("DeleteDunningState", new object[] {
                        data}, this.DeleteDunningStateOperationCompleted, userState);
        }
        
        private void OnDeleteDunningStateOperationCompleted(object arg) {
            if ((this.DeleteDunningStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDunningStateCompleted(this, new DeleteDunningStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateDunningState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateDunningState(DunningStateData data) {
            this.Invoke("UpdateDunningState", new object[] {
                        data});
        }
        
        public void UpdateDunningStateAsync(DunningStateData data) {
            this.UpdateDunningStateAsync(data, null);
        }
        
        public void UpdateDunningStateAsync(DunningStateData data, object userState) {
            if ((this.UpdateDunningStateOperationCompleted == null)) {
                this.UpdateDunningStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDunningStateOperationCompleted);
            }
            this.InvokeAsync("UpdateDunningState", new object[] {
                        data}, this.UpdateDunningStateOperationCompleted, userState);
        }
        
        private void OnUpdateDunningStateOperationCompleted(object arg) {
            if ((this.UpdateDunningStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDunningStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateInsuranceContract", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateInsuranceContract(InsuranceContractData data) {
            object[] results = this.Invoke("CreateInsuranceContract", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateInsuranceContractAsync(InsuranceContractData data) {
            this.CreateInsuranceContractAsync(data, null);
        }
        
        public void CreateInsuranceContractAsync(InsuranceContractData data, object userState) {
            if ((this.CreateInsuranceContractOperationCompleted == null)) {
                this.CreateInsuranceContractOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateInsuranceContractOperationCompleted);
            }
            this.InvokeAsync("CreateInsuranceContract", new object[] {
                        data}, this.CreateInsuranceContractOperationCompleted, userState);
        }
        
        private void OnCreateInsuranceContractOperationCompleted(object arg) {
            if ((this.CreateInsuranceContractCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateInsuranceContractCompleted(this, new CreateInsuranceContractCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateInsuranceContract", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateInsuranceContract(InsuranceContractData data) {
            this.Invoke("UpdateInsuranceContract", new object[] {
                        data});
        }
        
        public void UpdateInsuranceContractAsync(InsuranceContractData data) {
            this.UpdateInsuranceContractAsync(data, null);
        }
        
        public void UpdateInsuranceContractAsync(InsuranceContractData data, object userState) {
            if ((this.UpdateInsuranceContractOperationCompleted == null)) {
                this.UpdateInsuranceContractOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInsuranceContractOperationCompleted);
            }
            this.InvokeAsync("UpdateInsuranceContract", new object[] {
                        data}, this.UpdateInsuranceContractOperationCompleted, userState);
        }
        
        private void OnUpdateInsuranceContractOperationCompleted(object arg) {
            if ((this.UpdateInsuranceContractCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateInsuranceContractCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteInsuranceContractByID", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteInsuranceContractByID(long id) {
            this.Invoke("DeleteInsuranceContractByID", new object[] {
                        id});
        }
        
        public void DeleteInsuranceContractByIDAsync(long id) {
            this.DeleteInsuranceContractByIDAsync(id, null);
        }
        
        public void DeleteInsuranceContractByIDAsync(long id, object userState) {
            if ((this.DeleteInsuranceContractByIDOperationCompleted == null)) {
                this.DeleteInsuranceContractByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteInsuranceContractByIDOperationCompleted);
            }
            this.InvokeAsync("DeleteInsuranceContractByID", new object[] {
                        id}, this.DeleteInsuranceContractByIDOperationCompleted, userState);
        }
        
        private void OnDeleteInsuranceContractByIDOperationCompleted(object arg) {
            if ((this.DeleteInsuranceContractByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteInsuranceContractByIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCareProviderNumbers", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public CareProviderNumberData[] UpdateCareProviderNumbers([System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] CareProviderNumberData[] items) {
            object[] results = this.Invoke("UpdateCareProviderNumbers", new object[] {
                        items});
            return ((CareProviderNumberData[])(results[0]));
        }
        
        public void UpdateCareProviderNumbersAsync(CareProviderNumberData[] items) {
            this.UpdateCareProviderNumbersAsync(items, null);
        }
        
        public void UpdateCareProviderNumbersAsync(CareProviderNumberData[] items, object userState) {
            if ((this.UpdateCareProviderNumbersOperationCompleted == null)) {
                this.UpdateCareProviderNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCareProviderNumbersOperationCompleted);
            }
            this.InvokeAsync("UpdateCareProviderNumbers", new object[] {
                        items}, this.UpdateCareProviderNumbersOperationCompleted, userState);
        }
        
        private void OnUpdateCareProviderNumbersOperationCompleted(object arg) {
            if ((this.UpdateCareProviderNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCareProviderNumbersCompleted(this, new UpdateCareProviderNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllCauseOfCancellation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CauseOfCancellation> GetAllCauseOfCancellation() {
            object[] results = this.Invoke("GetAllCauseOfCancellation", new object[0]);
            return ((System.Collections.Generic.List<Dorrezo.Evlerio.Security.Wrapper.CauseOfCancellation>)(results[0]));
        }
        
        public void GetAllCauseOfCancellationAsync() {
            this.GetAllCauseOfCancellationAsync(null);
        }
        
        public void GetAllCauseOfCancellationAsync(object userState) {
            if ((this.GetAllCauseOfCancellationOperationCompleted == null)) {
                this.GetAllCauseOfCancellationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllCauseOfCancellationOperationCompleted);
            }
            this.InvokeAsync("GetAllCauseOfCancellation", new object[0], this.GetAllCauseOfCancellationOperationCompleted, userState);
        }
        
        private void OnGetAllCauseOfCancellationOperationCompleted(object arg) {
            if ((this.GetAllCauseOfCancellationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllCauseOfCancellationCompleted(this, new GetAllCauseOfCancellationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RefreshLicenseKey", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void RefreshLicenseKey() {
            this.Invoke("RefreshLicenseKey", new object[0]);
        }
        
        public void RefreshLicenseKeyAsync() {
            this.RefreshLicenseKeyAsync(null);
        }
        
        public void RefreshLicenseKeyAsync(object userState) {
            if ((this.RefreshLicenseKeyOperationCompleted == null)) {
                this.RefreshLicenseKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshLicenseKeyOperationCompleted);
            }
            this.InvokeAsync("RefreshLicenseKey", new object[0], this.RefreshLicenseKeyOperationCompleted, userState);
        }
        
        private void OnRefreshLicenseKeyOperationCompleted(object arg) {
            if ((this.RefreshLicenseKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshLicenseKeyCompleted(this, new RefreshLicenseKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCostCenterAnnex", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void UpdateCostCenterAnnex(long AnnexId, CostCenterAnnexData data) {
            object[] results = this.Invoke("UpdateCostCenterAnnex", new object[] {
                        AnnexId,
                        data});
        }
        
        public void UpdateCostCenterAnnexAsync(long AnnexId, CostCenterAnnexData data) {
            this.UpdateCostCenterAnnexAsync(AnnexId, data, null);
        }
        
        public void UpdateCostCenterAnnexAsync(long AnnexId, CostCenterAnnexData data, object userState) {
            if ((this.UpdateCostCenterAnnexOperationCompleted == null)) {
                this.UpdateCostCenterAnnexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCostCenterAnnexOperationCompleted);
            }
            this.InvokeAsync("UpdateCostCenterAnnex", new object[] {
                        AnnexId,
                        data}, this.UpdateCostCenterAnnexOperationCompleted, userState);
        }
        
        private void OnUpdateCostCenterAnnexOperationCompleted(object arg) {
            if ((this.UpdateCostCenterAnnexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCostCenterAnnexCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCostCenterAnnex", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public long CreateCostCenterAnnex(CostCenterAnnexData data) {
            object[] results = this.Invoke("CreateCostCenterAnnex", new object[] {
                        data});
            return ((long)(results[0]));
        }
        
        public void CreateCostCenterAnnexAsync(CostCenterAnnexData data) {
            this.CreateCostCenterAnnexAsync(data, null);
        }
        
        public void CreateCostCenterAnnexAsync(CostCenterAnnexData data, object userState) {
            if ((this.CreateCostCenterAnnexOperationCompleted == null)) {
                this.CreateCostCenterAnnexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCostCenterAnnexOperationCompleted);
            }
            this.InvokeAsync("CreateCostCenterAnnex", new object[] {
                        data}, this.CreateCostCenterAnnexOperationCompleted, userState);
        }
        
        private void OnCreateCostCenterAnnexOperationCompleted(object arg) {
            if ((this.CreateCostCenterAnnexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCostCenterAnnexCompleted(this, new CreateCostCenterAnnexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteUndeleteCostCenterAnnex", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteUndeleteCostCenterAnnex(long AnnexId, bool SetDisabled) {
            object[] results = this.Invoke("DeleteUndeleteCostCenterAnnex", new object[] {
                        AnnexId,
                        SetDisabled});
        }
        
        public void DeleteUndeleteCostCenterAnnexAsync(long AnnexId, bool SetDisabled) {
            this.DeleteUndeleteCostCenterAnnexAsync(AnnexId, SetDisabled, null);
        }
        
        public void DeleteUndeleteCostCenterAnnexAsync(long AnnexId, bool SetDisabled, object userState) {
            if ((this.DeleteUndeleteCostCenterAnnexOperationCompleted == null)) {
                this.DeleteUndeleteCostCenterAnnexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUndeleteCostCenterAnnexOperationCompleted);
            }
            this.InvokeAsync("DeleteUndeleteCostCenterAnnex", new object[] {
                        AnnexId,
                        SetDisabled}, this.DeleteUndeleteCostCenterAnnexOperationCompleted, userState);
        }
        
        private void OnDeleteUndeleteCostCenterAnnexOperationCompleted(object arg) {
            if ((this.DeleteUndeleteCostCenterAnnexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteUndeleteCostCenterAnnexCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCostCenterAnnexCareProviderRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void CreateCostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data) {
            object[] results = this.Invoke("CreateCostCenterAnnexCareProviderRelation", new object[] {
                        data});
        }
        
        public void CreateCostCenterAnnexCareProviderRelationAsync(CostCenterAnnexCareProviderRelationData data) {
            this.CreateCostCenterAnnexCareProviderRelationAsync(data, null);
        }
        
        public void CreateCostCenterAnnexCareProviderRelationAsync(CostCenterAnnexCareProviderRelationData data, object userState) {
            if ((this.CreateCostCenterAnnexCareProviderRelationOperationCompleted == null)) {
                this.CreateCostCenterAnnexCareProviderRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCostCenterAnnexCareProviderRelationOperationCompleted);
            }
            this.InvokeAsync("CreateCostCenterAnnexCareProviderRelation", new object[] {
                        data}, this.CreateCostCenterAnnexCareProviderRelationOperationCompleted, userState);
        }
        
        private void OnCreateCostCenterAnnexCareProviderRelationOperationCompleted(object arg) {
            if ((this.CreateCostCenterAnnexCareProviderRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCostCenterAnnexCareProviderRelationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCostCenterAnnexCareProviderRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCostCenterAnnexCareProviderRelation(CostCenterAnnexCareProviderRelationData data) {
            object[] results = this.Invoke("DeleteCostCenterAnnexCareProviderRelation", new object[] {
                        data});
        }
        
        public void DeleteCostCenterAnnexCareProviderRelationAsync(CostCenterAnnexCareProviderRelationData data) {
            this.DeleteCostCenterAnnexCareProviderRelationAsync(data, null);
        }
        
        public void DeleteCostCenterAnnexCareProviderRelationAsync(CostCenterAnnexCareProviderRelationData data, object userState) {
            if ((this.DeleteCostCenterAnnexCareProviderRelationOperationCompleted == null)) {
                this.DeleteCostCenterAnnexCareProviderRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCostCenterAnnexCareProviderRelationOperationCompleted);
            }
            this.InvokeAsync("DeleteCostCenterAnnexCareProviderRelation", new object[] {
                        data}, this.DeleteCostCenterAnnexCareProviderRelationOperationCompleted, userState);
        }
        
        private void OnDeleteCostCenterAnnexCareProviderRelationOperationCompleted(object arg) {
            if ((this.DeleteCostCenterAnnexCareProviderRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCostCenterAnnexCareProviderRelationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateHFTemplate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public HeaderFooterTemplateData CreateHFTemplate(HeaderFooterTemplateData data) {
            object[] results = this.Invoke("CreateHFTemplate", new object[] {
                        data});
            return ((HeaderFooterTemplateData)(results[0]));
        }
        
        public void CreateHFTemplateAsync(HeaderFooterTemplateData data) {
            this.CreateHFTemplateAsync(data, null);
        }
        
        public void CreateHFTemplateAsync(HeaderFooterTemplateData data, object userState) {
            if ((this.CreateHFTemplateOperationCompleted == null)) {
                this.CreateHFTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateHFTemplateOperationCompleted);
            }
            this.InvokeAsync("CreateHFTemplate", new object[] {
                        data}, this.CreateHFTemplateOperationCompleted, userState);
        }
        
        private void OnCreateHFTemplateOperationCompleted(object arg) {
            if ((this.CreateHFTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateHFTemplateCompleted(this, new CreateHFTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteHFTemplate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool DeleteHFTemplate(HeaderFooterTemplateData data) {
            object[] results = this.Invoke("DeleteHFTemplate", new object[] {
                        data});
            return ((bool)(results[0]));
        }
        
        public void DeleteHFTemplateAsync(HeaderFooterTemplateData data) {
            this.DeleteHFTemplateAsync(data, null);
        }
        
        public void DeleteHFTemplateAsync(HeaderFooterTemplateData data, object userState) {
            if ((this.DeleteHFTemplateOperationCompleted == null)) {
                this.DeleteHFTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteHFTemplateOperationCompleted);
            }
            this.InvokeAsync("DeleteHFTemplate", new object[] {
                        data}, this.DeleteHFTemplateOperationCompleted, userState);
        }
        
        private void OnDeleteHFTemplateOperationCompleted(object arg) {
            if ((this.DeleteHFTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteHFTemplateCompleted(this, new DeleteHFTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateHFTemplate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public HeaderFooterTemplateData UpdateHFTemplate(HeaderFooterTemplateData data) {
            object[] results = this.Invoke("UpdateHFTemplate", new object[] {
                        data});
            return ((HeaderFooterTemplateData)(results[0]));
        }
        
        public void UpdateHFTemplateAsync(HeaderFooterTemplateData data) {
            this.UpdateHFTemplateAsync(data, null);
        }
        
        public void UpdateHFTemplateAsync(HeaderFooterTemplateData data, object userState) {
            if ((this.UpdateHFTemplateOperationCompleted == null)) {
                this.UpdateHFTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateHFTemplateOperationCompleted);
            }
            this.InvokeAsync("UpdateHFTemplate", new object[] {
                        data}, this.UpdateHFTemplateOperationCompleted, userState);
        }
        
        private void OnUpdateHFTemplateOperationCompleted(object arg) {
            if ((this.UpdateHFTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateHFTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCareProviderASVNumbers", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public CareProviderASVNumberData[] SaveCareProviderASVNumbers(CareProviderASVNumberData[] items) {
            object[] results = this.Invoke("SaveCareProviderASVNumbers", new object[] {
                        items});
            return ((CareProviderASVNumberData[])(results[0]));
        }
        
        public void SaveCareProviderASVNumbersAsync(CareProviderASVNumberData[] items) {
            this.SaveCareProviderASVNumbersAsync(items, null);
        }
        
        public void SaveCareProviderASVNumbersAsync(CareProviderASVNumberData[] items, object userState) {
            if ((this.SaveCareProviderASVNumbersOperationCompleted == null)) {
                this.SaveCareProviderASVNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCareProviderASVNumbersOperationCompleted);
            }
            this.InvokeAsync("SaveCareProviderASVNumbers", new object[] {
                        items}, this.SaveCareProviderASVNumbersOperationCompleted, userState);
        }
        
        private void OnSaveCareProviderASVNumbersOperationCompleted(object arg) {
            if ((this.SaveCareProviderASVNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCareProviderASVNumbersCompleted(this, new SaveCareProviderASVNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCareProviderASVNumbers", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCareProviderASVNumbers(CareProviderASVNumberData[] items) {
            object[] results = this.Invoke("DeleteCareProviderASVNumbers", new object[] {
                        items});
        }
        
        public void DeleteCareProviderASVNumbersAsync(CareProviderASVNumberData[] items) {
            this.DeleteCareProviderASVNumbersAsync(items, null);
        }
        
        public void DeleteCareProviderASVNumbersAsync(CareProviderASVNumberData[] items, object userState) {
            if ((this.DeleteCareProviderASVNumbersOperationCompleted == null)) {
                this.DeleteCareProviderASVNumbersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCareProviderASVNumbersOperationCompleted);
            }
            this.InvokeAsync("DeleteCareProviderASVNumbers", new object[] {
                        items}, this.DeleteCareProviderASVNumbersOperationCompleted, userState);
        }
        
        private void OnDeleteCareProviderASVNumbersOperationCompleted(object arg) {
            if ((this.DeleteCareProviderASVNumbersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCareProviderASVNumbersCompleted(this, new DeleteCareProviderASVNumbersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCareProviderHzVICodes", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public CareProviderHzVICodeData[] SaveCareProviderHzVICodes(CareProviderHzVICodeData[] items) {
            object[] results = this.Invoke("SaveCareProviderHzVICodes", new object[] {
                        items});
            return ((CareProviderHzVICodeData[])(results[0]));
        }
        
        public void SaveCareProviderHzVICodesAsync(CareProviderHzVICodeData[] items) {
            this.SaveCareProviderHzVICodesAsync(items, null);
        }
        
        public void SaveCareProviderHzVICodesAsync(CareProviderHzVICodeData[] items, object userState) {
            if ((this.SaveCareProviderHzVICodesOperationCompleted == null)) {
                this.SaveCareProviderHzVICodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCareProviderHzVICodesOperationCompleted);
            }
            this.InvokeAsync("SaveCareProviderHzVICodes", new object[] {
                        items}, this.SaveCareProviderHzVICodesOperationCompleted, userState);
        }
        
        private void OnSaveCareProviderHzVICodesOperationCompleted(object arg) {
            if ((this.SaveCareProviderHzVICodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCareProviderHzVICodesCompleted(this, new SaveCareProviderHzVICodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCareProviderHzVICodes", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void DeleteCareProviderHzVICodes(CareProviderHzVICodeData[] items) {
            object[] results = this.Invoke("DeleteCareProviderHzVICodes", new object[] {
                        items});
        }
        
        public void DeleteCareProviderHzVICodesAsync(CareProviderHzVICodeData[] items) {
            this.DeleteCareProviderHzVICodesAsync(items, null);
        }
        
        public void DeleteCareProviderHzVICodesAsync(CareProviderHzVICodeData[] items, object userState) {
            if ((this.DeleteCareProviderHzVICodesOperationCompleted == null)) {
                this.DeleteCareProviderHzVICodesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCareProviderHzVICodesOperationCompleted);
            }
            this.InvokeAsync("DeleteCareProviderHzVICodes", new object[] {
                        items}, this.DeleteCareProviderHzVICodesOperationCompleted, userState);
        }
        
        private void OnDeleteCareProviderHzVICodesOperationCompleted(object arg) {
            if ((this.DeleteCareProviderHzVICodesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCareProviderHzVICodesCompleted(this, new DeleteCareProviderHzVICodesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
