using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Client;
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.PatientManagement.SmartObjects;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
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

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient[] GetPatientList() {
            object[] results = this.Invoke("GetPatientList", new object[0]);
            return ((Patient[])(results[0]));
        }

        public void GetPatientListAsync() {
            this.GetPatientListAsync(null);
        }

        public void GetPatientListAsync(object userState) {
            if ((this.GetPatientListOperationCompleted == null)) {
                this.GetPatientListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientListOperationCompleted);
            }
            this.InvokeAsync("GetPatientList", new object[0], this.GetPatientListOperationCompleted, userState);
        }

        private void OnGetPatientListOperationCompleted(object arg) {
            if ((this.GetPatientListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientListCompleted(this, new GetPatientListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateNewPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient CreateNewPatient(Patient patient) {
            object[] results = this.Invoke("CreateNewPatient", new object[] {
                        patient});
            return ((Patient)(results[0]));
        }

        public void CreateNewPatientAsync(Patient patient) {
            this.CreateNewPatientAsync(patient, null);
        }

        public void CreateNewPatientAsync(Patient patient, object userState) {
            if ((this.CreateNewPatientOperationCompleted == null)) {
                this.CreateNewPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNewPatientOperationCompleted);
            }
            this.InvokeAsync("CreateNewPatient", new object[] {
                        patient}, this.CreateNewPatientOperationCompleted, userState);
        }

        private void OnCreateNewPatientOperationCompleted(object arg) {
            if ((this.CreateNewPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateNewPatientCompleted(this, new CreateNewPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePatientData", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Patient UpdatePatientData(Patient patient) {
            object[] results = this.Invoke("UpdatePatientData", new object[] {
                        patient});
            return ((Patient)(results[0]));
        }

        public void UpdatePatientDataAsync(Patient patient) {
            this.UpdatePatientDataAsync(patient, null);
        }

        public void UpdatePatientDataAsync(Patient patient, object userState) {
            if ((this.UpdatePatientDataOperationCompleted == null)) {
                this.UpdatePatientDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePatientDataOperationCompleted);
            }
            this.InvokeAsync("UpdatePatientData", new object[] {
                        patient}, this.UpdatePatientDataOperationCompleted, userState);
        }

        private void OnUpdatePatientDataOperationCompleted(object arg) {
            if ((this.UpdatePatientDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePatientDataCompleted(this, new UpdatePatientDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SetHzVFAPState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetHzVFAPState(Patient patient) {
            object[] results = this.Invoke("SetHzVFAPState", new object[] {
                        patient});
        }

        public void SetHzVFAPStateAsync(Patient patient) {
            this.SetHzVFAPStateAsync(patient, null);
        }

        public void SetHzVFAPStateAsync(Patient patient, object userState) {
            if ((this.SetHzVFAPStateOperationCompleted == null)) {
                this.SetHzVFAPStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetHzVFAPStateOperationCompleted);
            }
            this.InvokeAsync("SetHzVFAPState", new object[] {
                        patient}, this.SetHzVFAPStateOperationCompleted, userState);
        }

        private void OnSetHzVFAPStateOperationCompleted(object arg) {
            if ((this.SetHzVFAPStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetHzVFAPStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FindContactPaging", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet FindContactPaging(SearchParameter[] Parameters) {
            object[] results = this.Invoke("FindContactPaging", new object[] {
                        Parameters});
            return ((System.Data.DataSet)(results[0]));
        }

        public void FindContactPagingAsync(SearchParameter[] Parameters) {
            this.FindContactPagingAsync(Parameters, null);
        }

        public void FindContactPagingAsync(SearchParameter[] Parameters, object userState) {
            if ((this.FindContactPagingOperationCompleted == null)) {
                this.FindContactPagingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindContactPagingOperationCompleted);
            }
            this.InvokeAsync("FindContactPaging", new object[] {
                        Parameters}, this.FindContactPagingOperationCompleted, userState);
        }

        private void OnFindContactPagingOperationCompleted(object arg) {
            if ((this.FindContactPagingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindContactPagingCompleted(this, new FindContactPagingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/FillUpExternalPatientKeys", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FillUpExternalPatientKeys(long CostCenterId, bool ignoreCostCenter) {
            object[] results = this.Invoke("FillUpExternalPatientKeys", new object[] {
                        CostCenterId,
                        ignoreCostCenter});
        }

        public void FillUpExternalPatientKeysAsync(long CostCenterId, bool ignoreCostCenter) {
            this.FillUpExternalPatientKeysAsync(CostCenterId, ignoreCostCenter, null);
        }

        public void FillUpExternalPatientKeysAsync(long CostCenterId, bool ignoreCostCenter, object userState) {
            if ((this.FillUpExternalPatientKeysOperationCompleted == null)) {
                this.FillUpExternalPatientKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFillUpExternalPatientKeysOperationCompleted);
            }
            this.InvokeAsync("FillUpExternalPatientKeys", new object[] {
                        CostCenterId,
                        ignoreCostCenter}, this.FillUpExternalPatientKeysOperationCompleted, userState);
        }

        private void OnFillUpExternalPatientKeysOperationCompleted(object arg) {
            if ((this.FillUpExternalPatientKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FillUpExternalPatientKeysCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetGenderFromFirstName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenderDef GetGenderFromFirstName(string firstName) {
            object[] results = this.Invoke("GetGenderFromFirstName", new object[] {
                        firstName});
            return ((GenderDef)(results[0]));
        }

        public void GetGenderFromFirstNameAsync(string firstName) {
            this.GetGenderFromFirstNameAsync(firstName, null);
        }

        public void GetGenderFromFirstNameAsync(string firstName, object userState) {
            if ((this.GetGenderFromFirstNameOperationCompleted == null)) {
                this.GetGenderFromFirstNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGenderFromFirstNameOperationCompleted);
            }
            this.InvokeAsync("GetGenderFromFirstName", new object[] {
                        firstName}, this.GetGenderFromFirstNameOperationCompleted, userState);
        }

        private void OnGetGenderFromFirstNameOperationCompleted(object arg) {
            if ((this.GetGenderFromFirstNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGenderFromFirstNameCompleted(this, new GetGenderFromFirstNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientExemptions", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Exemption[] GetPatientExemptions(long patientId, DateTime date) {
            object[] results = this.Invoke("GetPatientExemptions", new object[] {
                        patientId,
                        date});
            return ((Exemption[])(results[0]));
        }

        public void GetPatientExemptionsAsync(long patientId, DateTime date) {
            this.GetPatientExemptionsAsync(patientId, date, null);
        }

        public void GetPatientExemptionsAsync(long patientId, DateTime date, object userState) {
            if ((this.GetPatientExemptionsOperationCompleted == null)) {
                this.GetPatientExemptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientExemptionsOperationCompleted);
            }
            this.InvokeAsync("GetPatientExemptions", new object[] {
                        patientId,
                        date}, this.GetPatientExemptionsOperationCompleted, userState);
        }

        private void OnGetPatientExemptionsOperationCompleted(object arg) {
            if ((this.GetPatientExemptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientExemptionsCompleted(this, new GetPatientExemptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientFormulars", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientFormulars GetPatientFormulars(PatientFormularsRequest r) {
            object[] results = this.Invoke("GetPatientFormulars", new object[] {
                        r});
            return ((PatientFormulars)(results[0]));
        }

        public void GetPatientFormularsAsync(PatientFormularsRequest r) {
            this.GetPatientFormularsAsync(r, null);
        }

        public void GetPatientFormularsAsync(PatientFormularsRequest r, object userState) {
            if ((this.GetPatientFormularsOperationCompleted == null)) {
                this.GetPatientFormularsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientFormularsOperationCompleted);
            }
            this.InvokeAsync("GetPatientFormulars", new object[] {
                        r}, this.GetPatientFormularsOperationCompleted, userState);
        }

        private void OnGetPatientFormularsOperationCompleted(object arg) {
            if ((this.GetPatientFormularsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientFormularsCompleted(this, new GetPatientFormularsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientFormularEntryTypes", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EntryType[] GetPatientFormularEntryTypes(PatientFormularsRequest r) {
            object[] results = this.Invoke("GetPatientFormularEntryTypes", new object[] {
                        r});
            return ((EntryType[])(results[0]));
        }

        public void GetPatientFormularEntryTypesAsync(PatientFormularsRequest r) {
            this.GetPatientFormularEntryTypesAsync(r, null);
        }

        public void GetPatientFormularEntryTypesAsync(PatientFormularsRequest r, object userState) {
            if ((this.GetPatientFormularEntryTypesOperationCompleted == null)) {
                this.GetPatientFormularEntryTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientFormularEntryTypesOperationCompleted);
            }
            this.InvokeAsync("GetPatientFormularEntryTypes", new object[] {
                        r}, this.GetPatientFormularEntryTypesOperationCompleted, userState);
        }

        private void OnGetPatientFormularEntryTypesOperationCompleted(object arg) {
            if ((this.GetPatientFormularEntryTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientFormularEntryTypesCompleted(this, new GetPatientFormularEntryTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientUsedColors", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetPatientUsedColors() {
            object[] results = this.Invoke("GetPatientUsedColors", new object[0]);
            return ((int[])(results[0]));
        }

        public void GetPatientUsedColorsAsync() {
            this.GetPatientUsedColorsAsync(null);
        }

        public void GetPatientUsedColorsAsync(object userState) {
            if ((this.GetPatientUsedColorsOperationCompleted == null)) {
                this.GetPatientUsedColorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientUsedColorsOperationCompleted);
            }
            this.InvokeAsync("GetPatientUsedColors", new object[0], this.GetPatientUsedColorsOperationCompleted, userState);
        }

        private void OnGetPatientUsedColorsOperationCompleted(object arg) {
            if ((this.GetPatientUsedColorsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientUsedColorsCompleted(this, new GetPatientUsedColorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RecallToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Recall RecallToDB(Recall recall) {
            object[] results = this.Invoke("RecallToDB", new object[] {
                        recall});
            return ((Recall)(results[0]));
        }

        public void RecallToDBAsync(Recall recall) {
            this.RecallToDBAsync(recall, null);
        }

        public void RecallToDBAsync(Recall recall, object userState) {
            if ((this.RecallToDBOperationCompleted == null)) {
                this.RecallToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecallToDBOperationCompleted);
            }
            this.InvokeAsync("RecallToDB", new object[] {
                        recall}, this.RecallToDBOperationCompleted, userState);
        }

        private void OnRecallToDBOperationCompleted(object arg) {
            if ((this.RecallToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecallToDBCompleted(this, new RecallToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RecallFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Recall RecallFromDB(long recallId) {
            object[] results = this.Invoke("RecallFromDB", new object[] {
                        recallId});
            return ((Recall)(results[0]));
        }

        public void RecallFromDBAsync(long recallId) {
            this.RecallFromDBAsync(recallId, null);
        }

        public void RecallFromDBAsync(long recallId, object userState) {
            if ((this.RecallFromDBOperationCompleted == null)) {
                this.RecallFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecallFromDBOperationCompleted);
            }
            this.InvokeAsync("RecallFromDB", new object[] {
                        recallId}, this.RecallFromDBOperationCompleted, userState);
        }

        private void OnRecallFromDBOperationCompleted(object arg) {
            if ((this.RecallFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecallFromDBCompleted(this, new RecallFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RecallGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecallResponse RecallGetList(RecallRequest r) {
            object[] results = this.Invoke("RecallGetList", new object[] {
                        r});
            return ((RecallResponse)(results[0]));
        }

        public void RecallGetListAsync(RecallRequest r) {
            this.RecallGetListAsync(r, null);
        }

        public void RecallGetListAsync(RecallRequest r, object userState) {
            if ((this.RecallGetListOperationCompleted == null)) {
                this.RecallGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecallGetListOperationCompleted);
            }
            this.InvokeAsync("RecallGetList", new object[] {
                        r}, this.RecallGetListOperationCompleted, userState);
        }

        private void OnRecallGetListOperationCompleted(object arg) {
            if ((this.RecallGetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecallGetListCompleted(this, new RecallGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RecallDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RecallDelete(long recallId) {
            object[] results = this.Invoke("RecallDelete", new object[] {
                        recallId});
        }

        public void RecallDeleteAsync(long recallId) {
            this.RecallDeleteAsync(recallId, null);
        }

        public void RecallDeleteAsync(long recallId, object userState) {
            if ((this.RecallDeleteOperationCompleted == null)) {
                this.RecallDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecallDeleteOperationCompleted);
            }
            this.InvokeAsync("RecallDelete", new object[] {
                        recallId}, this.RecallDeleteOperationCompleted, userState);
        }

        private void OnRecallDeleteOperationCompleted(object arg) {
            if ((this.RecallDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecallDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/RecallPatientState", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RecallResponse RecallPatientState(long patientId) {
            object[] results = this.Invoke("RecallPatientState", new object[] {
                        patientId});
            return ((RecallResponse)(results[0]));
        }

        public void RecallPatientStateAsync(long patientId) {
            this.RecallPatientStateAsync(patientId, null);
        }

        public void RecallPatientStateAsync(long patientId, object userState) {
            if ((this.RecallPatientStateOperationCompleted == null)) {
                this.RecallPatientStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecallPatientStateOperationCompleted);
            }
            this.InvokeAsync("RecallPatientState", new object[] {
                        patientId}, this.RecallPatientStateOperationCompleted, userState);
        }

        private void OnRecallPatientStateOperationCompleted(object arg) {
            if ((this.RecallPatientStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecallPatientStateCompleted(this, new RecallPatientStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientClusterGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientClusterResponse PatientClusterGetList(PatientClusterRequest r) {
            object[] results = this.Invoke("PatientClusterGetList", new object[] {
                        r});
            return ((PatientClusterResponse)(results[0]));
        }

        public void PatientClusterGetListAsync(PatientClusterRequest r) {
            this.PatientClusterGetListAsync(r, null);
        }

        public void PatientClusterGetListAsync(PatientClusterRequest r, object userState) {
            if ((this.PatientClusterGetListOperationCompleted == null)) {
                this.PatientClusterGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientClusterGetListOperationCompleted);
            }
            this.InvokeAsync("PatientClusterGetList", new object[] {
                        r}, this.PatientClusterGetListOperationCompleted, userState);
        }

        private void OnPatientClusterGetListOperationCompleted(object arg) {
            if ((this.PatientClusterGetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientClusterGetListCompleted(this, new PatientClusterGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientEasyFormToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientEasyForm PatientEasyFormToDB(PatientEasyForm patientEasyForm) {
            object[] results = this.Invoke("PatientEasyFormToDB", new object[] {
                        patientEasyForm});
            return ((PatientEasyForm)(results[0]));
        }

        public void PatientEasyFormToDBAsync(PatientEasyForm patientEasyForm) {
            this.PatientEasyFormToDBAsync(patientEasyForm, null);
        }

        public void PatientEasyFormToDBAsync(PatientEasyForm patientEasyForm, object userState) {
            if ((this.PatientEasyFormToDBOperationCompleted == null)) {
                this.PatientEasyFormToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientEasyFormToDBOperationCompleted);
            }
            this.InvokeAsync("PatientEasyFormToDB", new object[] {
                        patientEasyForm}, this.PatientEasyFormToDBOperationCompleted, userState);
        }

        private void OnPatientEasyFormToDBOperationCompleted(object arg) {
            if ((this.PatientEasyFormToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientEasyFormToDBCompleted(this, new PatientEasyFormToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientEasyFormFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientEasyForm PatientEasyFormFromDB(long easyFormId) {
            object[] results = this.Invoke("PatientEasyFormFromDB", new object[] {
                        easyFormId});
            return ((PatientEasyForm)(results[0]));
        }

        public void PatientEasyFormFromDBAsync(long easyFormId) {
            this.PatientEasyFormFromDBAsync(easyFormId, null);
        }

        public void PatientEasyFormFromDBAsync(long easyFormId, object userState) {
            if ((this.PatientEasyFormFromDBOperationCompleted == null)) {
                this.PatientEasyFormFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientEasyFormFromDBOperationCompleted);
            }
            this.InvokeAsync("PatientEasyFormFromDB", new object[] {
                        easyFormId}, this.PatientEasyFormFromDBOperationCompleted, userState);
        }

        private void OnPatientEasyFormFromDBOperationCompleted(object arg) {
            if ((this.PatientEasyFormFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientEasyFormFromDBCompleted(this, new PatientEasyFormFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientEasyFormGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientEasyFormResponse PatientEasyFormGetList(PatientEasyFormRequest r) {
            object[] results = this.Invoke("PatientEasyFormGetList", new object[] {
                        r});
            return ((PatientEasyFormResponse)(results[0]));
        }

        public void PatientEasyFormGetListAsync(PatientEasyFormRequest r) {
            this.PatientEasyFormGetListAsync(r, null);
        }

        public void PatientEasyFormGetListAsync(PatientEasyFormRequest r, object userState) {
            if ((this.PatientEasyFormGetListOperationCompleted == null)) {
                this.PatientEasyFormGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientEasyFormGetListOperationCompleted);
            }
            this.InvokeAsync("PatientEasyFormGetList", new object[] {
                        r}, this.PatientEasyFormGetListOperationCompleted, userState);
        }

        private void OnPatientEasyFormGetListOperationCompleted(object arg) {
            if ((this.PatientEasyFormGetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientEasyFormGetListCompleted(this, new PatientEasyFormGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientEasyFormDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PatientEasyFormDelete(long easyFormId) {
            object[] results = this.Invoke("PatientEasyFormDelete", new object[] {
                        easyFormId});
        }

        public void PatientEasyFormDeleteAsync(long easyFormId) {
            this.PatientEasyFormDeleteAsync(easyFormId, null);
        }

        public void PatientEasyFormDeleteAsync(long easyFormId, object userState) {
            if ((this.PatientEasyFormDeleteOperationCompleted == null)) {
                this.PatientEasyFormDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientEasyFormDeleteOperationCompleted);
            }
            this.InvokeAsync("PatientEasyFormDelete", new object[] {
                        easyFormId}, this.PatientEasyFormDeleteOperationCompleted, userState);
        }

        private void OnPatientEasyFormDeleteOperationCompleted(object arg) {
            if ((this.PatientEasyFormDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientEasyFormDeleteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientFlagToDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientFlag PatientFlagToDB(PatientFlag patientFlag) {
            object[] results = this.Invoke("PatientFlagToDB", new object[] {
                        patientFlag});
            return ((PatientFlag)(results[0]));
        }

        public void PatientFlagToDBAsync(PatientFlag patientFlag) {
            this.PatientFlagToDBAsync(patientFlag, null);
        }

        public void PatientFlagToDBAsync(PatientFlag patientFlag, object userState) {
            if ((this.PatientFlagToDBOperationCompleted == null)) {
                this.PatientFlagToDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientFlagToDBOperationCompleted);
            }
            this.InvokeAsync("PatientFlagToDB", new object[] {
                        patientFlag}, this.PatientFlagToDBOperationCompleted, userState);
        }

        private void OnPatientFlagToDBOperationCompleted(object arg) {
            if ((this.PatientFlagToDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientFlagToDBCompleted(this, new PatientFlagToDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientFlagFromDB", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientFlag PatientFlagFromDB(long patientFlagId) {
            object[] results = this.Invoke("PatientFlagFromDB", new object[] {
                        patientFlagId});
            return ((PatientFlag)(results[0]));
        }

        public void PatientFlagFromDBAsync(long patientFlagId) {
            this.PatientFlagFromDBAsync(patientFlagId, null);
        }

        public void PatientFlagFromDBAsync(long patientFlagId, object userState) {
            if ((this.PatientFlagFromDBOperationCompleted == null)) {
                this.PatientFlagFromDBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientFlagFromDBOperationCompleted);
            }
            this.InvokeAsync("PatientFlagFromDB", new object[] {
                        patientFlagId}, this.PatientFlagFromDBOperationCompleted, userState);
        }

        private void OnPatientFlagFromDBOperationCompleted(object arg) {
            if ((this.PatientFlagFromDBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientFlagFromDBCompleted(this, new PatientFlagFromDBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientFlagGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientFlagResponse PatientFlagGetList(PatientFlagRequest r) {
            object[] results = this.Invoke("PatientFlagGetList", new object[] {
                        r});
            return ((PatientFlagResponse)(results[0]));
        }

        public void PatientFlagGetListAsync(PatientFlagRequest r) {
            this.PatientFlagGetListAsync(r, null);
        }

        public void PatientFlagGetListAsync(PatientFlagRequest r, object userState) {
            if ((this.PatientFlagGetListOperationCompleted == null)) {
                this.PatientFlagGetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientFlagGetListOperationCompleted);
            }
            this.InvokeAsync("PatientFlagGetList", new object[] {
                        r}, this.PatientFlagGetListOperationCompleted, userState);
        }

        private void OnPatientFlagGetListOperationCompleted(object arg) {
            if ((this.PatientFlagGetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientFlagGetListCompleted(this, new PatientFlagGetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PatientFlagDelete", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PatientFlagDelete(long patientFlagId, string name) {
            object[] results = this.Invoke("PatientFlagDelete", new object[] {
                        patientFlagId,
                        name});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCave", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Cave GetCave(long patientId) {
            object[] results = this.Invoke("GetCave", new object[] {
                        patientId});
            return ((Cave)(results[0]));
        }

        public void GetCaveAsync(long patientId) {
            this.GetCaveAsync(patientId, null);
        }

        public void GetCaveAsync(long patientId, object userState) {
            if ((this.GetCaveOperationCompleted == null)) {
                this.GetCaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCaveOperationCompleted);
            }
            this.InvokeAsync("GetCave", new object[] {
                        patientId}, this.GetCaveOperationCompleted, userState);
        }

        private void OnGetCaveOperationCompleted(object arg) {
            if ((this.GetCaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCaveCompleted(this, new GetCaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCave", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCave(long patientID) {
            object[] results = this.Invoke("DeleteCave", new object[] {
                        patientID});
        }

        public void DeleteCaveAsync(long patientID) {
            this.DeleteCaveAsync(patientID, null);
        }

        public void DeleteCaveAsync(long patientID, object userState) {
            if ((this.DeleteCaveOperationCompleted == null)) {
                this.DeleteCaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCaveOperationCompleted);
            }
            this.InvokeAsync("DeleteCave", new object[] {
                        patientID}, this.DeleteCaveOperationCompleted, userState);
        }

        private void OnDeleteCaveOperationCompleted(object arg) {
            if ((this.DeleteCaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCaveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CreateCave", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long CreateCave(Cave cave) {
            object[] results = this.Invoke("CreateCave", new object[] {
                        cave});
            return ((long)(results[0]));
        }

        public void CreateCaveAsync(Cave cave) {
            this.CreateCaveAsync(cave, null);
        }

        public void CreateCaveAsync(Cave cave, object userState) {
            if ((this.CreateCaveOperationCompleted == null)) {
                this.CreateCaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCaveOperationCompleted);
            }
            this.InvokeAsync("CreateCave", new object[] {
                        cave}, this.CreateCaveOperationCompleted, userState);
        }

        private void OnCreateCaveOperationCompleted(object arg) {
            if ((this.CreateCaveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCaveCompleted(this, new CreateCaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPatientDetailInformations", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PatientData GetPatientDetailInformations(long patientId) {
            object[] results = this.Invoke("GetPatientDetailInformations", new object[] {
                        patientId});
            return ((PatientData)(results[0]));
        }

        public void GetPatientDetailInformationsAsync(long patientId) {
            this.GetPatientDetailInformationsAsync(patientId, null);
        }

        public void GetPatientDetailInformationsAsync(long patientId, object userState) {
            if ((this.GetPatientDetailInformationsOperationCompleted == null)) {
                this.GetPatientDetailInformationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientDetailInformationsOperationCompleted);
            }
            this.InvokeAsync("GetPatientDetailInformations", new object[] {
                        patientId}, this.GetPatientDetailInformationsOperationCompleted, userState);
        }

        private void OnGetPatientDetailInformationsOperationCompleted(object arg) {
            if ((this.GetPatientDetailInformationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientDetailInformationsCompleted(this, new GetPatientDetailInformationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPruefungsnachweiseForInsuranceNumber", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public eGKVSDMData[] GetPruefungsnachweiseForInsuranceNumber(string MembershipID, DateTime DateInQuarter) {
            object[] results = this.Invoke("GetPruefungsnachweiseForInsuranceNumber", new object[] {
                        MembershipID,
                        DateInQuarter});
            return ((eGKVSDMData[])(results[0]));
        }

        public void GetPruefungsnachweiseForInsuranceNumberAsync(string MembershipID, DateTime DateInQuarter) {
            this.GetPruefungsnachweiseForInsuranceNumberAsync(MembershipID, DateInQuarter, null);
        }

        public void GetPruefungsnachweiseForInsuranceNumberAsync(string MembershipID, DateTime DateInQuarter, object userState) {
            if ((this.GetPruefungsnachweiseForInsuranceNumberOperationCompleted == null)) {
                this.GetPruefungsnachweiseForInsuranceNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPruefungsnachweiseForInsuranceNumberOperationCompleted);
            }
            this.InvokeAsync("GetPruefungsnachweiseForInsuranceNumber", new object[] {
                        MembershipID,
                        DateInQuarter}, this.GetPruefungsnachweiseForInsuranceNumberOperationCompleted, userState);
        }

        private void OnGetPruefungsnachweiseForInsuranceNumberOperationCompleted(object arg) {
            if ((this.GetPruefungsnachweiseForInsuranceNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPruefungsnachweiseForInsuranceNumberCompleted(this, new GetPruefungsnachweiseForInsuranceNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetSignedDocuments", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public List<SignedDocumentDTO> GetSignedDocuments(long signedDocumentId, long? DynFormsRowId = null, long? KIMMailId = null, string DocumentIdentifier = null) {
            object[] results = this.Invoke("GetSignedDocuments", new object[] {
                        signedDocumentId,
                        DynFormsRowId,
                        KIMMailId,
                        DocumentIdentifier});
            return ((List<SignedDocumentDTO>)(results[0]));
        }

        public void GetSignedDocumentsAsync(long signedDocumentId, long? DynFormsRowId, long? KIMMailId, string DocumentIdentifier) {
            this.GetSignedDocumentsAsync(signedDocumentId, DynFormsRowId, KIMMailId, DocumentIdentifier, null);
        }

        public void GetSignedDocumentsAsync(long signedDocumentId, long? DynFormsRowId, long? KIMMailId, string DocumentIdentifier, object userState) {
            if ((this.GetSignedDocumentsOperationCompleted == null)) {
                this.GetSignedDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignedDocumentsOperationCompleted);
            }
            this.InvokeAsync("GetSignedDocuments", new object[] {
                        signedDocumentId,
                        DynFormsRowId,
                        KIMMailId,
                        DocumentIdentifier}, this.GetSignedDocumentsOperationCompleted, userState);
        }

        private void OnGetSignedDocumentsOperationCompleted(object arg) {
            if ((this.GetSignedDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignedDocumentsCompleted(this, new GetSignedDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveSignedDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveSignedDocument(SignedDocumentDTO saveDocDTO) {
            object[] results = this.Invoke("SaveSignedDocument", new object[] {
                        saveDocDTO});
            return ((long)(results[0]));
        }

        public void SaveSignedDocumentAsync(SignedDocumentDTO saveDocDTO) {
            this.SaveSignedDocumentAsync(saveDocDTO, null);
        }

        public void SaveSignedDocumentAsync(SignedDocumentDTO saveDocDTO, object userState) {
            if ((this.SaveSignedDocumentOperationCompleted == null)) {
                this.SaveSignedDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSignedDocumentOperationCompleted);
            }
            this.InvokeAsync("SaveSignedDocument", new object[] {
                        saveDocDTO}, this.SaveSignedDocumentOperationCompleted, userState);
        }

        private void OnSaveSignedDocumentOperationCompleted(object arg) {
            if ((this.SaveSignedDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSignedDocumentCompleted(this, new SaveSignedDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteSignedDocument", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSignedDocument(long SignedDocumentId) {
            object[] results = this.Invoke("DeleteSignedDocument", new object[] {
                        SignedDocumentId});
        }

        public void DeleteSignedDocumentAsync(long SignedDocumentId) {
            this.DeleteSignedDocumentAsync(SignedDocumentId, null);
        }

        public void DeleteSignedDocumentAsync(long SignedDocumentId, object userState) {
            if ((this.DeleteSignedDocumentOperationCompleted == null)) {
                this.DeleteSignedDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSignedDocumentOperationCompleted);
            }
            this.InvokeAsync("DeleteSignedDocument", new object[] {
                        SignedDocumentId}, this.DeleteSignedDocumentOperationCompleted, userState);
        }

        private void OnDeleteSignedDocumentOperationCompleted(object arg) {
            if ((this.DeleteSignedDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSignedDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/Get_AllCardRelations_ForKIMAccount", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KIMAccountCardRelation[] Get_AllCardRelations_ForKIMAccount(long KIMAccountID, bool IsPraxisAccount) {
            object[] results = this.Invoke("Get_AllCardRelations_ForKIMAccount", new object[] {
                        KIMAccountID,
                        IsPraxisAccount});
            return ((KIMAccountCardRelation[])(results[0]));
        }

        public void Get_AllCardRelations_ForKIMAccountAsync(long KIMAccountID, bool IsPraxisAccount) {
            this.Get_AllCardRelations_ForKIMAccountAsync(KIMAccountID, IsPraxisAccount, null);
        }

        public void Get_AllCardRelations_ForKIMAccountAsync(long KIMAccountID, bool IsPraxisAccount, object userState) {
            if ((this.Get_AllCardRelations_ForKIMAccountOperationCompleted == null)) {
                this.Get_AllCardRelations_ForKIMAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_AllCardRelations_ForKIMAccountOperationCompleted);
            }
            this.InvokeAsync("Get_AllCardRelations_ForKIMAccount", new object[] {
                        KIMAccountID,
                        IsPraxisAccount}, this.Get_AllCardRelations_ForKIMAccountOperationCompleted, userState);
        }

        private void OnGet_AllCardRelations_ForKIMAccountOperationCompleted(object arg) {
            if ((this.Get_AllCardRelations_ForKIMAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_AllCardRelations_ForKIMAccountCompleted(this, new Get_AllCardRelations_ForKIMAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/Get_AllCardRelations_ForCard", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KIMAccountCardRelation[] Get_AllCardRelations_ForCard(string CARDICCSN) {
            object[] results = this.Invoke("Get_AllCardRelations_ForCard", new object[] {
                        CARDICCSN});
            return ((KIMAccountCardRelation[])(results[0]));
        }

        public void Get_AllCardRelations_ForCardAsync(string CARDICCSN) {
            this.Get_AllCardRelations_ForCardAsync(CARDICCSN, null);
        }

        public void Get_AllCardRelations_ForCardAsync(string CARDICCSN, object userState) {
            if ((this.Get_AllCardRelations_ForCardOperationCompleted == null)) {
                this.Get_AllCardRelations_ForCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_AllCardRelations_ForCardOperationCompleted);
            }
            this.InvokeAsync("Get_AllCardRelations_ForCard", new object[] {
                        CARDICCSN}, this.Get_AllCardRelations_ForCardOperationCompleted, userState);
        }

        private void OnGet_AllCardRelations_ForCardOperationCompleted(object arg) {
            if ((this.Get_AllCardRelations_ForCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_AllCardRelations_ForCardCompleted(this, new Get_AllCardRelations_ForCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveKIMAccountCardRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveKIMAccountCardRelation(KIMAccountCardRelation kacRelation) {
            object[] results = this.Invoke("SaveKIMAccountCardRelation", new object[] {
                        kacRelation});
            return ((long)(results[0]));
        }

        public void SaveKIMAccountCardRelationAsync(KIMAccountCardRelation kacRelation) {
            this.SaveKIMAccountCardRelationAsync(kacRelation, null);
        }

        public void SaveKIMAccountCardRelationAsync(KIMAccountCardRelation kacRelation, object userState) {
            if ((this.SaveKIMAccountCardRelationOperationCompleted == null)) {
                this.SaveKIMAccountCardRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveKIMAccountCardRelationOperationCompleted);
            }
            this.InvokeAsync("SaveKIMAccountCardRelation", new object[] {
                        kacRelation}, this.SaveKIMAccountCardRelationOperationCompleted, userState);
        }

        private void OnSaveKIMAccountCardRelationOperationCompleted(object arg) {
            if ((this.SaveKIMAccountCardRelationRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveKIMAccountCardRelationRelationCompleted(this, new SaveKIMAccountCardRelationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteKIMAccountCardRelation", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteKIMAccountCardRelation(long ID) {
            object[] results = this.Invoke("DeleteKIMAccountCardRelation", new object[] {
                        ID});
        }

        public void DeleteKIMAccountCardRelationAsync(long ID) {
            this.DeleteKIMAccountCardRelationAsync(ID, null);
        }

        public void DeleteKIMAccountCardRelationAsync(long ID, object userState) {
            if ((this.DeleteKIMAccountCardRelationOperationCompleted == null)) {
                this.DeleteKIMAccountCardRelationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteKIMAccountCardRelationOperationCompleted);
            }
            this.InvokeAsync("DeleteKIMAccountCardRelation", new object[] {
                        ID}, this.DeleteKIMAccountCardRelationOperationCompleted, userState);
        }

        private void OnDeleteKIMAccountCardRelationOperationCompleted(object arg) {
            if ((this.DeleteKIMAccountCardRelationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteKIMAccountCardRelationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetComfortSignatureConfigurationForHBA", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ComfortSignatureConfiguration GetComfortSignatureConfigurationForHBA(string HBA_ICCSN) {
            object[] results = this.Invoke("GetComfortSignatureConfigurationForHBA", new object[] {
                        HBA_ICCSN});
            return ((ComfortSignatureConfiguration)(results[0]));
        }

        public void GetComfortSignatureConfigurationForHBAAsync(string HBA_ICCSN) {
            this.GetComfortSignatureConfigurationForHBAAsync(HBA_ICCSN, null);
        }

        public void GetComfortSignatureConfigurationForHBAAsync(string HBA_ICCSN, object userState) {
            if ((this.GetComfortSignatureConfigurationForHBAOperationCompleted == null)) {
                this.GetComfortSignatureConfigurationForHBAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComfortSignatureConfigurationForHBAOperationCompleted);
            }
            this.InvokeAsync("GetComfortSignatureConfigurationForHBA", new object[] {
                        HBA_ICCSN}, this.GetComfortSignatureConfigurationForHBAOperationCompleted, userState);
        }

        private void OnGetComfortSignatureConfigurationForHBAOperationCompleted(object arg) {
            if ((this.GetComfortSignatureConfigurationForHBACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComfortSignatureConfigurationForHBACompleted(this, new GetComfortSignatureConfigurationForHBACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveComfortSignatureConfiguration", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveComfortSignatureConfiguration(ComfortSignatureConfiguration config) {
            object[] results = this.Invoke("SaveComfortSignatureConfiguration", new object[] {
                        config});
            return ((long)(results[0]));
        }

        public void SaveComfortSignatureConfigurationAsync(ComfortSignatureConfiguration config) {
            this.SaveComfortSignatureConfigurationAsync(config, null);
        }

        public void SaveComfortSignatureConfigurationAsync(ComfortSignatureConfiguration config, object userState) {
            if ((this.SaveComfortSignatureConfigurationOperationCompleted == null)) {
                this.SaveComfortSignatureConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveComfortSignatureConfigurationOperationCompleted);
            }
            this.InvokeAsync("SaveComfortSignatureConfiguration", new object[] {
                        config}, this.SaveComfortSignatureConfigurationOperationCompleted, userState);
        }

        private void OnSaveComfortSignatureConfigurationOperationCompleted(object arg) {
            if ((this.SaveComfortSignatureConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveComfortSignatureConfigurationCompleted(this, new SaveComfortSignatureConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteComfortSignatureConfiguration", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteComfortSignatureConfiguration(long ID) {
            object[] results = this.Invoke("DeleteComfortSignatureConfiguration", new object[] {
                        ID});
        }

        public void DeleteComfortSignatureConfigurationAsync(long ID) {
            this.DeleteComfortSignatureConfigurationAsync(ID, null);
        }

        public void DeleteComfortSignatureConfigurationAsync(long ID, object userState) {
            if ((this.DeleteComfortSignatureConfigurationOperationCompleted == null)) {
                this.DeleteComfortSignatureConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteComfortSignatureConfigurationOperationCompleted);
            }
            this.InvokeAsync("DeleteComfortSignatureConfiguration", new object[] {
                        ID}, this.DeleteComfortSignatureConfigurationOperationCompleted, userState);
        }

        private void OnDeleteComfortSignatureConfigurationOperationCompleted(object arg) {
            if ((this.DeleteComfortSignatureConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteComfortSignatureConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllComfortSignatureLogEntries", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ComfortSignatureLogEntry[] GetAllComfortSignatureLogEntries() {
            object[] results = this.Invoke("GetAllComfortSignatureLogEntries", new object[0]);
            return ((ComfortSignatureLogEntry[])(results[0]));
        }

        public void GetAllComfortSignatureLogEntriesAsync() {
            this.GetAllComfortSignatureLogEntriesAsync(null);
        }

        public void GetAllComfortSignatureLogEntriesAsync(object userState) {
            if ((this.GetAllComfortSignatureLogEntriesOperationCompleted == null)) {
                this.GetAllComfortSignatureLogEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllComfortSignatureLogEntriesOperationCompleted);
            }
            this.InvokeAsync("GetAllComfortSignatureLogEntries", new object[0], this.GetAllComfortSignatureLogEntriesOperationCompleted, userState);
        }

        private void OnGetAllComfortSignatureLogEntriesOperationCompleted(object arg) {
            if ((this.GetAllComfortSignatureLogEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllComfortSignatureLogEntriesCompleted(this, new GetAllComfortSignatureLogEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetComfortSignatureLogEntriesByFilter", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ComfortSignatureLogEntry[] GetComfortSignatureLogEntriesByFilter(long? ComfortSignatureLogID = null, string HBA_ICCSN = null, SignedDocumentType documentType = SignedDocumentType.notset) {
            object[] results = this.Invoke("GetComfortSignatureLogEntriesByFilter", new object[] {
                        ComfortSignatureLogID,
                        HBA_ICCSN,
                        documentType});
            return ((ComfortSignatureLogEntry[])(results[0]));
        }

        public void GetComfortSignatureLogEntriesByFilterAsync(long? ComfortSignatureLogID, string HBA_ICCSN, SignedDocumentType documentType) {
            this.GetComfortSignatureLogEntriesByFilterAsync(ComfortSignatureLogID, HBA_ICCSN, documentType, null);
        }

        public void GetComfortSignatureLogEntriesByFilterAsync(long? ComfortSignatureLogID, string HBA_ICCSN, SignedDocumentType documentType, object userState) {
            if ((this.GetComfortSignatureLogEntriesByFilterOperationCompleted == null)) {
                this.GetComfortSignatureLogEntriesByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComfortSignatureLogEntriesByFilterOperationCompleted);
            }
            this.InvokeAsync("GetComfortSignatureLogEntriesByFilter", new object[] {
                        ComfortSignatureLogID,
                        HBA_ICCSN,
                        documentType}, this.GetComfortSignatureLogEntriesByFilterOperationCompleted, userState);
        }

        private void OnGetComfortSignatureLogEntriesByFilterOperationCompleted(object arg) {
            if ((this.GetComfortSignatureLogEntriesByFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComfortSignatureLogEntriesByFilterCompleted(this, new GetComfortSignatureLogEntriesByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteComfortSignatureLogEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteComfortSignatureLogEntry(long ID) {
            object[] results = this.Invoke("DeleteComfortSignatureLogEntry", new object[] {
                        ID});
        }

        public void DeleteComfortSignatureLogEntryAsync(long ID) {
            this.DeleteComfortSignatureLogEntryAsync(ID, null);
        }

        public void DeleteComfortSignatureLogEntryAsync(long ID, object userState) {
            if ((this.DeleteComfortSignatureLogEntryOperationCompleted == null)) {
                this.DeleteComfortSignatureLogEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteComfortSignatureLogEntryOperationCompleted);
            }
            this.InvokeAsync("DeleteComfortSignatureLogEntry", new object[] {
                        ID}, this.DeleteComfortSignatureLogEntryOperationCompleted, userState);
        }

        private void OnDeleteComfortSignatureLogEntryOperationCompleted(object arg) {
            if ((this.DeleteComfortSignatureLogEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteComfortSignatureLogEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DigMusGetList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DigMusResult DigMusGetList(DigMusRequest req) {
            object[] results = this.Invoke("DigMusGetList", new object[] {
                        req});
            return ((DigMusResult)(results[0]));
        }
    }
}
