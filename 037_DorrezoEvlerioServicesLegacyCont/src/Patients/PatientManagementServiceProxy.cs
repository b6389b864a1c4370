using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItemAttribute(false)]
    [System.Web.Services.WebServiceBindingAttribute(Name="PatientManagementServiceBinding", Namespace="http://dorrezo.de/p4m")]
    public partial class PatientManagementServiceProxy : WebServiceAccessBase, IPatientManagementService {
        
        private System.Threading.SendOrPostCallback GetCompletePatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertPatientAndKvkOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePatientCareProviderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientCareProviderListOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientIdListByCostCenterOperationCompleted;

        private System.Threading.SendOrPostCallback SaveEmploymentStateOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmploymentStateOfPatientOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientExemptionsOperationCompleted;

        private System.Threading.SendOrPostCallback FindContactPagingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientFormularsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientFormularEntryTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientUsedColorsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecallToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecallFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecallGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecallDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecallPatientStateOperationCompleted;

        private System.Threading.SendOrPostCallback PatientClusterGetListOperationCompleted;

        private System.Threading.SendOrPostCallback PatientEasyFormToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientEasyFormFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientEasyFormGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientEasyFormDeleteOperationCompleted;

        private System.Threading.SendOrPostCallback PatientFlagToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientFlagFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientFlagGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientFlagDeleteOperationCompleted;

        private System.Threading.SendOrPostCallback PatientHintToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientHintFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientHintGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientHintDeleteOperationCompleted;

        private System.Threading.SendOrPostCallback XRayBookEntryToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback XRayBookEntryFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback XRayBookEntryGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback XRayBookEntryDeleteOperationCompleted;

        private System.Threading.SendOrPostCallback BVBLHMPrescriptionToDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback BVBLHMPrescriptionFromDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback BVBLHMPrescriptionGetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback BVBLHMPrescriptionDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback MergeSubtablesOperationCompleted;

        private System.Threading.SendOrPostCallback MergeScheineOperationCompleted;

        private System.Threading.SendOrPostCallback MergePatientTableOperationCompleted;

        private System.Threading.SendOrPostCallback MergeKVKsSameIKOperationCompleted;
        
        private System.Threading.SendOrPostCallback MergeKVKsDifferentIKsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MovePatientToOtherCostCenterOperationCompleted;

        private System.Threading.SendOrPostCallback GetConnectorConfigurationByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllConnectorConfigurationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConnectorContextByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllConnectorContextsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConnectorConfigurationProfileByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllConnectorConfigurationProfilesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteConnectorConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteConnectorContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteConnectorConfigurationProfileOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConnectorConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConnectorContextOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveConnectorConfigurationProfileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePatientAndKvkDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePatientOperationCompleted;

        private System.Threading.SendOrPostCallback FindKvkOperationCompleted;

        private System.Threading.SendOrPostCallback FindSubVkNrIkOperationCompleted;

        private System.Threading.SendOrPostCallback FindAlternativePatientDataOperationCompleted;

        private System.Threading.SendOrPostCallback FindPatientOperationCompleted;

        private System.Threading.SendOrPostCallback FindPatientDSLongOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindPatientDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindPatientPagingOperationCompleted;

        private System.Threading.SendOrPostCallback GetWaitingRoomChecksumOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientWREntriesCountOperationCompleted;

        private System.Threading.SendOrPostCallback FindZipCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetFullPatientByIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetRelationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetEmploymentsOperationCompleted;

        private System.Threading.SendOrPostCallback GetTreatmentRelationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientsByExternalKeyOperationCompleted;

        private System.Threading.SendOrPostCallback CreateExternalPatientKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteExternalPatientKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateExternalPatientKeyIfNecessaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback FillUpExternalPatientKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenderFromFirstNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientDetailInformationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientListOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateNewPatientOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePatientDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetHzVFAPStateOperationCompleted;

        private System.Threading.SendOrPostCallback GetPruefungsnachweiseForInsuranceNumberOperationCompleted;

        private System.Threading.SendOrPostCallback GetSignedDocumentsOperationCompleted;

        private System.Threading.SendOrPostCallback SaveSignedDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteSignedDocumentOperationCompleted;

        private System.Threading.SendOrPostCallback Get_AllCardRelations_ForKIMAccountOperationCompleted;

        private System.Threading.SendOrPostCallback Get_AllCardRelations_ForCardOperationCompleted;

        private System.Threading.SendOrPostCallback SaveKIMAccountCardRelationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteKIMAccountCardRelationOperationCompleted;

        private System.Threading.SendOrPostCallback GetComfortSignatureConfigurationForHBAOperationCompleted;

        private System.Threading.SendOrPostCallback SaveComfortSignatureConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteComfortSignatureConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetAllComfortSignatureLogEntriesOperationCompleted;

        private System.Threading.SendOrPostCallback GetComfortSignatureLogEntriesByFilterOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteComfortSignatureLogEntryOperationCompleted;

        public PatientManagementServiceProxy() {
            this.ServiceName = "PatientManagementService";
        }

        public event GetCompletePatientCompletedEventHandler GetCompletePatientCompleted;
        
        public event InsertPatientAndKvkCompletedEventHandler InsertPatientAndKvkCompleted;
        
        public event SavePatientCareProviderCompletedEventHandler SavePatientCareProviderCompleted;
        
        public event GetPatientCareProviderListCompletedEventHandler GetPatientCareProviderListCompleted;

        public event GetPatientIdListByCostCenterCompletedEventHandler GetPatientIdListByCostCenterCompleted;

        public event SaveEmploymentStateCompletedEventHandler SaveEmploymentStateCompleted;

        public event GetEmploymentStateOfPatientCompletedEventHandler GetEmploymentStateOfPatientCompleted;

        public event GetPatientExemptionsCompletedEventHandler GetPatientExemptionsCompleted;

        public event FindContactPagingCompletedEventHandler FindContactPagingCompleted;
        
        public event GetPatientFormularsCompletedEventHandler GetPatientFormularsCompleted;
        
        public event GetPatientFormularEntryTypesCompletedEventHandler GetPatientFormularEntryTypesCompleted;
        
        public event GetPatientUsedColorsCompletedEventHandler GetPatientUsedColorsCompleted;
        
        public event RecallToDBCompletedEventHandler RecallToDBCompleted;
        
        public event RecallFromDBCompletedEventHandler RecallFromDBCompleted;
        
        public event RecallGetListCompletedEventHandler RecallGetListCompleted;
        
        public event RecallDeleteCompletedEventHandler RecallDeleteCompleted;
        
        public event RecallPatientStateCompletedEventHandler RecallPatientStateCompleted;

        public event PatientClusterGetListCompletedEventHandler PatientClusterGetListCompleted;

        public event PatientEasyFormToDBCompletedEventHandler PatientEasyFormToDBCompleted;
        
        public event PatientEasyFormFromDBCompletedEventHandler PatientEasyFormFromDBCompleted;
        
        public event PatientEasyFormGetListCompletedEventHandler PatientEasyFormGetListCompleted;
        
        public event PatientEasyFormDeleteCompletedEventHandler PatientEasyFormDeleteCompleted;

        public event PatientFlagToDBCompletedEventHandler PatientFlagToDBCompleted;
        
        public event PatientFlagFromDBCompletedEventHandler PatientFlagFromDBCompleted;
        
        public event PatientFlagGetListCompletedEventHandler PatientFlagGetListCompleted;
        
        public event PatientFlagDeleteCompletedEventHandler PatientFlagDeleteCompleted;

        public event PatientHintToDBCompletedEventHandler PatientHintToDBCompleted;
        
        public event PatientHintFromDBCompletedEventHandler PatientHintFromDBCompleted;
        
        public event PatientHintGetListCompletedEventHandler PatientHintGetListCompleted;
        
        public event PatientHintDeleteCompletedEventHandler PatientHintDeleteCompleted;

        public event XRayBookEntryToDBCompletedEventHandler XRayBookEntryToDBCompleted;
        
        public event XRayBookEntryFromDBCompletedEventHandler XRayBookEntryFromDBCompleted;
        
        public event XRayBookEntryGetListCompletedEventHandler XRayBookEntryGetListCompleted;
        
        public event XRayBookEntryDeleteCompletedEventHandler XRayBookEntryDeleteCompleted;

        public event BVBLHMPrescriptionToDBCompletedEventHandler BVBLHMPrescriptionToDBCompleted;
        
        public event BVBLHMPrescriptionFromDBCompletedEventHandler BVBLHMPrescriptionFromDBCompleted;
        
        public event BVBLHMPrescriptionGetListCompletedEventHandler BVBLHMPrescriptionGetListCompleted;
        
        public event BVBLHMPrescriptionDeleteCompletedEventHandler BVBLHMPrescriptionDeleteCompleted;
        
        public event MergeSubtablesCompletedEventHandler MergeSubtablesCompleted;

        public event MergeScheineCompletedEventHandler MergeScheineCompleted;

        public event MergePatientTableCompletedEventHandler MergePatientTableCompleted;

        public event MergeKVKsSameIKCompletedEventHandler MergeKVKsSameIKCompleted;
        
        public event MergeKVKsDifferentIKsCompletedEventHandler MergeKVKsDifferentIKsCompleted;
        
        public event MovePatientToOtherCostCenterCompletedEventHandler MovePatientToOtherCostCenterCompleted;

        public event GetConnectorConfigurationByIDCompletedEventHandler GetConnectorConfigurationByIDCompleted;
        
        public event GetAllConnectorConfigurationsCompletedEventHandler GetAllConnectorConfigurationsCompleted;
        
        public event GetConnectorContextByIDCompletedEventHandler GetConnectorContextByIDCompleted;
        
        public event GetAllConnectorContextsCompletedEventHandler GetAllConnectorContextsCompleted;
        
        public event GetConnectorConfigurationProfileByIDCompletedEventHandler GetConnectorConfigurationProfileByIDCompleted;
        
        public event GetAllConnectorConfigurationProfilesCompletedEventHandler GetAllConnectorConfigurationProfilesCompleted;
        
        public event DeleteConnectorConfigurationCompletedEventHandler DeleteConnectorConfigurationCompleted;
        
        public event DeleteConnectorContextCompletedEventHandler DeleteConnectorContextCompleted;
        
        public event DeleteConnectorConfigurationProfileCompletedEventHandler DeleteConnectorConfigurationProfileCompleted;
        
        public event SaveConnectorConfigurationCompletedEventHandler SaveConnectorConfigurationCompleted;
        
        public event SaveConnectorContextCompletedEventHandler SaveConnectorContextCompleted;
        
        public event SaveConnectorConfigurationProfileCompletedEventHandler SaveConnectorConfigurationProfileCompleted;
        
        public event UpdatePatientAndKvkDataCompletedEventHandler UpdatePatientAndKvkDataCompleted;
        
        public event DeletePatientCompletedEventHandler DeletePatientCompleted;

        public event FindKvkCompletedEventHandler FindKvkCompleted;

        public event FindSubVkNrIkCompletedEventHandler FindSubVkNrIkCompleted;

        public event FindAlternativePatientDataCompletedEventHandler FindAlternativePatientDataCompleted;

        public event FindPatientCompletedEventHandler FindPatientCompleted;

        public event FindPatientDSLongCompletedEventHandler FindPatientDSLongCompleted;
        
        public event FindPatientDSCompletedEventHandler FindPatientDSCompleted;
        
        public event FindPatientPagingCompletedEventHandler FindPatientPagingCompleted;

        public event GetWaitingRoomChecksumCompletedEventHandler GetWaitingRoomChecksumCompleted;

        public event GetPatientWREntriesCountCompletedEventHandler GetPatientWREntriesCountCompleted;

        public event FindZipCodeCompletedEventHandler FindZipCodeCompleted;
        
        public event GetPatientByIDCompletedEventHandler GetPatientByIDCompleted;

        public event GetFullPatientByIDCompletedEventHandler GetFullPatientByIDCompleted;

        public event GetRelationsCompletedEventHandler GetRelationsCompleted;

        public event GetEmploymentsCompletedEventHandler GetEmploymentsCompleted;

        public event GetTreatmentRelationsCompletedEventHandler GetTreatmentRelationsCompleted;

        public event GetPatientsByExternalKeyCompletedEventHandler GetPatientsByExternalKeyCompleted;

        public event CreateExternalPatientKeyCompletedEventHandler CreateExternalPatientKeyCompleted;
        
        public event CreateExternalPatientKeyCompletedEventHandler DeleteExternalPatientKeyCompleted;
        
        public event CreateExternalPatientKeyIfNecessaryCompletedEventHandler CreateExternalPatientKeyIfNecessaryCompleted;
        
        public event FillUpExternalPatientKeysCompletedEventHandler FillUpExternalPatientKeysCompleted;
        
        public event GetGenderFromFirstNameCompletedEventHandler GetGenderFromFirstNameCompleted;
        
        public event GetCaveCompletedEventHandler GetCaveCompleted;
        
        public event DeleteCaveCompletedEventHandler DeleteCaveCompleted;
        
        public event CreateCaveCompletedEventHandler CreateCaveCompleted;
        
        public event GetPatientDetailInformationsCompletedEventHandler GetPatientDetailInformationsCompleted;

        public event GetPatientListCompletedEventHandler GetPatientListCompleted;
        
        public event CreateNewPatientCompletedEventHandler CreateNewPatientCompleted;
        
        public event UpdatePatientDataCompletedEventHandler UpdatePatientDataCompleted;
        
        public event SetHzVFAPStateCompletedEventHandler SetHzVFAPStateCompleted;

        public event GetPruefungsnachweiseForInsuranceNumberCompletedEventHandler GetPruefungsnachweiseForInsuranceNumberCompleted;

        public event GetSignedDocumentsCompletedEventHandler GetSignedDocumentsCompleted;

        public event SaveSignedDocumentCompletedEventHandler SaveSignedDocumentCompleted;

        public event DeleteSignedDocumentCompletedEventHandler DeleteSignedDocumentCompleted;

        public event Get_AllCardRelations_ForKIMAccountCompletedEventHandler Get_AllCardRelations_ForKIMAccountCompleted;

        public event Get_AllCardRelations_ForCardCompletedEventHandler Get_AllCardRelations_ForCardCompleted;

        public event SaveKIMAccountCardRelationOperationCompletedEventHandler SaveKIMAccountCardRelationRelationCompleted;

        public event DeleteKIMAccountCardRelationCompletedEventHandler DeleteKIMAccountCardRelationCompleted;

        public event GetComfortSignatureConfigurationForHBACompletedEventHandler GetComfortSignatureConfigurationForHBACompleted;

        public event SaveComfortSignatureConfigurationCompletedEventHandler SaveComfortSignatureConfigurationCompleted;

        public event DeleteComfortSignatureConfigurationCompletedEventHandler DeleteComfortSignatureConfigurationCompleted;

        public event GetAllComfortSignatureLogEntriesCompletedEventHandler GetAllComfortSignatureLogEntriesCompleted;

        public event GetComfortSignatureLogEntriesByFilterCompletedEventHandler GetComfortSignatureLogEntriesByFilterCompleted;

        public event DeleteComfortSignatureLogEntryCompletedEventHandler DeleteComfortSignatureLogEntryCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCompletePatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.PatientData GetCompletePatient(long patientId, long costCenterId) {
            object[] results = this.Invoke("GetCompletePatient", new object[] {
                        patientId,
                        costCenterId});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientData)(results[0]));
        }
        
        public void GetCompletePatientAsync(long patientId, long costCenterId) {
            this.GetCompletePatientAsync(patientId, costCenterId, null);
        }
        
        public void GetCompletePatientAsync(long patientId, long costCenterId, object userState) {
            if ((this.GetCompletePatientOperationCompleted == null)) {
                this.GetCompletePatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompletePatientOperationCompleted);
            }
            this.InvokeAsync("GetCompletePatient", new object[] {
                        patientId,
                        costCenterId}, this.GetCompletePatientOperationCompleted, userState);
        }
        
        private void OnGetCompletePatientOperationCompleted(object arg) {
            if ((this.GetCompletePatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompletePatientCompleted(this, new GetCompletePatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/InsertPatientAndKvk", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient InsertPatientAndKvk(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient) {
            object[] results = this.Invoke("InsertPatientAndKvk", new object[] {
                        patient});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.Patient)(results[0]));
        }
        
        public void InsertPatientAndKvkAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient) {
            this.InsertPatientAndKvkAsync(patient, null);
        }
        
        public void InsertPatientAndKvkAsync(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, object userState) {
            if ((this.InsertPatientAndKvkOperationCompleted == null)) {
                this.InsertPatientAndKvkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPatientAndKvkOperationCompleted);
            }
            this.InvokeAsync("InsertPatientAndKvk", new object[] {
                        patient}, this.InsertPatientAndKvkOperationCompleted, userState);
        }
        
        private void OnInsertPatientAndKvkOperationCompleted(object arg) {
            if ((this.InsertPatientAndKvkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPatientAndKvkCompleted(this, new InsertPatientAndKvkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SavePatientCareProvider", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SavePatientCareProvider(Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider patientCareProvider) {
            object[] results = this.Invoke("SavePatientCareProvider", new object[] {
                        patientCareProvider});
        }
        
        public void SavePatientCareProviderAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider patientCareProvider) {
            this.SavePatientCareProviderAsync(patientCareProvider, null);
        }
        
        public void SavePatientCareProviderAsync(Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider patientCareProvider, object userState) {
            if ((this.SavePatientCareProviderOperationCompleted == null)) {
                this.SavePatientCareProviderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePatientCareProviderOperationCompleted);
            }
            this.InvokeAsync("SavePatientCareProvider", new object[] {
                        patientCareProvider}, this.SavePatientCareProviderOperationCompleted, userState);
        }
        
        private void OnSavePatientCareProviderOperationCompleted(object arg) {
            if ((this.SavePatientCareProviderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePatientCareProviderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientCareProviderList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider[] GetPatientCareProviderList(long userId) {
            object[] results = this.Invoke("GetPatientCareProviderList", new object[] {
                        userId});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.PatientCareProvider[])(results[0]));
        }

        public void GetPatientCareProviderListAsync(long userId) {
            this.GetPatientCareProviderListAsync(userId, null);
        }
        
        public void GetPatientCareProviderListAsync(long userId, object userState) {
            if ((this.GetPatientCareProviderListOperationCompleted == null)) {
                this.GetPatientCareProviderListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientCareProviderListOperationCompleted);
            }
            this.InvokeAsync("GetPatientCareProviderList", new object[] {
                        userId}, this.GetPatientCareProviderListOperationCompleted, userState);
        }
        
        private void OnGetPatientCareProviderListOperationCompleted(object arg) {
            if ((this.GetPatientCareProviderListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientCareProviderListCompleted(this, new GetPatientCareProviderListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientIdListByCostCenter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long[] GetPatientIdListByCostCenter(long costCenterId) {
            object[] results = this.Invoke("GetPatientIdListByCostCenter", new object[] {
                        costCenterId});
            return ((long[])(results[0]));
        }

        public void GetPatientIdListByCostCenterAsync(long costCenterId) {
            this.GetPatientIdListByCostCenterAsync(costCenterId, null);
        }
        
        public void GetPatientIdListByCostCenterAsync(long costCenterId, object userState) {
            if ((this.GetPatientIdListByCostCenterOperationCompleted == null)) {
                this.GetPatientIdListByCostCenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientIdListByCostCenterOperationCompleted);
            }
            this.InvokeAsync("GetPatientIdListByCostCenter", new object[] {
                        costCenterId}, this.GetPatientIdListByCostCenterOperationCompleted, userState);
        }
        
        private void OnGetPatientIdListByCostCenterOperationCompleted(object arg) {
            if ((this.GetPatientIdListByCostCenterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientIdListByCostCenterCompleted(this, new GetPatientIdListByCostCenterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveEmploymentState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState SaveEmploymentState(Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState state) {
            object[] results = this.Invoke("SaveEmploymentState", new object[] {
                        state});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState)(results[0]));
        }
        
        public void SaveEmploymentStateAsync(Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState state) {
            this.SaveEmploymentStateAsync(state, null);
        }
        
        public void SaveEmploymentStateAsync(Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState state, object userState) {
            if ((this.SaveEmploymentStateOperationCompleted == null)) {
                this.SaveEmploymentStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveEmploymentStateOperationCompleted);
            }
            this.InvokeAsync("SaveEmploymentState", new object[] {
                        state}, this.SaveEmploymentStateOperationCompleted, userState);
        }
        
        private void OnSaveEmploymentStateOperationCompleted(object arg) {
            if ((this.SaveEmploymentStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveEmploymentStateCompleted(this, new SaveEmploymentStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmploymentStateOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState GetEmploymentStateOfPatient(long patientId) {
            object[] results = this.Invoke("GetEmploymentStateOfPatient", new object[] {
                        patientId});
            return ((Dorrezo.Evlerio.Beo.PatientManagement.EmploymentState)(results[0]));
        }
        
        public void GetEmploymentStateOfPatientAsync(long patientId) {
            this.GetEmploymentStateOfPatientAsync(patientId, null);
        }
        
        public void GetEmploymentStateOfPatientAsync(long patientId, object userState) {
            if ((this.GetEmploymentStateOfPatientOperationCompleted == null)) {
                this.GetEmploymentStateOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmploymentStateOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetEmploymentStateOfPatient", new object[] {
                        patientId}, this.GetEmploymentStateOfPatientOperationCompleted, userState);
        }
        
        private void OnGetEmploymentStateOfPatientOperationCompleted(object arg) {
            if ((this.GetEmploymentStateOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmploymentStateOfPatientCompleted(this, new GetEmploymentStateOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
