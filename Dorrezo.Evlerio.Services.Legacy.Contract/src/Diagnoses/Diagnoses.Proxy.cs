namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DiagnosesServiceBinding", Namespace="http://dorrezo.de/p4m")]
    [System.ComponentModel.ToolboxItem(false)]
    public class DiagnosesServiceProxy : Dorrezo.Evlerio.Client.WebServiceAccessBase, global::Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.IDiagnosesService {
        private System.Threading.SendOrPostCallback SaveShortcutOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateShortcutOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteShortcutOperationCompleted;
        private System.Threading.SendOrPostCallback LoadAllShortcutsOperationCompleted;
        private System.Threading.SendOrPostCallback SaveCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback LoadCategoriesOfUserOperationCompleted;
        private System.Threading.SendOrPostCallback LoadCategoriesOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback SaveCategorySequenceOperationCompleted;
        private System.Threading.SendOrPostCallback AssignCustomDiagnosisToCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteCustomDiagnosisFromCategoryOperationCompleted;
        private System.Threading.SendOrPostCallback GetLatestCategorySequenceOperationCompleted;
        private System.Threading.SendOrPostCallback SaveCustomDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback SearchCustomDiagnosisByCustomTextOperationCompleted;
        private System.Threading.SendOrPostCallback GetCustomDiagnosesByCategoryIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetTop10CustomDiagnosisByUserOperationCompleted;
        private System.Threading.SendOrPostCallback PermanentDiagnosisAlreadyExistOperationCompleted;
        private System.Threading.SendOrPostCallback EditPermanentScheinDiagnosisAndPhrEntryOperationCompleted;
        private System.Threading.SendOrPostCallback GetPermanentDiagnosisByPatientOperationCompleted;
        private System.Threading.SendOrPostCallback DeletePermanentDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback SavePermanentDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback UpdatePermanentDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback ValidatePermanentDiagnosisStringOperationCompleted;
        private System.Threading.SendOrPostCallback DeletePermanentScheinDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback GetPermanentScheinDiagnosisOfPermanentDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback GetPermanentDiagnosisOfScheinOperationCompleted;
        private System.Threading.SendOrPostCallback SavePermanentScheinDiagnosisAndPhrEntryOperationCompleted;
        private System.Threading.SendOrPostCallback ScheinDiagnosisAlreadyExistOperationCompleted;
        private System.Threading.SendOrPostCallback EditScheinDiagnosisAndPhrEntryOperationCompleted;
        private System.Threading.SendOrPostCallback SaveScheinDiagnosisAndPhrEntryOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteScheinDiagnosisAndPhrEntryOperationCompleted;
        private System.Threading.SendOrPostCallback ValidateScheinDiagnosisStringOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllDiagnosisOfScheinOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllDiagnosisOfPatientOperationCompleted;
        private System.Threading.SendOrPostCallback ResetAllPermanentDiagnosesForPatientOperationCompleted;
        private System.Threading.SendOrPostCallback GetScheinDiagnosesByDiagnosesAndPatientOperationCompleted;
        private System.Threading.SendOrPostCallback GetScheinDiagnosisByIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetFormDiagnosesOperationCompleted;
        private System.Threading.SendOrPostCallback GetAccountableFormDiagnosesOperationCompleted;
        private System.Threading.SendOrPostCallback GetEmergencyFormDiagnosesOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllEmergencyDiagnosesOfPatientOperationCompleted;
        private System.Threading.SendOrPostCallback CheckDiagnosisRulesOfScheinOperationCompleted;
        private System.Threading.SendOrPostCallback GetDiagnosesOfDiagnosticChainOperationCompleted;
        private System.Threading.SendOrPostCallback SaveDiagnosticChainOperationCompleted;
        private System.Threading.SendOrPostCallback UpdateDiagnosticChainOperationCompleted;
        private System.Threading.SendOrPostCallback GetAllDiagnosticChainsOperationCompleted;
        private System.Threading.SendOrPostCallback DeleteDiagnosticChainOperationCompleted;
        private System.Threading.SendOrPostCallback ValidateDiagnosticChainStringOperationCompleted;
        private System.Threading.SendOrPostCallback GetAccountableDiagnosisByNonAccountableOperationCompleted;
        private System.Threading.SendOrPostCallback GetDiagnosisByFK6001OperationCompleted;
        private System.Threading.SendOrPostCallback SearchIcdDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback SearchDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback GetThesaurusArztgruppenlisteOperationCompleted;
        private System.Threading.SendOrPostCallback GetDiagnosesByGroupIdOperationCompleted;
        private System.Threading.SendOrPostCallback GetTop10DiagnosesByUserOperationCompleted;
        private System.Threading.SendOrPostCallback GetWhoIcdCatalogOperationCompleted;
        private System.Threading.SendOrPostCallback GetNonAccountableDiagnosisOfGroupOperationCompleted;
        private System.Threading.SendOrPostCallback LoadSectionsForTreeOperationCompleted;
        private System.Threading.SendOrPostCallback LoadAllSectionsOperationCompleted;
        private System.Threading.SendOrPostCallback GetGroupsBySectionIdOperationCompleted;
        private System.Threading.SendOrPostCallback CheckValidPermanentDiagnosisForCalleZoHzvOperationCompleted;
        private System.Threading.SendOrPostCallback GetDiagnosisByFK6001AndDateOperationCompleted;
        private System.Threading.SendOrPostCallback CheckCodingRulesOfDiagnosisOperationCompleted;
        private System.Threading.SendOrPostCallback CheckCodingRulesOfLeistungOperationCompleted;
        private System.Threading.SendOrPostCallback CheckCodingRulesOfScheinOperationCompleted;
        private System.Threading.SendOrPostCallback GetCodingRulesOfAllPatientsOperationCompleted;
        
        /// <remarks/>
        public DiagnosesServiceProxy() {
            this.ServiceName = "Diagnoses";
        }

        /// <remarks/>
        public event SaveShortcutCompletedEventHandler SaveShortcutCompleted;
        
        /// <remarks/>
        public event UpdateShortcutCompletedEventHandler UpdateShortcutCompleted;
        
        /// <remarks/>
        public event DeleteShortcutCompletedEventHandler DeleteShortcutCompleted;
        
        /// <remarks/>
        public event LoadAllShortcutsCompletedEventHandler LoadAllShortcutsCompleted;
        
        /// <remarks/>
        public event SaveCategoryCompletedEventHandler SaveCategoryCompleted;
        
        /// <remarks/>
        public event UpdateCategoryCompletedEventHandler UpdateCategoryCompleted;
        
        /// <remarks/>
        public event LoadCategoriesOfUserCompletedEventHandler LoadCategoriesOfUserCompleted;
        
        /// <remarks/>
        public event LoadCategoriesCompletedEventHandler LoadCategoriesCompleted;
        
        /// <remarks/>
        public event DeleteCategoryCompletedEventHandler DeleteCategoryCompleted;
        
        /// <remarks/>
        public event SaveCategorySequenceCompletedEventHandler SaveCategorySequenceCompleted;
        
        /// <remarks/>
        public event AssignCustomDiagnosisToCategoryCompletedEventHandler AssignCustomDiagnosisToCategoryCompleted;
        
        /// <remarks/>
        public event DeleteCustomDiagnosisFromCategoryCompletedEventHandler DeleteCustomDiagnosisFromCategoryCompleted;
        
        /// <remarks/>
        public event GetLatestCategorySequenceCompletedEventHandler GetLatestCategorySequenceCompleted;
        
        /// <remarks/>
        public event SaveCustomDiagnosisCompletedEventHandler SaveCustomDiagnosisCompleted;
        
        /// <remarks/>
        public event SearchCustomDiagnosisByCustomTextCompletedEventHandler SearchCustomDiagnosisByCustomTextCompleted;
        
        /// <remarks/>
        public event GetCustomDiagnosesByCategoryIdCompletedEventHandler GetCustomDiagnosesByCategoryIdCompleted;
        
        /// <remarks/>
        public event GetTop10CustomDiagnosisByUserCompletedEventHandler GetTop10CustomDiagnosisByUserCompleted;
        
        /// <remarks/>
        public event PermanentDiagnosisAlreadyExistCompletedEventHandler PermanentDiagnosisAlreadyExistCompleted;
        
        /// <remarks/>
        public event EditPermanentScheinDiagnosisAndPhrEntryCompletedEventHandler EditPermanentScheinDiagnosisAndPhrEntryCompleted;
        
        /// <remarks/>
        public event GetPermanentDiagnosisByPatientCompletedEventHandler GetPermanentDiagnosisByPatientCompleted;
        
        /// <remarks/>
        public event DeletePermanentDiagnosisCompletedEventHandler DeletePermanentDiagnosisCompleted;
        
        /// <remarks/>
        public event SavePermanentDiagnosisCompletedEventHandler SavePermanentDiagnosisCompleted;
        
        /// <remarks/>
        public event UpdatePermanentDiagnosisCompletedEventHandler UpdatePermanentDiagnosisCompleted;
        
        /// <remarks/>
        public event ValidatePermanentDiagnosisStringCompletedEventHandler ValidatePermanentDiagnosisStringCompleted;
        
        /// <remarks/>
        public event DeletePermanentScheinDiagnosisCompletedEventHandler DeletePermanentScheinDiagnosisCompleted;
        
        /// <remarks/>
        public event GetPermanentScheinDiagnosisOfPermanentDiagnosisCompletedEventHandler GetPermanentScheinDiagnosisOfPermanentDiagnosisCompleted;
        
        /// <remarks/>
        public event GetPermanentDiagnosisOfScheinCompletedEventHandler GetPermanentDiagnosisOfScheinCompleted;
        
        /// <remarks/>
        public event SavePermanentScheinDiagnosisAndPhrEntryCompletedEventHandler SavePermanentScheinDiagnosisAndPhrEntryCompleted;
        
        /// <remarks/>
        public event ScheinDiagnosisAlreadyExistCompletedEventHandler ScheinDiagnosisAlreadyExistCompleted;
        
        /// <remarks/>
        public event EditScheinDiagnosisAndPhrEntryCompletedEventHandler EditScheinDiagnosisAndPhrEntryCompleted;
        
        /// <remarks/>
        public event SaveScheinDiagnosisAndPhrEntryCompletedEventHandler SaveScheinDiagnosisAndPhrEntryCompleted;
        
        /// <remarks/>
        public event DeleteScheinDiagnosisAndPhrEntryCompletedEventHandler DeleteScheinDiagnosisAndPhrEntryCompleted;
        
        /// <remarks/>
        public event ValidateScheinDiagnosisStringCompletedEventHandler ValidateScheinDiagnosisStringCompleted;
        
        /// <remarks/>
        public event GetAllDiagnosisOfScheinCompletedEventHandler GetAllDiagnosisOfScheinCompleted;
        
        /// <remarks/>
        public event GetAllDiagnosisOfPatientCompletedEventHandler GetAllDiagnosisOfPatientCompleted;
        
        /// <remarks/>
        public event ResetAllPermanentDiagnosesForPatientCompletedEventHandler ResetAllPermanentDiagnosesForPatientCompleted;
        
        /// <remarks/>
        public event GetScheinDiagnosesByDiagnosesAndPatientCompletedEventHandler GetScheinDiagnosesByDiagnosesAndPatientCompleted;
        
        /// <remarks/>
        public event GetScheinDiagnosisByIdCompletedEventHandler GetScheinDiagnosisByIdCompleted;
        
        /// <remarks/>
        public event GetFormDiagnosesCompletedEventHandler GetFormDiagnosesCompleted;
        
        /// <remarks/>
        public event GetAccountableFormDiagnosesCompletedEventHandler GetAccountableFormDiagnosesCompleted;
        
        /// <remarks/>
        public event GetEmergencyFormDiagnosesCompletedEventHandler GetEmergencyFormDiagnosesCompleted;
        
        /// <remarks/>
        public event GetAllEmergencyDiagnosesOfPatientCompletedEventHandler GetAllEmergencyDiagnosesOfPatientCompleted;
        
        /// <remarks/>
        public event CheckDiagnosisRulesOfScheinCompletedEventHandler CheckDiagnosisRulesOfScheinCompleted;
        
        /// <remarks/>
        public event GetDiagnosesOfDiagnosticChainCompletedEventHandler GetDiagnosesOfDiagnosticChainCompleted;
        
        /// <remarks/>
        public event SaveDiagnosticChainCompletedEventHandler SaveDiagnosticChainCompleted;
        
        /// <remarks/>
        public event UpdateDiagnosticChainCompletedEventHandler UpdateDiagnosticChainCompleted;
        
        /// <remarks/>
        public event GetAllDiagnosticChainsCompletedEventHandler GetAllDiagnosticChainsCompleted;
        
        /// <remarks/>
        public event DeleteDiagnosticChainCompletedEventHandler DeleteDiagnosticChainCompleted;
        
        /// <remarks/>
        public event ValidateDiagnosticChainStringCompletedEventHandler ValidateDiagnosticChainStringCompleted;
        
        /// <remarks/>
        public event GetAccountableDiagnosisByNonAccountableCompletedEventHandler GetAccountableDiagnosisByNonAccountableCompleted;
        
        /// <remarks/>
        public event GetDiagnosisByFK6001CompletedEventHandler GetDiagnosisByFK6001Completed;
        
        /// <remarks/>
        public event SearchIcdDiagnosisCompletedEventHandler SearchIcdDiagnosisCompleted;
        
        /// <remarks/>
        public event SearchDiagnosisCompletedEventHandler SearchDiagnosisCompleted;
        
        /// <remarks/>
        public event GetThesaurusArztgruppenlisteCompletedEventHandler GetThesaurusArztgruppenlisteCompleted;
        
        /// <remarks/>
        public event GetDiagnosesByGroupIdCompletedEventHandler GetDiagnosesByGroupIdCompleted;
        
        /// <remarks/>
        public event GetTop10DiagnosesByUserCompletedEventHandler GetTop10DiagnosesByUserCompleted;
        
        /// <remarks/>
        public event GetWhoIcdCatalogCompletedEventHandler GetWhoIcdCatalogCompleted;
        
        /// <remarks/>
        public event GetNonAccountableDiagnosisOfGroupCompletedEventHandler GetNonAccountableDiagnosisOfGroupCompleted;
        
        /// <remarks/>
        public event LoadSectionsForTreeCompletedEventHandler LoadSectionsForTreeCompleted;
        
        /// <remarks/>
        public event LoadAllSectionsCompletedEventHandler LoadAllSectionsCompleted;
        
        /// <remarks/>
        public event GetGroupsBySectionIdCompletedEventHandler GetGroupsBySectionIdCompleted;
        
        /// <remarks/>
        public event CheckValidPermanentDiagnosisForCalleZoHzvCompletedEventHandler CheckValidPermanentDiagnosisForCalleZoHzvCompleted;
        
        /// <remarks/>
        public event GetDiagnosisByFK6001AndDateCompletedEventHandler GetDiagnosisByFK6001AndDateCompleted;
        
        /// <remarks/>
        public event CheckCodingRulesOfDiagnosisCompletedEventHandler CheckCodingRulesOfDiagnosisCompleted;
        
        /// <remarks/>
        public event CheckCodingRulesOfLeistungCompletedEventHandler CheckCodingRulesOfLeistungCompleted;
        
        /// <remarks/>
        public event CheckCodingRulesOfScheinCompletedEventHandler CheckCodingRulesOfScheinCompleted;
        
        /// <remarks/>
        public event GetCodingRulesOfAllPatientsCompletedEventHandler GetCodingRulesOfAllPatientsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetKRW", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.kodierregel_liste_typ GetKRW(global::Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWSearchRequest req) {
            object[] results = this.Invoke("GetKRW", new object[] {
                        req});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.kodierregel_liste_typ)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckForKRW", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.kodierregel_liste_typ CheckForKRW(global::Dorrezo.Evlerio.Beo.Diagnoses.KRW.KRWSearchRequest req) {
            object[] results = this.Invoke("CheckForKRW", new object[] {
                        req});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.kodierregel_liste_typ)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetVA", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.va_stammdaten GetVA(System.DateTime date) {
            object[] results = this.Invoke("GetVA", new object[] {
                        date});
            return ((global::Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses.va_stammdaten)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDiagnosesKRWList", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Analyses.SmartObjects.KRWDiagnosesStatistic GetDiagnosesKRWList(global::Dorrezo.Evlerio.Beo.Analyses.KRWStatisticRequest r) {
            object[] results = this.Invoke("GetDiagnosesKRWList", new object[] {
                        r});
            return ((global::Dorrezo.Evlerio.Beo.Analyses.SmartObjects.KRWDiagnosesStatistic)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetKRWFileName", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetKRWFileName(System.DateTime date) {
            object[] results = this.Invoke("GetKRWFileName", new object[] {
                        date});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveShortcut", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveShortcut(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut) {
            object[] results = this.Invoke("SaveShortcut", new object[] {
                        shortcut});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveShortcutAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut) {
            this.SaveShortcutAsync(shortcut, null);
        }
        
        /// <remarks/>
        public void SaveShortcutAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut, object userState) {
            if ((this.SaveShortcutOperationCompleted == null)) {
                this.SaveShortcutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveShortcutOperationCompleted);
            }
            this.InvokeAsync("SaveShortcut", new object[] {
                        shortcut}, this.SaveShortcutOperationCompleted, userState);
        }
        
        private void OnSaveShortcutOperationCompleted(object arg) {
            if ((this.SaveShortcutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveShortcutCompleted(this, new SaveShortcutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateShortcut", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateShortcut(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut) {
            this.Invoke("UpdateShortcut", new object[] {
                        shortcut});
        }
        
        /// <remarks/>
        public void UpdateShortcutAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut) {
            this.UpdateShortcutAsync(shortcut, null);
        }
        
        /// <remarks/>
        public void UpdateShortcutAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut, object userState) {
            if ((this.UpdateShortcutOperationCompleted == null)) {
                this.UpdateShortcutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateShortcutOperationCompleted);
            }
            this.InvokeAsync("UpdateShortcut", new object[] {
                        shortcut}, this.UpdateShortcutOperationCompleted, userState);
        }
        
        private void OnUpdateShortcutOperationCompleted(object arg) {
            if ((this.UpdateShortcutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateShortcutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteShortcut", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteShortcut(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut) {
            object[] results = this.Invoke("DeleteShortcut", new object[] {
                        shortcut});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteShortcutAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut) {
            this.DeleteShortcutAsync(shortcut, null);
        }
        
        /// <remarks/>
        public void DeleteShortcutAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut shortcut, object userState) {
            if ((this.DeleteShortcutOperationCompleted == null)) {
                this.DeleteShortcutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteShortcutOperationCompleted);
            }
            this.InvokeAsync("DeleteShortcut", new object[] {
                        shortcut}, this.DeleteShortcutOperationCompleted, userState);
        }
        
        private void OnDeleteShortcutOperationCompleted(object arg) {
            if ((this.DeleteShortcutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteShortcutCompleted(this, new DeleteShortcutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadAllShortcuts", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut[] LoadAllShortcuts(bool isDiagnosis) {
            object[] results = this.Invoke("LoadAllShortcuts", new object[] {
                        isDiagnosis});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Shortcut[])(results[0]));
        }
        
        /// <remarks/>
        public void LoadAllShortcutsAsync(bool isDiagnosis) {
            this.LoadAllShortcutsAsync(isDiagnosis, null);
        }
        
        /// <remarks/>
        public void LoadAllShortcutsAsync(bool isDiagnosis, object userState) {
            if ((this.LoadAllShortcutsOperationCompleted == null)) {
                this.LoadAllShortcutsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadAllShortcutsOperationCompleted);
            }
            this.InvokeAsync("LoadAllShortcuts", new object[] {
                        isDiagnosis}, this.LoadAllShortcutsOperationCompleted, userState);
        }
        
        private void OnLoadAllShortcutsOperationCompleted(object arg) {
            if ((this.LoadAllShortcutsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadAllShortcutsCompleted(this, new LoadAllShortcutsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveCategory(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users) {
            object[] results = this.Invoke("SaveCategory", new object[] {
                        category,
                        users});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users) {
            this.SaveCategoryAsync(category, users, null);
        }
        
        /// <remarks/>
        public void SaveCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users, object userState) {
            if ((this.SaveCategoryOperationCompleted == null)) {
                this.SaveCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCategoryOperationCompleted);
            }
            this.InvokeAsync("SaveCategory", new object[] {
                        category,
                        users}, this.SaveCategoryOperationCompleted, userState);
        }
        
        private void OnSaveCategoryOperationCompleted(object arg) {
            if ((this.SaveCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCategoryCompleted(this, new SaveCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCategory(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users) {
            this.Invoke("UpdateCategory", new object[] {
                        category,
                        users});
        }
        
        /// <remarks/>
        public void UpdateCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users) {
            this.UpdateCategoryAsync(category, users, null);
        }
        
        /// <remarks/>
        public void UpdateCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users, object userState) {
            if ((this.UpdateCategoryOperationCompleted == null)) {
                this.UpdateCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCategoryOperationCompleted);
            }
            this.InvokeAsync("UpdateCategory", new object[] {
                        category,
                        users}, this.UpdateCategoryOperationCompleted, userState);
        }
        
        private void OnUpdateCategoryOperationCompleted(object arg) {
            if ((this.UpdateCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadCategoriesOfUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Category[] LoadCategoriesOfUser(long userId, bool isDiagnosis, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users) {
            object[] results = this.Invoke("LoadCategoriesOfUser", new object[] {
                        userId,
                        isDiagnosis,
                        users});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Category[])(results[0]));
        }
        
        /// <remarks/>
        public void LoadCategoriesOfUserAsync(long userId, bool isDiagnosis, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users) {
            this.LoadCategoriesOfUserAsync(userId, isDiagnosis, users, null);
        }
        
        /// <remarks/>
        public void LoadCategoriesOfUserAsync(long userId, bool isDiagnosis, global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.Users users, object userState) {
            if ((this.LoadCategoriesOfUserOperationCompleted == null)) {
                this.LoadCategoriesOfUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadCategoriesOfUserOperationCompleted);
            }
            this.InvokeAsync("LoadCategoriesOfUser", new object[] {
                        userId,
                        isDiagnosis,
                        users}, this.LoadCategoriesOfUserOperationCompleted, userState);
        }
        
        private void OnLoadCategoriesOfUserOperationCompleted(object arg) {
            if ((this.LoadCategoriesOfUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadCategoriesOfUserCompleted(this, new LoadCategoriesOfUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadCategories", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Category[] LoadCategories(bool isDiagnosis) {
            object[] results = this.Invoke("LoadCategories", new object[] {
                        isDiagnosis});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Category[])(results[0]));
        }
        
        /// <remarks/>
        public void LoadCategoriesAsync(bool isDiagnosis) {
            this.LoadCategoriesAsync(isDiagnosis, null);
        }
        
        /// <remarks/>
        public void LoadCategoriesAsync(bool isDiagnosis, object userState) {
            if ((this.LoadCategoriesOperationCompleted == null)) {
                this.LoadCategoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadCategoriesOperationCompleted);
            }
            this.InvokeAsync("LoadCategories", new object[] {
                        isDiagnosis}, this.LoadCategoriesOperationCompleted, userState);
        }
        
        private void OnLoadCategoriesOperationCompleted(object arg) {
            if ((this.LoadCategoriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadCategoriesCompleted(this, new LoadCategoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCategory(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            object[] results = this.Invoke("DeleteCategory", new object[] {
                        category});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            this.DeleteCategoryAsync(category, null);
        }
        
        /// <remarks/>
        public void DeleteCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, object userState) {
            if ((this.DeleteCategoryOperationCompleted == null)) {
                this.DeleteCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCategoryOperationCompleted);
            }
            this.InvokeAsync("DeleteCategory", new object[] {
                        category}, this.DeleteCategoryOperationCompleted, userState);
        }
        
        private void OnDeleteCategoryOperationCompleted(object arg) {
            if ((this.DeleteCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCategoryCompleted(this, new DeleteCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCategorySequence", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveCategorySequence(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            this.Invoke("SaveCategorySequence", new object[] {
                        category});
        }
        
        /// <remarks/>
        public void SaveCategorySequenceAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            this.SaveCategorySequenceAsync(category, null);
        }
        
        /// <remarks/>
        public void SaveCategorySequenceAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, object userState) {
            if ((this.SaveCategorySequenceOperationCompleted == null)) {
                this.SaveCategorySequenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCategorySequenceOperationCompleted);
            }
            this.InvokeAsync("SaveCategorySequence", new object[] {
                        category}, this.SaveCategorySequenceOperationCompleted, userState);
        }
        
        private void OnSaveCategorySequenceOperationCompleted(object arg) {
            if ((this.SaveCategorySequenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCategorySequenceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/AssignCustomDiagnosisToCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AssignCustomDiagnosisToCategory(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            this.Invoke("AssignCustomDiagnosisToCategory", new object[] {
                        custom,
                        category});
        }
        
        /// <remarks/>
        public void AssignCustomDiagnosisToCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            this.AssignCustomDiagnosisToCategoryAsync(custom, category, null);
        }
        
        /// <remarks/>
        public void AssignCustomDiagnosisToCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, object userState) {
            if ((this.AssignCustomDiagnosisToCategoryOperationCompleted == null)) {
                this.AssignCustomDiagnosisToCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssignCustomDiagnosisToCategoryOperationCompleted);
            }
            this.InvokeAsync("AssignCustomDiagnosisToCategory", new object[] {
                        custom,
                        category}, this.AssignCustomDiagnosisToCategoryOperationCompleted, userState);
        }
        
        private void OnAssignCustomDiagnosisToCategoryOperationCompleted(object arg) {
            if ((this.AssignCustomDiagnosisToCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssignCustomDiagnosisToCategoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteCustomDiagnosisFromCategory", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteCustomDiagnosisFromCategory(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            object[] results = this.Invoke("DeleteCustomDiagnosisFromCategory", new object[] {
                        custom,
                        category});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteCustomDiagnosisFromCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, global::Dorrezo.Evlerio.Beo.Diagnoses.Category category) {
            this.DeleteCustomDiagnosisFromCategoryAsync(custom, category, null);
        }
        
        /// <remarks/>
        public void DeleteCustomDiagnosisFromCategoryAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, global::Dorrezo.Evlerio.Beo.Diagnoses.Category category, object userState) {
            if ((this.DeleteCustomDiagnosisFromCategoryOperationCompleted == null)) {
                this.DeleteCustomDiagnosisFromCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCustomDiagnosisFromCategoryOperationCompleted);
            }
            this.InvokeAsync("DeleteCustomDiagnosisFromCategory", new object[] {
                        custom,
                        category}, this.DeleteCustomDiagnosisFromCategoryOperationCompleted, userState);
        }
        
        private void OnDeleteCustomDiagnosisFromCategoryOperationCompleted(object arg) {
            if ((this.DeleteCustomDiagnosisFromCategoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCustomDiagnosisFromCategoryCompleted(this, new DeleteCustomDiagnosisFromCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetLatestCategorySequence", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetLatestCategorySequence(long userId) {
            object[] results = this.Invoke("GetLatestCategorySequence", new object[] {
                        userId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetLatestCategorySequenceAsync(long userId) {
            this.GetLatestCategorySequenceAsync(userId, null);
        }
        
        /// <remarks/>
        public void GetLatestCategorySequenceAsync(long userId, object userState) {
            if ((this.GetLatestCategorySequenceOperationCompleted == null)) {
                this.GetLatestCategorySequenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestCategorySequenceOperationCompleted);
            }
            this.InvokeAsync("GetLatestCategorySequence", new object[] {
                        userId}, this.GetLatestCategorySequenceOperationCompleted, userState);
        }
        
        private void OnGetLatestCategorySequenceOperationCompleted(object arg) {
            if ((this.GetLatestCategorySequenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestCategorySequenceCompleted(this, new GetLatestCategorySequenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveCustomDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase SaveCustomDiagnosis(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom) {
            object[] results = this.Invoke("SaveCustomDiagnosis", new object[] {
                        custom});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase)(results[0]));
        }
        
        /// <remarks/>
        public void SaveCustomDiagnosisAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom) {
            this.SaveCustomDiagnosisAsync(custom, null);
        }
        
        /// <remarks/>
        public void SaveCustomDiagnosisAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase custom, object userState) {
            if ((this.SaveCustomDiagnosisOperationCompleted == null)) {
                this.SaveCustomDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCustomDiagnosisOperationCompleted);
            }
            this.InvokeAsync("SaveCustomDiagnosis", new object[] {
                        custom}, this.SaveCustomDiagnosisOperationCompleted, userState);
        }
        
        private void OnSaveCustomDiagnosisOperationCompleted(object arg) {
            if ((this.SaveCustomDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCustomDiagnosisCompleted(this, new SaveCustomDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchCustomDiagnosisByCustomText", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis[] SearchCustomDiagnosisByCustomText(string searchword) {
            object[] results = this.Invoke("SearchCustomDiagnosisByCustomText", new object[] {
                        searchword});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchCustomDiagnosisByCustomTextAsync(string searchword) {
            this.SearchCustomDiagnosisByCustomTextAsync(searchword, null);
        }
        
        /// <remarks/>
        public void SearchCustomDiagnosisByCustomTextAsync(string searchword, object userState) {
            if ((this.SearchCustomDiagnosisByCustomTextOperationCompleted == null)) {
                this.SearchCustomDiagnosisByCustomTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchCustomDiagnosisByCustomTextOperationCompleted);
            }
            this.InvokeAsync("SearchCustomDiagnosisByCustomText", new object[] {
                        searchword}, this.SearchCustomDiagnosisByCustomTextOperationCompleted, userState);
        }
        
        private void OnSearchCustomDiagnosisByCustomTextOperationCompleted(object arg) {
            if ((this.SearchCustomDiagnosisByCustomTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCustomDiagnosisByCustomTextCompleted(this, new SearchCustomDiagnosisByCustomTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCustomDiagnosesByCategoryId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis[] GetCustomDiagnosesByCategoryId(long categoryId) {
            object[] results = this.Invoke("GetCustomDiagnosesByCategoryId", new object[] {
                        categoryId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCustomDiagnosesByCategoryIdAsync(long categoryId) {
            this.GetCustomDiagnosesByCategoryIdAsync(categoryId, null);
        }
        
        /// <remarks/>
        public void GetCustomDiagnosesByCategoryIdAsync(long categoryId, object userState) {
            if ((this.GetCustomDiagnosesByCategoryIdOperationCompleted == null)) {
                this.GetCustomDiagnosesByCategoryIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomDiagnosesByCategoryIdOperationCompleted);
            }
            this.InvokeAsync("GetCustomDiagnosesByCategoryId", new object[] {
                        categoryId}, this.GetCustomDiagnosesByCategoryIdOperationCompleted, userState);
        }
        
        private void OnGetCustomDiagnosesByCategoryIdOperationCompleted(object arg) {
            if ((this.GetCustomDiagnosesByCategoryIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomDiagnosesByCategoryIdCompleted(this, new GetCustomDiagnosesByCategoryIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTop10CustomDiagnosisByUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis[] GetTop10CustomDiagnosisByUser(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.CostCenters costCenterIds) {
            object[] results = this.Invoke("GetTop10CustomDiagnosisByUser", new object[] {
                        costCenterIds});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.CustomDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTop10CustomDiagnosisByUserAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.CostCenters costCenterIds) {
            this.GetTop10CustomDiagnosisByUserAsync(costCenterIds, null);
        }
        
        /// <remarks/>
        public void GetTop10CustomDiagnosisByUserAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.CustomBase.CostCenters costCenterIds, object userState) {
            if ((this.GetTop10CustomDiagnosisByUserOperationCompleted == null)) {
                this.GetTop10CustomDiagnosisByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTop10CustomDiagnosisByUserOperationCompleted);
            }
            this.InvokeAsync("GetTop10CustomDiagnosisByUser", new object[] {
                        costCenterIds}, this.GetTop10CustomDiagnosisByUserOperationCompleted, userState);
        }
        
        private void OnGetTop10CustomDiagnosisByUserOperationCompleted(object arg) {
            if ((this.GetTop10CustomDiagnosisByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTop10CustomDiagnosisByUserCompleted(this, new GetTop10CustomDiagnosisByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/PermanentDiagnosisAlreadyExist", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PermanentDiagnosisAlreadyExist(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis conDiagnosis) {
            object[] results = this.Invoke("PermanentDiagnosisAlreadyExist", new object[] {
                        conDiagnosis});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PermanentDiagnosisAlreadyExistAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis conDiagnosis) {
            this.PermanentDiagnosisAlreadyExistAsync(conDiagnosis, null);
        }
        
        /// <remarks/>
        public void PermanentDiagnosisAlreadyExistAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis conDiagnosis, object userState) {
            if ((this.PermanentDiagnosisAlreadyExistOperationCompleted == null)) {
                this.PermanentDiagnosisAlreadyExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPermanentDiagnosisAlreadyExistOperationCompleted);
            }
            this.InvokeAsync("PermanentDiagnosisAlreadyExist", new object[] {
                        conDiagnosis}, this.PermanentDiagnosisAlreadyExistOperationCompleted, userState);
        }
        
        private void OnPermanentDiagnosisAlreadyExistOperationCompleted(object arg) {
            if ((this.PermanentDiagnosisAlreadyExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PermanentDiagnosisAlreadyExistCompleted(this, new PermanentDiagnosisAlreadyExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/EditPermanentScheinDiagnosisAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry EditPermanentScheinDiagnosisAndPhrEntry(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("EditPermanentScheinDiagnosisAndPhrEntry", new object[] {
                        entry});
            return ((global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        /// <remarks/>
        public void EditPermanentScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.EditPermanentScheinDiagnosisAndPhrEntryAsync(entry, null);
        }
        
        /// <remarks/>
        public void EditPermanentScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.EditPermanentScheinDiagnosisAndPhrEntryOperationCompleted == null)) {
                this.EditPermanentScheinDiagnosisAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditPermanentScheinDiagnosisAndPhrEntryOperationCompleted);
            }
            this.InvokeAsync("EditPermanentScheinDiagnosisAndPhrEntry", new object[] {
                        entry}, this.EditPermanentScheinDiagnosisAndPhrEntryOperationCompleted, userState);
        }
        
        private void OnEditPermanentScheinDiagnosisAndPhrEntryOperationCompleted(object arg) {
            if ((this.EditPermanentScheinDiagnosisAndPhrEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditPermanentScheinDiagnosisAndPhrEntryCompleted(this, new EditPermanentScheinDiagnosisAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPermanentDiagnosisByPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis[] GetPermanentDiagnosisByPatient(long patientId) {
            object[] results = this.Invoke("GetPermanentDiagnosisByPatient", new object[] {
                        patientId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPermanentDiagnosisByPatientAsync(long patientId) {
            this.GetPermanentDiagnosisByPatientAsync(patientId, null);
        }
        
        /// <remarks/>
        public void GetPermanentDiagnosisByPatientAsync(long patientId, object userState) {
            if ((this.GetPermanentDiagnosisByPatientOperationCompleted == null)) {
                this.GetPermanentDiagnosisByPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermanentDiagnosisByPatientOperationCompleted);
            }
            this.InvokeAsync("GetPermanentDiagnosisByPatient", new object[] {
                        patientId}, this.GetPermanentDiagnosisByPatientOperationCompleted, userState);
        }
        
        private void OnGetPermanentDiagnosisByPatientOperationCompleted(object arg) {
            if ((this.GetPermanentDiagnosisByPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPermanentDiagnosisByPatientCompleted(this, new GetPermanentDiagnosisByPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePermanentDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePermanentDiagnosis(long[] permanentDiagnosisIds) {
            object[] results = this.Invoke("DeletePermanentDiagnosis", new object[] {
                        permanentDiagnosisIds});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeletePermanentDiagnosisAsync(long[] permanentDiagnosisIds) {
            this.DeletePermanentDiagnosisAsync(permanentDiagnosisIds, null);
        }
        
        /// <remarks/>
        public void DeletePermanentDiagnosisAsync(long[] permanentDiagnosisIds, object userState) {
            if ((this.DeletePermanentDiagnosisOperationCompleted == null)) {
                this.DeletePermanentDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePermanentDiagnosisOperationCompleted);
            }
            this.InvokeAsync("DeletePermanentDiagnosis", new object[] {
                        permanentDiagnosisIds}, this.DeletePermanentDiagnosisOperationCompleted, userState);
        }
        
        private void OnDeletePermanentDiagnosisOperationCompleted(object arg) {
            if ((this.DeletePermanentDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePermanentDiagnosisCompleted(this, new DeletePermanentDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SavePermanentDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SavePermanentDiagnosis(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis conDiagnosis) {
            object[] results = this.Invoke("SavePermanentDiagnosis", new object[] {
                        conDiagnosis});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SavePermanentDiagnosisAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis conDiagnosis) {
            this.SavePermanentDiagnosisAsync(conDiagnosis, null);
        }
        
        /// <remarks/>
        public void SavePermanentDiagnosisAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis conDiagnosis, object userState) {
            if ((this.SavePermanentDiagnosisOperationCompleted == null)) {
                this.SavePermanentDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePermanentDiagnosisOperationCompleted);
            }
            this.InvokeAsync("SavePermanentDiagnosis", new object[] {
                        conDiagnosis}, this.SavePermanentDiagnosisOperationCompleted, userState);
        }
        
        private void OnSavePermanentDiagnosisOperationCompleted(object arg) {
            if ((this.SavePermanentDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePermanentDiagnosisCompleted(this, new SavePermanentDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdatePermanentDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePermanentDiagnosis(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis permanentDiagnosis) {
            this.Invoke("UpdatePermanentDiagnosis", new object[] {
                        permanentDiagnosis});
        }
        
        /// <remarks/>
        public void UpdatePermanentDiagnosisAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis permanentDiagnosis) {
            this.UpdatePermanentDiagnosisAsync(permanentDiagnosis, null);
        }
        
        /// <remarks/>
        public void UpdatePermanentDiagnosisAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis permanentDiagnosis, object userState) {
            if ((this.UpdatePermanentDiagnosisOperationCompleted == null)) {
                this.UpdatePermanentDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePermanentDiagnosisOperationCompleted);
            }
            this.InvokeAsync("UpdatePermanentDiagnosis", new object[] {
                        permanentDiagnosis}, this.UpdatePermanentDiagnosisOperationCompleted, userState);
        }
        
        private void OnUpdatePermanentDiagnosisOperationCompleted(object arg) {
            if ((this.UpdatePermanentDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePermanentDiagnosisCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ValidatePermanentDiagnosisString", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis ValidatePermanentDiagnosisString(string diagnosisText, long patientId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> scheinId, long userId, System.DateTime date) {
            object[] results = this.Invoke("ValidatePermanentDiagnosisString", new object[] {
                        diagnosisText,
                        patientId,
                        scheinId,
                        userId,
                        date});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis)(results[0]));
        }
        
        /// <remarks/>
        public void ValidatePermanentDiagnosisStringAsync(string diagnosisText, long patientId, System.Nullable<long> scheinId, long userId, System.DateTime date) {
            this.ValidatePermanentDiagnosisStringAsync(diagnosisText, patientId, scheinId, userId, date, null);
        }
        
        /// <remarks/>
        public void ValidatePermanentDiagnosisStringAsync(string diagnosisText, long patientId, System.Nullable<long> scheinId, long userId, System.DateTime date, object userState) {
            if ((this.ValidatePermanentDiagnosisStringOperationCompleted == null)) {
                this.ValidatePermanentDiagnosisStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidatePermanentDiagnosisStringOperationCompleted);
            }
            this.InvokeAsync("ValidatePermanentDiagnosisString", new object[] {
                        diagnosisText,
                        patientId,
                        scheinId,
                        userId,
                        date}, this.ValidatePermanentDiagnosisStringOperationCompleted, userState);
        }
        
        private void OnValidatePermanentDiagnosisStringOperationCompleted(object arg) {
            if ((this.ValidatePermanentDiagnosisStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidatePermanentDiagnosisStringCompleted(this, new ValidatePermanentDiagnosisStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeletePermanentScheinDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[] DeletePermanentScheinDiagnosis(long[] permanentScheinDiagnosisIds) {
            object[] results = this.Invoke("DeletePermanentScheinDiagnosis", new object[] {
                        permanentScheinDiagnosisIds});
            return ((global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void DeletePermanentScheinDiagnosisAsync(long[] permanentScheinDiagnosisIds) {
            this.DeletePermanentScheinDiagnosisAsync(permanentScheinDiagnosisIds, null);
        }
        
        /// <remarks/>
        public void DeletePermanentScheinDiagnosisAsync(long[] permanentScheinDiagnosisIds, object userState) {
            if ((this.DeletePermanentScheinDiagnosisOperationCompleted == null)) {
                this.DeletePermanentScheinDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePermanentScheinDiagnosisOperationCompleted);
            }
            this.InvokeAsync("DeletePermanentScheinDiagnosis", new object[] {
                        permanentScheinDiagnosisIds}, this.DeletePermanentScheinDiagnosisOperationCompleted, userState);
        }
        
        private void OnDeletePermanentScheinDiagnosisOperationCompleted(object arg) {
            if ((this.DeletePermanentScheinDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePermanentScheinDiagnosisCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPermanentScheinDiagnosisOfPermanentDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[] GetPermanentScheinDiagnosisOfPermanentDiagnosis(long permanentDiagnosisId) {
            object[] results = this.Invoke("GetPermanentScheinDiagnosisOfPermanentDiagnosis", new object[] {
                        permanentDiagnosisId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPermanentScheinDiagnosisOfPermanentDiagnosisAsync(long permanentDiagnosisId) {
            this.GetPermanentScheinDiagnosisOfPermanentDiagnosisAsync(permanentDiagnosisId, null);
        }
        
        /// <remarks/>
        public void GetPermanentScheinDiagnosisOfPermanentDiagnosisAsync(long permanentDiagnosisId, object userState) {
            if ((this.GetPermanentScheinDiagnosisOfPermanentDiagnosisOperationCompleted == null)) {
                this.GetPermanentScheinDiagnosisOfPermanentDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermanentScheinDiagnosisOfPermanentDiagnosisOperationCompleted);
            }
            this.InvokeAsync("GetPermanentScheinDiagnosisOfPermanentDiagnosis", new object[] {
                        permanentDiagnosisId}, this.GetPermanentScheinDiagnosisOfPermanentDiagnosisOperationCompleted, userState);
        }
        
        private void OnGetPermanentScheinDiagnosisOfPermanentDiagnosisOperationCompleted(object arg) {
            if ((this.GetPermanentScheinDiagnosisOfPermanentDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPermanentScheinDiagnosisOfPermanentDiagnosisCompleted(this, new GetPermanentScheinDiagnosisOfPermanentDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetPermanentDiagnosisOfSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[] GetPermanentDiagnosisOfSchein(long scheinId) {
            object[] results = this.Invoke("GetPermanentDiagnosisOfSchein", new object[] {
                        scheinId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPermanentDiagnosisOfScheinAsync(long scheinId) {
            this.GetPermanentDiagnosisOfScheinAsync(scheinId, null);
        }
        
        /// <remarks/>
        public void GetPermanentDiagnosisOfScheinAsync(long scheinId, object userState) {
            if ((this.GetPermanentDiagnosisOfScheinOperationCompleted == null)) {
                this.GetPermanentDiagnosisOfScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermanentDiagnosisOfScheinOperationCompleted);
            }
            this.InvokeAsync("GetPermanentDiagnosisOfSchein", new object[] {
                        scheinId}, this.GetPermanentDiagnosisOfScheinOperationCompleted, userState);
        }
        
        private void OnGetPermanentDiagnosisOfScheinOperationCompleted(object arg) {
            if ((this.GetPermanentDiagnosisOfScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPermanentDiagnosisOfScheinCompleted(this, new GetPermanentDiagnosisOfScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SavePermanentScheinDiagnosisAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SavePermanentScheinDiagnosisAndPhrEntry(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("SavePermanentScheinDiagnosisAndPhrEntry", new object[] {
                        entry});
            return ((global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        /// <remarks/>
        public void SavePermanentScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.SavePermanentScheinDiagnosisAndPhrEntryAsync(entry, null);
        }
        
        /// <remarks/>
        public void SavePermanentScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.SavePermanentScheinDiagnosisAndPhrEntryOperationCompleted == null)) {
                this.SavePermanentScheinDiagnosisAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePermanentScheinDiagnosisAndPhrEntryOperationCompleted);
            }
            this.InvokeAsync("SavePermanentScheinDiagnosisAndPhrEntry", new object[] {
                        entry}, this.SavePermanentScheinDiagnosisAndPhrEntryOperationCompleted, userState);
        }
        
        private void OnSavePermanentScheinDiagnosisAndPhrEntryOperationCompleted(object arg) {
            if ((this.SavePermanentScheinDiagnosisAndPhrEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePermanentScheinDiagnosisAndPhrEntryCompleted(this, new SavePermanentScheinDiagnosisAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ScheinDiagnosisAlreadyExist", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ScheinDiagnosisAlreadyExist(long scheinId, string fk6001, out global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[] scheinDia) {
            object[] results = this.Invoke("ScheinDiagnosisAlreadyExist", new object[] {
                        scheinId,
                        fk6001});
            scheinDia = ((global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ScheinDiagnosisAlreadyExistAsync(long scheinId, string fk6001) {
            this.ScheinDiagnosisAlreadyExistAsync(scheinId, fk6001, null);
        }
        
        /// <remarks/>
        public void ScheinDiagnosisAlreadyExistAsync(long scheinId, string fk6001, object userState) {
            if ((this.ScheinDiagnosisAlreadyExistOperationCompleted == null)) {
                this.ScheinDiagnosisAlreadyExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScheinDiagnosisAlreadyExistOperationCompleted);
            }
            this.InvokeAsync("ScheinDiagnosisAlreadyExist", new object[] {
                        scheinId,
                        fk6001}, this.ScheinDiagnosisAlreadyExistOperationCompleted, userState);
        }
        
        private void OnScheinDiagnosisAlreadyExistOperationCompleted(object arg) {
            if ((this.ScheinDiagnosisAlreadyExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScheinDiagnosisAlreadyExistCompleted(this, new ScheinDiagnosisAlreadyExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/EditScheinDiagnosisAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry EditScheinDiagnosisAndPhrEntry(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("EditScheinDiagnosisAndPhrEntry", new object[] {
                        entry});
            return ((global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        /// <remarks/>
        public void EditScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.EditScheinDiagnosisAndPhrEntryAsync(entry, null);
        }
        
        /// <remarks/>
        public void EditScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.EditScheinDiagnosisAndPhrEntryOperationCompleted == null)) {
                this.EditScheinDiagnosisAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditScheinDiagnosisAndPhrEntryOperationCompleted);
            }
            this.InvokeAsync("EditScheinDiagnosisAndPhrEntry", new object[] {
                        entry}, this.EditScheinDiagnosisAndPhrEntryOperationCompleted, userState);
        }
        
        private void OnEditScheinDiagnosisAndPhrEntryOperationCompleted(object arg) {
            if ((this.EditScheinDiagnosisAndPhrEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditScheinDiagnosisAndPhrEntryCompleted(this, new EditScheinDiagnosisAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveScheinDiagnosisAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry SaveScheinDiagnosisAndPhrEntry(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            object[] results = this.Invoke("SaveScheinDiagnosisAndPhrEntry", new object[] {
                        entry});
            return ((global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(results[0]));
        }
        
        /// <remarks/>
        public void SaveScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry) {
            this.SaveScheinDiagnosisAndPhrEntryAsync(entry, null);
        }
        
        /// <remarks/>
        public void SaveScheinDiagnosisAndPhrEntryAsync(global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry, object userState) {
            if ((this.SaveScheinDiagnosisAndPhrEntryOperationCompleted == null)) {
                this.SaveScheinDiagnosisAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveScheinDiagnosisAndPhrEntryOperationCompleted);
            }
            this.InvokeAsync("SaveScheinDiagnosisAndPhrEntry", new object[] {
                        entry}, this.SaveScheinDiagnosisAndPhrEntryOperationCompleted, userState);
        }
        
        private void OnSaveScheinDiagnosisAndPhrEntryOperationCompleted(object arg) {
            if ((this.SaveScheinDiagnosisAndPhrEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveScheinDiagnosisAndPhrEntryCompleted(this, new SaveScheinDiagnosisAndPhrEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteScheinDiagnosisAndPhrEntry", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[] DeleteScheinDiagnosisAndPhrEntry(long[] scheinDiagnosisIds) {
            object[] results = this.Invoke("DeleteScheinDiagnosisAndPhrEntry", new object[] {
                        scheinDiagnosisIds});
            return ((global::Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void DeleteScheinDiagnosisAndPhrEntryAsync(long[] scheinDiagnosisIds) {
            this.DeleteScheinDiagnosisAndPhrEntryAsync(scheinDiagnosisIds, null);
        }
        
        /// <remarks/>
        public void DeleteScheinDiagnosisAndPhrEntryAsync(long[] scheinDiagnosisIds, object userState) {
            if ((this.DeleteScheinDiagnosisAndPhrEntryOperationCompleted == null)) {
                this.DeleteScheinDiagnosisAndPhrEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteScheinDiagnosisAndPhrEntryOperationCompleted);
            }
            this.InvokeAsync("DeleteScheinDiagnosisAndPhrEntry", new object[] {
                        scheinDiagnosisIds}, this.DeleteScheinDiagnosisAndPhrEntryOperationCompleted, userState);
        }
        
        private void OnDeleteScheinDiagnosisAndPhrEntryOperationCompleted(object arg) {
            if ((this.DeleteScheinDiagnosisAndPhrEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteScheinDiagnosisAndPhrEntryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ValidateScheinDiagnosisString", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis ValidateScheinDiagnosisString(string diagnosisText, global::Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long scheinId, long userId, System.DateTime date) {
            object[] results = this.Invoke("ValidateScheinDiagnosisString", new object[] {
                        diagnosisText,
                        patient,
                        scheinId,
                        userId,
                        date});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateScheinDiagnosisStringAsync(string diagnosisText, global::Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long scheinId, long userId, System.DateTime date) {
            this.ValidateScheinDiagnosisStringAsync(diagnosisText, patient, scheinId, userId, date, null);
        }
        
        /// <remarks/>
        public void ValidateScheinDiagnosisStringAsync(string diagnosisText, global::Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long scheinId, long userId, System.DateTime date, object userState) {
            if ((this.ValidateScheinDiagnosisStringOperationCompleted == null)) {
                this.ValidateScheinDiagnosisStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateScheinDiagnosisStringOperationCompleted);
            }
            this.InvokeAsync("ValidateScheinDiagnosisString", new object[] {
                        diagnosisText,
                        patient,
                        scheinId,
                        userId,
                        date}, this.ValidateScheinDiagnosisStringOperationCompleted, userState);
        }
        
        private void OnValidateScheinDiagnosisStringOperationCompleted(object arg) {
            if ((this.ValidateScheinDiagnosisStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateScheinDiagnosisStringCompleted(this, new ValidateScheinDiagnosisStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllDiagnosisOfSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[] GetAllDiagnosisOfSchein(long scheinId) {
            object[] results = this.Invoke("GetAllDiagnosisOfSchein", new object[] {
                        scheinId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllDiagnosisOfScheinAsync(long scheinId) {
            this.GetAllDiagnosisOfScheinAsync(scheinId, null);
        }
        
        /// <remarks/>
        public void GetAllDiagnosisOfScheinAsync(long scheinId, object userState) {
            if ((this.GetAllDiagnosisOfScheinOperationCompleted == null)) {
                this.GetAllDiagnosisOfScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDiagnosisOfScheinOperationCompleted);
            }
            this.InvokeAsync("GetAllDiagnosisOfSchein", new object[] {
                        scheinId}, this.GetAllDiagnosisOfScheinOperationCompleted, userState);
        }
        
        private void OnGetAllDiagnosisOfScheinOperationCompleted(object arg) {
            if ((this.GetAllDiagnosisOfScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDiagnosisOfScheinCompleted(this, new GetAllDiagnosisOfScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllDiagnosisOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[] GetAllDiagnosisOfPatient(long patientId) {
            object[] results = this.Invoke("GetAllDiagnosisOfPatient", new object[] {
                        patientId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllDiagnosisOfPatientAsync(long patientId) {
            this.GetAllDiagnosisOfPatientAsync(patientId, null);
        }
        
        /// <remarks/>
        public void GetAllDiagnosisOfPatientAsync(long patientId, object userState) {
            if ((this.GetAllDiagnosisOfPatientOperationCompleted == null)) {
                this.GetAllDiagnosisOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDiagnosisOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetAllDiagnosisOfPatient", new object[] {
                        patientId}, this.GetAllDiagnosisOfPatientOperationCompleted, userState);
        }
        
        private void OnGetAllDiagnosisOfPatientOperationCompleted(object arg) {
            if ((this.GetAllDiagnosisOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDiagnosisOfPatientCompleted(this, new GetAllDiagnosisOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinDiagnosesByDiagnosesAndPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[] GetScheinDiagnosesByDiagnosesAndPatient(long customDiagnosisId, long patientId) {
            object[] results = this.Invoke("GetScheinDiagnosesByDiagnosesAndPatient", new object[] {
                        customDiagnosisId,
                        patientId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetScheinDiagnosesByDiagnosesAndPatientAsync(long customDiagnosisId, long patientId) {
            this.GetScheinDiagnosesByDiagnosesAndPatientAsync(customDiagnosisId, patientId, null);
        }
        
        /// <remarks/>
        public void GetScheinDiagnosesByDiagnosesAndPatientAsync(long customDiagnosisId, long patientId, object userState) {
            if ((this.GetScheinDiagnosesByDiagnosesAndPatientOperationCompleted == null)) {
                this.GetScheinDiagnosesByDiagnosesAndPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinDiagnosesByDiagnosesAndPatientOperationCompleted);
            }
            this.InvokeAsync("GetScheinDiagnosesByDiagnosesAndPatient", new object[] {
                        customDiagnosisId,
                        patientId}, this.GetScheinDiagnosesByDiagnosesAndPatientOperationCompleted, userState);
        }
        
        private void OnGetScheinDiagnosesByDiagnosesAndPatientOperationCompleted(object arg) {
            if ((this.GetScheinDiagnosesByDiagnosesAndPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinDiagnosesByDiagnosesAndPatientCompleted(this, new GetScheinDiagnosesByDiagnosesAndPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetScheinDiagnosisById", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis GetScheinDiagnosisById(long scheinDiagnosisId) {
            object[] results = this.Invoke("GetScheinDiagnosisById", new object[] {
                        scheinDiagnosisId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis)(results[0]));
        }
        
        /// <remarks/>
        public void GetScheinDiagnosisByIdAsync(long scheinDiagnosisId) {
            this.GetScheinDiagnosisByIdAsync(scheinDiagnosisId, null);
        }
        
        /// <remarks/>
        public void GetScheinDiagnosisByIdAsync(long scheinDiagnosisId, object userState) {
            if ((this.GetScheinDiagnosisByIdOperationCompleted == null)) {
                this.GetScheinDiagnosisByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScheinDiagnosisByIdOperationCompleted);
            }
            this.InvokeAsync("GetScheinDiagnosisById", new object[] {
                        scheinDiagnosisId}, this.GetScheinDiagnosisByIdOperationCompleted, userState);
        }
        
        private void OnGetScheinDiagnosisByIdOperationCompleted(object arg) {
            if ((this.GetScheinDiagnosisByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScheinDiagnosisByIdCompleted(this, new GetScheinDiagnosisByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetFormDiagnoses", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis[] GetFormDiagnoses(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts) {
            object[] results = this.Invoke("GetFormDiagnoses", new object[] {
                        patientId,
                        costCenterId,
                        withContinuous,
                        date,
                        PreferOwnDiagnosisTexts});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFormDiagnosesAsync(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts) {
            this.GetFormDiagnosesAsync(patientId, costCenterId, withContinuous, date, PreferOwnDiagnosisTexts, null);
        }
        
        /// <remarks/>
        public void GetFormDiagnosesAsync(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts, object userState) {
            if ((this.GetFormDiagnosesOperationCompleted == null)) {
                this.GetFormDiagnosesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFormDiagnosesOperationCompleted);
            }
            this.InvokeAsync("GetFormDiagnoses", new object[] {
                        patientId,
                        costCenterId,
                        withContinuous,
                        date,
                        PreferOwnDiagnosisTexts}, this.GetFormDiagnosesOperationCompleted, userState);
        }
        
        private void OnGetFormDiagnosesOperationCompleted(object arg) {
            if ((this.GetFormDiagnosesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFormDiagnosesCompleted(this, new GetFormDiagnosesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountableFormDiagnoses", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis[] GetAccountableFormDiagnoses(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts) {
            object[] results = this.Invoke("GetAccountableFormDiagnoses", new object[] {
                        patientId,
                        costCenterId,
                        withContinuous,
                        date,
                        PreferOwnDiagnosisTexts});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountableFormDiagnosesAsync(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts) {
            this.GetAccountableFormDiagnosesAsync(patientId, costCenterId, withContinuous, date, PreferOwnDiagnosisTexts, null);
        }
        
        /// <remarks/>
        public void GetAccountableFormDiagnosesAsync(long patientId, long costCenterId, bool withContinuous, System.DateTime date, bool PreferOwnDiagnosisTexts, object userState) {
            if ((this.GetAccountableFormDiagnosesOperationCompleted == null)) {
                this.GetAccountableFormDiagnosesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountableFormDiagnosesOperationCompleted);
            }
            this.InvokeAsync("GetAccountableFormDiagnoses", new object[] {
                        patientId,
                        costCenterId,
                        withContinuous,
                        date,
                        PreferOwnDiagnosisTexts}, this.GetAccountableFormDiagnosesOperationCompleted, userState);
        }
        
        private void OnGetAccountableFormDiagnosesOperationCompleted(object arg) {
            if ((this.GetAccountableFormDiagnosesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountableFormDiagnosesCompleted(this, new GetAccountableFormDiagnosesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetEmergencyFormDiagnoses", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis[] GetEmergencyFormDiagnoses(long patientId) {
            object[] results = this.Invoke("GetEmergencyFormDiagnoses", new object[] {
                        patientId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEmergencyFormDiagnosesAsync(long patientId) {
            this.GetEmergencyFormDiagnosesAsync(patientId, null);
        }
        
        /// <remarks/>
        public void GetEmergencyFormDiagnosesAsync(long patientId, object userState) {
            if ((this.GetEmergencyFormDiagnosesOperationCompleted == null)) {
                this.GetEmergencyFormDiagnosesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmergencyFormDiagnosesOperationCompleted);
            }
            this.InvokeAsync("GetEmergencyFormDiagnoses", new object[] {
                        patientId}, this.GetEmergencyFormDiagnosesOperationCompleted, userState);
        }
        
        private void OnGetEmergencyFormDiagnosesOperationCompleted(object arg) {
            if ((this.GetEmergencyFormDiagnosesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmergencyFormDiagnosesCompleted(this, new GetEmergencyFormDiagnosesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllEmergencyDiagnosesOfPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[] GetAllEmergencyDiagnosesOfPatient(long patientId) {
            object[] results = this.Invoke("GetAllEmergencyDiagnosesOfPatient", new object[] {
                        patientId});
            return ((global::Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllEmergencyDiagnosesOfPatientAsync(long patientId) {
            this.GetAllEmergencyDiagnosesOfPatientAsync(patientId, null);
        }
        
        /// <remarks/>
        public void GetAllEmergencyDiagnosesOfPatientAsync(long patientId, object userState) {
            if ((this.GetAllEmergencyDiagnosesOfPatientOperationCompleted == null)) {
                this.GetAllEmergencyDiagnosesOfPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllEmergencyDiagnosesOfPatientOperationCompleted);
            }
            this.InvokeAsync("GetAllEmergencyDiagnosesOfPatient", new object[] {
                        patientId}, this.GetAllEmergencyDiagnosesOfPatientOperationCompleted, userState);
        }
        
        private void OnGetAllEmergencyDiagnosesOfPatientOperationCompleted(object arg) {
            if ((this.GetAllEmergencyDiagnosesOfPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllEmergencyDiagnosesOfPatientCompleted(this, new GetAllEmergencyDiagnosesOfPatientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckDiagnosisRulesOfSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Common.DataContainer.ErrorMessage[] CheckDiagnosisRulesOfSchein(long scheinId) {
            object[] results = this.Invoke("CheckDiagnosisRulesOfSchein", new object[] {
                        scheinId});
            return ((global::Dorrezo.Common.DataContainer.ErrorMessage[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckDiagnosisRulesOfScheinAsync(long scheinId) {
            this.CheckDiagnosisRulesOfScheinAsync(scheinId, null);
        }
        
        /// <remarks/>
        public void CheckDiagnosisRulesOfScheinAsync(long scheinId, object userState) {
            if ((this.CheckDiagnosisRulesOfScheinOperationCompleted == null)) {
                this.CheckDiagnosisRulesOfScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDiagnosisRulesOfScheinOperationCompleted);
            }
            this.InvokeAsync("CheckDiagnosisRulesOfSchein", new object[] {
                        scheinId}, this.CheckDiagnosisRulesOfScheinOperationCompleted, userState);
        }
        
        private void OnCheckDiagnosisRulesOfScheinOperationCompleted(object arg) {
            if ((this.CheckDiagnosisRulesOfScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDiagnosisRulesOfScheinCompleted(this, new CheckDiagnosisRulesOfScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDiagnosesOfDiagnosticChain", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] GetDiagnosesOfDiagnosticChain(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            object[] results = this.Invoke("GetDiagnosesOfDiagnosticChain", new object[] {
                        diagnosticChain});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDiagnosesOfDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            this.GetDiagnosesOfDiagnosticChainAsync(diagnosticChain, null);
        }
        
        /// <remarks/>
        public void GetDiagnosesOfDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain, object userState) {
            if ((this.GetDiagnosesOfDiagnosticChainOperationCompleted == null)) {
                this.GetDiagnosesOfDiagnosticChainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiagnosesOfDiagnosticChainOperationCompleted);
            }
            this.InvokeAsync("GetDiagnosesOfDiagnosticChain", new object[] {
                        diagnosticChain}, this.GetDiagnosesOfDiagnosticChainOperationCompleted, userState);
        }
        
        private void OnGetDiagnosesOfDiagnosticChainOperationCompleted(object arg) {
            if ((this.GetDiagnosesOfDiagnosticChainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDiagnosesOfDiagnosticChainCompleted(this, new GetDiagnosesOfDiagnosticChainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SaveDiagnosticChain", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long SaveDiagnosticChain(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            object[] results = this.Invoke("SaveDiagnosticChain", new object[] {
                        diagnosticChain});
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void SaveDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            this.SaveDiagnosticChainAsync(diagnosticChain, null);
        }
        
        /// <remarks/>
        public void SaveDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain, object userState) {
            if ((this.SaveDiagnosticChainOperationCompleted == null)) {
                this.SaveDiagnosticChainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveDiagnosticChainOperationCompleted);
            }
            this.InvokeAsync("SaveDiagnosticChain", new object[] {
                        diagnosticChain}, this.SaveDiagnosticChainOperationCompleted, userState);
        }
        
        private void OnSaveDiagnosticChainOperationCompleted(object arg) {
            if ((this.SaveDiagnosticChainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveDiagnosticChainCompleted(this, new SaveDiagnosticChainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/UpdateDiagnosticChain", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDiagnosticChain(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            this.Invoke("UpdateDiagnosticChain", new object[] {
                        diagnosticChain});
        }
        
        /// <remarks/>
        public void UpdateDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            this.UpdateDiagnosticChainAsync(diagnosticChain, null);
        }
        
        /// <remarks/>
        public void UpdateDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain, object userState) {
            if ((this.UpdateDiagnosticChainOperationCompleted == null)) {
                this.UpdateDiagnosticChainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDiagnosticChainOperationCompleted);
            }
            this.InvokeAsync("UpdateDiagnosticChain", new object[] {
                        diagnosticChain}, this.UpdateDiagnosticChainOperationCompleted, userState);
        }
        
        private void OnUpdateDiagnosticChainOperationCompleted(object arg) {
            if ((this.UpdateDiagnosticChainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDiagnosticChainCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAllDiagnosticChains", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain[] GetAllDiagnosticChains() {
            object[] results = this.Invoke("GetAllDiagnosticChains", new object[0]);
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAllDiagnosticChainsAsync() {
            this.GetAllDiagnosticChainsAsync(null);
        }
        
        /// <remarks/>
        public void GetAllDiagnosticChainsAsync(object userState) {
            if ((this.GetAllDiagnosticChainsOperationCompleted == null)) {
                this.GetAllDiagnosticChainsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDiagnosticChainsOperationCompleted);
            }
            this.InvokeAsync("GetAllDiagnosticChains", new object[0], this.GetAllDiagnosticChainsOperationCompleted, userState);
        }
        
        private void OnGetAllDiagnosticChainsOperationCompleted(object arg) {
            if ((this.GetAllDiagnosticChainsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDiagnosticChainsCompleted(this, new GetAllDiagnosticChainsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/DeleteDiagnosticChain", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteDiagnosticChain(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            object[] results = this.Invoke("DeleteDiagnosticChain", new object[] {
                        diagnosticChain});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain) {
            this.DeleteDiagnosticChainAsync(diagnosticChain, null);
        }
        
        /// <remarks/>
        public void DeleteDiagnosticChainAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain diagnosticChain, object userState) {
            if ((this.DeleteDiagnosticChainOperationCompleted == null)) {
                this.DeleteDiagnosticChainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDiagnosticChainOperationCompleted);
            }
            this.InvokeAsync("DeleteDiagnosticChain", new object[] {
                        diagnosticChain}, this.DeleteDiagnosticChainOperationCompleted, userState);
        }
        
        private void OnDeleteDiagnosticChainOperationCompleted(object arg) {
            if ((this.DeleteDiagnosticChainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDiagnosticChainCompleted(this, new DeleteDiagnosticChainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ValidateDiagnosticChainString", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain ValidateDiagnosticChainString(string diagnosticChainText, out global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness fk6003, out global::Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization fk6004) {
            object[] results = this.Invoke("ValidateDiagnosticChainString", new object[] {
                        diagnosticChainText});
            fk6003 = ((global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness)(results[1]));
            fk6004 = ((global::Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization)(results[2]));
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateDiagnosticChainStringAsync(string diagnosticChainText) {
            this.ValidateDiagnosticChainStringAsync(diagnosticChainText, null);
        }
        
        /// <remarks/>
        public void ValidateDiagnosticChainStringAsync(string diagnosticChainText, object userState) {
            if ((this.ValidateDiagnosticChainStringOperationCompleted == null)) {
                this.ValidateDiagnosticChainStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateDiagnosticChainStringOperationCompleted);
            }
            this.InvokeAsync("ValidateDiagnosticChainString", new object[] {
                        diagnosticChainText}, this.ValidateDiagnosticChainStringOperationCompleted, userState);
        }
        
        private void OnValidateDiagnosticChainStringOperationCompleted(object arg) {
            if ((this.ValidateDiagnosticChainStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateDiagnosticChainStringCompleted(this, new ValidateDiagnosticChainStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetAccountableDiagnosisByNonAccountable", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] GetAccountableDiagnosisByNonAccountable(global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis dia) {
            object[] results = this.Invoke("GetAccountableDiagnosisByNonAccountable", new object[] {
                        dia});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountableDiagnosisByNonAccountableAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis dia) {
            this.GetAccountableDiagnosisByNonAccountableAsync(dia, null);
        }
        
        /// <remarks/>
        public void GetAccountableDiagnosisByNonAccountableAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis dia, object userState) {
            if ((this.GetAccountableDiagnosisByNonAccountableOperationCompleted == null)) {
                this.GetAccountableDiagnosisByNonAccountableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountableDiagnosisByNonAccountableOperationCompleted);
            }
            this.InvokeAsync("GetAccountableDiagnosisByNonAccountable", new object[] {
                        dia}, this.GetAccountableDiagnosisByNonAccountableOperationCompleted, userState);
        }
        
        private void OnGetAccountableDiagnosisByNonAccountableOperationCompleted(object arg) {
            if ((this.GetAccountableDiagnosisByNonAccountableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountableDiagnosisByNonAccountableCompleted(this, new GetAccountableDiagnosisByNonAccountableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDiagnosisByFK6001", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis GetDiagnosisByFK6001(string fk6001) {
            object[] results = this.Invoke("GetDiagnosisByFK6001", new object[] {
                        fk6001});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis)(results[0]));
        }
        
        /// <remarks/>
        public void GetDiagnosisByFK6001Async(string fk6001) {
            this.GetDiagnosisByFK6001Async(fk6001, null);
        }
        
        /// <remarks/>
        public void GetDiagnosisByFK6001Async(string fk6001, object userState) {
            if ((this.GetDiagnosisByFK6001OperationCompleted == null)) {
                this.GetDiagnosisByFK6001OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiagnosisByFK6001OperationCompleted);
            }
            this.InvokeAsync("GetDiagnosisByFK6001", new object[] {
                        fk6001}, this.GetDiagnosisByFK6001OperationCompleted, userState);
        }
        
        private void OnGetDiagnosisByFK6001OperationCompleted(object arg) {
            if ((this.GetDiagnosisByFK6001Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDiagnosisByFK6001Completed(this, new GetDiagnosisByFK6001CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchIcdDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] SearchIcdDiagnosis(string searchword) {
            object[] results = this.Invoke("SearchIcdDiagnosis", new object[] {
                        searchword});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchIcdDiagnosisAsync(string searchword) {
            this.SearchIcdDiagnosisAsync(searchword, null);
        }
        
        /// <remarks/>
        public void SearchIcdDiagnosisAsync(string searchword, object userState) {
            if ((this.SearchIcdDiagnosisOperationCompleted == null)) {
                this.SearchIcdDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchIcdDiagnosisOperationCompleted);
            }
            this.InvokeAsync("SearchIcdDiagnosis", new object[] {
                        searchword}, this.SearchIcdDiagnosisOperationCompleted, userState);
        }
        
        private void OnSearchIcdDiagnosisOperationCompleted(object arg) {
            if ((this.SearchIcdDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchIcdDiagnosisCompleted(this, new SearchIcdDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/SearchDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] SearchDiagnosis(string searchword, bool useThesaurus, long costCenterId, bool sorted, string arztgruppe_key) {
            object[] results = this.Invoke("SearchDiagnosis", new object[] {
                        searchword,
                        useThesaurus,
                        costCenterId,
                        sorted,
                        arztgruppe_key});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchDiagnosisAsync(string searchword, bool useThesaurus, long costCenterId, bool sorted, string arztgruppe_key) {
            this.SearchDiagnosisAsync(searchword, useThesaurus, costCenterId, sorted, arztgruppe_key, null);
        }
        
        /// <remarks/>
        public void SearchDiagnosisAsync(string searchword, bool useThesaurus, long costCenterId, bool sorted, string arztgruppe_key, object userState) {
            if ((this.SearchDiagnosisOperationCompleted == null)) {
                this.SearchDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchDiagnosisOperationCompleted);
            }
            this.InvokeAsync("SearchDiagnosis", new object[] {
                        searchword,
                        useThesaurus,
                        costCenterId,
                        sorted,
                        arztgruppe_key}, this.SearchDiagnosisOperationCompleted, userState);
        }
        
        private void OnSearchDiagnosisOperationCompleted(object arg) {
            if ((this.SearchDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchDiagnosisCompleted(this, new SearchDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetThesaurusArztgruppenliste", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.ThesaurusArztgruppenInfo[] GetThesaurusArztgruppenliste() {
            object[] results = this.Invoke("GetThesaurusArztgruppenliste", new object[0]);
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.ThesaurusArztgruppenInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetThesaurusArztgruppenlisteAsync() {
            this.GetThesaurusArztgruppenlisteAsync(null);
        }
        
        /// <remarks/>
        public void GetThesaurusArztgruppenlisteAsync(object userState) {
            if ((this.GetThesaurusArztgruppenlisteOperationCompleted == null)) {
                this.GetThesaurusArztgruppenlisteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetThesaurusArztgruppenlisteOperationCompleted);
            }
            this.InvokeAsync("GetThesaurusArztgruppenliste", new object[0], this.GetThesaurusArztgruppenlisteOperationCompleted, userState);
        }
        
        private void OnGetThesaurusArztgruppenlisteOperationCompleted(object arg) {
            if ((this.GetThesaurusArztgruppenlisteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetThesaurusArztgruppenlisteCompleted(this, new GetThesaurusArztgruppenlisteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDiagnosesByGroupId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] GetDiagnosesByGroupId(long groupId) {
            object[] results = this.Invoke("GetDiagnosesByGroupId", new object[] {
                        groupId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDiagnosesByGroupIdAsync(long groupId) {
            this.GetDiagnosesByGroupIdAsync(groupId, null);
        }
        
        /// <remarks/>
        public void GetDiagnosesByGroupIdAsync(long groupId, object userState) {
            if ((this.GetDiagnosesByGroupIdOperationCompleted == null)) {
                this.GetDiagnosesByGroupIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiagnosesByGroupIdOperationCompleted);
            }
            this.InvokeAsync("GetDiagnosesByGroupId", new object[] {
                        groupId}, this.GetDiagnosesByGroupIdOperationCompleted, userState);
        }
        
        private void OnGetDiagnosesByGroupIdOperationCompleted(object arg) {
            if ((this.GetDiagnosesByGroupIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDiagnosesByGroupIdCompleted(this, new GetDiagnosesByGroupIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetTop10DiagnosesByUser", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] GetTop10DiagnosesByUser(long userId) {
            object[] results = this.Invoke("GetTop10DiagnosesByUser", new object[] {
                        userId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTop10DiagnosesByUserAsync(long userId) {
            this.GetTop10DiagnosesByUserAsync(userId, null);
        }
        
        /// <remarks/>
        public void GetTop10DiagnosesByUserAsync(long userId, object userState) {
            if ((this.GetTop10DiagnosesByUserOperationCompleted == null)) {
                this.GetTop10DiagnosesByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTop10DiagnosesByUserOperationCompleted);
            }
            this.InvokeAsync("GetTop10DiagnosesByUser", new object[] {
                        userId}, this.GetTop10DiagnosesByUserOperationCompleted, userState);
        }
        
        private void OnGetTop10DiagnosesByUserOperationCompleted(object arg) {
            if ((this.GetTop10DiagnosesByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTop10DiagnosesByUserCompleted(this, new GetTop10DiagnosesByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetWhoIcdCatalog", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.WhoDiagnosis GetWhoIcdCatalog() {
            object[] results = this.Invoke("GetWhoIcdCatalog", new object[0]);
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.WhoDiagnosis)(results[0]));
        }
        
        /// <remarks/>
        public void GetWhoIcdCatalogAsync() {
            this.GetWhoIcdCatalogAsync(null);
        }
        
        /// <remarks/>
        public void GetWhoIcdCatalogAsync(object userState) {
            if ((this.GetWhoIcdCatalogOperationCompleted == null)) {
                this.GetWhoIcdCatalogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWhoIcdCatalogOperationCompleted);
            }
            this.InvokeAsync("GetWhoIcdCatalog", new object[0], this.GetWhoIcdCatalogOperationCompleted, userState);
        }
        
        private void OnGetWhoIcdCatalogOperationCompleted(object arg) {
            if ((this.GetWhoIcdCatalogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWhoIcdCatalogCompleted(this, new GetWhoIcdCatalogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetNonAccountableDiagnosisOfGroup", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[] GetNonAccountableDiagnosisOfGroup(long groupId) {
            object[] results = this.Invoke("GetNonAccountableDiagnosisOfGroup", new object[] {
                        groupId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis[])(results[0]));
        }
        
        /// <remarks/>
        public void GetNonAccountableDiagnosisOfGroupAsync(long groupId) {
            this.GetNonAccountableDiagnosisOfGroupAsync(groupId, null);
        }
        
        /// <remarks/>
        public void GetNonAccountableDiagnosisOfGroupAsync(long groupId, object userState) {
            if ((this.GetNonAccountableDiagnosisOfGroupOperationCompleted == null)) {
                this.GetNonAccountableDiagnosisOfGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNonAccountableDiagnosisOfGroupOperationCompleted);
            }
            this.InvokeAsync("GetNonAccountableDiagnosisOfGroup", new object[] {
                        groupId}, this.GetNonAccountableDiagnosisOfGroupOperationCompleted, userState);
        }
        
        private void OnGetNonAccountableDiagnosisOfGroupOperationCompleted(object arg) {
            if ((this.GetNonAccountableDiagnosisOfGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNonAccountableDiagnosisOfGroupCompleted(this, new GetNonAccountableDiagnosisOfGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadSectionsForTree", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.IcdSection[] LoadSectionsForTree() {
            object[] results = this.Invoke("LoadSectionsForTree", new object[0]);
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.IcdSection[])(results[0]));
        }
        
        /// <remarks/>
        public void LoadSectionsForTreeAsync() {
            this.LoadSectionsForTreeAsync(null);
        }
        
        /// <remarks/>
        public void LoadSectionsForTreeAsync(object userState) {
            if ((this.LoadSectionsForTreeOperationCompleted == null)) {
                this.LoadSectionsForTreeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadSectionsForTreeOperationCompleted);
            }
            this.InvokeAsync("LoadSectionsForTree", new object[0], this.LoadSectionsForTreeOperationCompleted, userState);
        }
        
        private void OnLoadSectionsForTreeOperationCompleted(object arg) {
            if ((this.LoadSectionsForTreeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadSectionsForTreeCompleted(this, new LoadSectionsForTreeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/LoadAllSections", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.IcdSection[] LoadAllSections() {
            object[] results = this.Invoke("LoadAllSections", new object[0]);
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.IcdSection[])(results[0]));
        }
        
        /// <remarks/>
        public void LoadAllSectionsAsync() {
            this.LoadAllSectionsAsync(null);
        }
        
        /// <remarks/>
        public void LoadAllSectionsAsync(object userState) {
            if ((this.LoadAllSectionsOperationCompleted == null)) {
                this.LoadAllSectionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadAllSectionsOperationCompleted);
            }
            this.InvokeAsync("LoadAllSections", new object[0], this.LoadAllSectionsOperationCompleted, userState);
        }
        
        private void OnLoadAllSectionsOperationCompleted(object arg) {
            if ((this.LoadAllSectionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadAllSectionsCompleted(this, new LoadAllSectionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetGroupsBySectionId", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.IcdGroup[] GetGroupsBySectionId(long sectionId) {
            object[] results = this.Invoke("GetGroupsBySectionId", new object[] {
                        sectionId});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.IcdGroup[])(results[0]));
        }
        
        /// <remarks/>
        public void GetGroupsBySectionIdAsync(long sectionId) {
            this.GetGroupsBySectionIdAsync(sectionId, null);
        }
        
        /// <remarks/>
        public void GetGroupsBySectionIdAsync(long sectionId, object userState) {
            if ((this.GetGroupsBySectionIdOperationCompleted == null)) {
                this.GetGroupsBySectionIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupsBySectionIdOperationCompleted);
            }
            this.InvokeAsync("GetGroupsBySectionId", new object[] {
                        sectionId}, this.GetGroupsBySectionIdOperationCompleted, userState);
        }
        
        private void OnGetGroupsBySectionIdOperationCompleted(object arg) {
            if ((this.GetGroupsBySectionIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupsBySectionIdCompleted(this, new GetGroupsBySectionIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckValidPermanentDiagnosisForCalleZoHzv", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckValidPermanentDiagnosisForCalleZoHzv(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[] permanentDiagnoses) {
            object[] results = this.Invoke("CheckValidPermanentDiagnosisForCalleZoHzv", new object[] {
                        permanentDiagnoses});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckValidPermanentDiagnosisForCalleZoHzvAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[] permanentDiagnoses) {
            this.CheckValidPermanentDiagnosisForCalleZoHzvAsync(permanentDiagnoses, null);
        }
        
        /// <remarks/>
        public void CheckValidPermanentDiagnosisForCalleZoHzvAsync(global::Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis[] permanentDiagnoses, object userState) {
            if ((this.CheckValidPermanentDiagnosisForCalleZoHzvOperationCompleted == null)) {
                this.CheckValidPermanentDiagnosisForCalleZoHzvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckValidPermanentDiagnosisForCalleZoHzvOperationCompleted);
            }
            this.InvokeAsync("CheckValidPermanentDiagnosisForCalleZoHzv", new object[] {
                        permanentDiagnoses}, this.CheckValidPermanentDiagnosisForCalleZoHzvOperationCompleted, userState);
        }
        
        private void OnCheckValidPermanentDiagnosisForCalleZoHzvOperationCompleted(object arg) {
            if ((this.CheckValidPermanentDiagnosisForCalleZoHzvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckValidPermanentDiagnosisForCalleZoHzvCompleted(this, new CheckValidPermanentDiagnosisForCalleZoHzvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/ResetAllPermanentDiagnosesForPatient", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetAllPermanentDiagnosesForPatient(long patientId, bool acctableState) {
            this.Invoke("ResetAllPermanentDiagnosesForPatient", new object[] {
                        patientId,
                        acctableState});
        }
        
        /// <remarks/>
        public void ResetAllPermanentDiagnosesForPatientAsync(long patientId, bool acctableState) {
            this.ResetAllPermanentDiagnosesForPatientAsync(patientId, acctableState, null);
        }
        
        /// <remarks/>
        public void ResetAllPermanentDiagnosesForPatientAsync(long patientId, bool acctableState, object userState) {
            if ((this.ResetAllPermanentDiagnosesForPatientOperationCompleted == null)) {
                this.ResetAllPermanentDiagnosesForPatientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetAllPermanentDiagnosesForPatientOperationCompleted);
            }
            this.InvokeAsync("ResetAllPermanentDiagnosesForPatient", new object[] {
                        patientId,
                        acctableState}, this.ResetAllPermanentDiagnosesForPatientOperationCompleted, userState);
        }
        
        private void OnResetAllPermanentDiagnosesForPatientOperationCompleted(object arg) {
            if ((this.ResetAllPermanentDiagnosesForPatientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetAllPermanentDiagnosesForPatientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetDiagnosisByFK6001AndDate", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis GetDiagnosisByFK6001AndDate(string fk6001, System.DateTime date) {
            object[] results = this.Invoke("GetDiagnosisByFK6001AndDate", new object[] {
                        fk6001,
                        date});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis)(results[0]));
        }
        
        /// <remarks/>
        public void GetDiagnosisByFK6001AndDateAsync(string fk6001, System.DateTime date) {
            this.GetDiagnosisByFK6001AndDateAsync(fk6001, date, null);
        }
        
        /// <remarks/>
        public void GetDiagnosisByFK6001AndDateAsync(string fk6001, System.DateTime date, object userState) {
            if ((this.GetDiagnosisByFK6001AndDateOperationCompleted == null)) {
                this.GetDiagnosisByFK6001AndDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDiagnosisByFK6001AndDateOperationCompleted);
            }
            this.InvokeAsync("GetDiagnosisByFK6001AndDate", new object[] {
                        fk6001,
                        date}, this.GetDiagnosisByFK6001AndDateOperationCompleted, userState);
        }
        
        private void OnGetDiagnosisByFK6001AndDateOperationCompleted(object arg) {
            if ((this.GetDiagnosisByFK6001AndDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDiagnosisByFK6001AndDateCompleted(this, new GetDiagnosisByFK6001AndDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckCodingRulesOfDiagnosis", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Common.DataContainer.ErrorMessage[] CheckCodingRulesOfDiagnosis(long scheinId, System.DateTime date, string icdCode, global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness ds, global::Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization sl) {
            object[] results = this.Invoke("CheckCodingRulesOfDiagnosis", new object[] {
                        scheinId,
                        date,
                        icdCode,
                        ds,
                        sl});
            return ((global::Dorrezo.Common.DataContainer.ErrorMessage[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckCodingRulesOfDiagnosisAsync(long scheinId, System.DateTime date, string icdCode, global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness ds, global::Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization sl) {
            this.CheckCodingRulesOfDiagnosisAsync(scheinId, date, icdCode, ds, sl, null);
        }
        
        /// <remarks/>
        public void CheckCodingRulesOfDiagnosisAsync(long scheinId, System.DateTime date, string icdCode, global::Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness ds, global::Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization sl, object userState) {
            if ((this.CheckCodingRulesOfDiagnosisOperationCompleted == null)) {
                this.CheckCodingRulesOfDiagnosisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCodingRulesOfDiagnosisOperationCompleted);
            }
            this.InvokeAsync("CheckCodingRulesOfDiagnosis", new object[] {
                        scheinId,
                        date,
                        icdCode,
                        ds,
                        sl}, this.CheckCodingRulesOfDiagnosisOperationCompleted, userState);
        }
        
        private void OnCheckCodingRulesOfDiagnosisOperationCompleted(object arg) {
            if ((this.CheckCodingRulesOfDiagnosisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCodingRulesOfDiagnosisCompleted(this, new CheckCodingRulesOfDiagnosisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckCodingRulesOfLeistung", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Common.DataContainer.ErrorMessage[] CheckCodingRulesOfLeistung(long scheinId, System.DateTime date, string leistungsZiffer) {
            object[] results = this.Invoke("CheckCodingRulesOfLeistung", new object[] {
                        scheinId,
                        date,
                        leistungsZiffer});
            return ((global::Dorrezo.Common.DataContainer.ErrorMessage[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckCodingRulesOfLeistungAsync(long scheinId, System.DateTime date, string leistungsZiffer) {
            this.CheckCodingRulesOfLeistungAsync(scheinId, date, leistungsZiffer, null);
        }
        
        /// <remarks/>
        public void CheckCodingRulesOfLeistungAsync(long scheinId, System.DateTime date, string leistungsZiffer, object userState) {
            if ((this.CheckCodingRulesOfLeistungOperationCompleted == null)) {
                this.CheckCodingRulesOfLeistungOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCodingRulesOfLeistungOperationCompleted);
            }
            this.InvokeAsync("CheckCodingRulesOfLeistung", new object[] {
                        scheinId,
                        date,
                        leistungsZiffer}, this.CheckCodingRulesOfLeistungOperationCompleted, userState);
        }
        
        private void OnCheckCodingRulesOfLeistungOperationCompleted(object arg) {
            if ((this.CheckCodingRulesOfLeistungCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCodingRulesOfLeistungCompleted(this, new CheckCodingRulesOfLeistungCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/CheckCodingRulesOfSchein", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Common.DataContainer.ErrorMessage[] CheckCodingRulesOfSchein(long scheinToCheckId, out long scheinId) {
            object[] results = this.Invoke("CheckCodingRulesOfSchein", new object[] {
                        scheinToCheckId});
            scheinId = ((long)(results[1]));
            return ((global::Dorrezo.Common.DataContainer.ErrorMessage[])(results[0]));
        }
        
        /// <remarks/>
        public void CheckCodingRulesOfScheinAsync(long scheinToCheckId) {
            this.CheckCodingRulesOfScheinAsync(scheinToCheckId, null);
        }
        
        /// <remarks/>
        public void CheckCodingRulesOfScheinAsync(long scheinToCheckId, object userState) {
            if ((this.CheckCodingRulesOfScheinOperationCompleted == null)) {
                this.CheckCodingRulesOfScheinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCodingRulesOfScheinOperationCompleted);
            }
            this.InvokeAsync("CheckCodingRulesOfSchein", new object[] {
                        scheinToCheckId}, this.CheckCodingRulesOfScheinOperationCompleted, userState);
        }
        
        private void OnCheckCodingRulesOfScheinOperationCompleted(object arg) {
            if ((this.CheckCodingRulesOfScheinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCodingRulesOfScheinCompleted(this, new CheckCodingRulesOfScheinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dorrezo.de/p4m/GetCodingRulesOfAllPatients", RequestNamespace="http://dorrezo.de/p4m", ResponseNamespace="http://dorrezo.de/p4m", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::Dorrezo.Evlerio.Beo.Diagnoses.CodingRuleData[] GetCodingRulesOfAllPatients(long costCenterId, int quarter, string status) {
            object[] results = this.Invoke("GetCodingRulesOfAllPatients", new object[] {
                        costCenterId,
                        quarter,
                        status});
            return ((global::Dorrezo.Evlerio.Beo.Diagnoses.CodingRuleData[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCodingRulesOfAllPatientsAsync(long costCenterId, int quarter, string status) {
            this.GetCodingRulesOfAllPatientsAsync(costCenterId, quarter, status, null);
        }
        
        /// <remarks/>
        public void GetCodingRulesOfAllPatientsAsync(long costCenterId, int quarter, string status, object userState) {
            if ((this.GetCodingRulesOfAllPatientsOperationCompleted == null)) {
                this.GetCodingRulesOfAllPatientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCodingRulesOfAllPatientsOperationCompleted);
            }
            this.InvokeAsync("GetCodingRulesOfAllPatients", new object[] {
                        costCenterId,
                        quarter,
                        status}, this.GetCodingRulesOfAllPatientsOperationCompleted, userState);
        }
        
        private void OnGetCodingRulesOfAllPatientsOperationCompleted(object arg) {
            if ((this.GetCodingRulesOfAllPatientsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCodingRulesOfAllPatientsCompleted(this, new GetCodingRulesOfAllPatientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
