namespace Dorrezo.Evlerio.Services.Legacy.Contract.Communication {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Dorrezo.Communication.Data;
    using Dorrezo.Evlerio.Beo.Communication;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetEhrSystemListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEhrSystemListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Communication.EhrSystem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.EhrSystem[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetEhrSystemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEhrSystemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Communication.EhrSystem Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.EhrSystem)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetEhrAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEhrAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Communication.EhrAccount Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.EhrAccount)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetActiveEhrAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetActiveEhrAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Communication.EhrAccount Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.EhrAccount)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetEhrAccountListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEhrAccountListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Communication.EhrAccount[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Communication.EhrAccount[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExportMedicationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExportMedicationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.TransferOperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.TransferOperationContainer)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExportDiagnosisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExportDiagnosisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.TransferOperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.TransferOperationContainer)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExportDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExportDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.TransferOperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.TransferOperationContainer)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateHealthRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateHealthRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public string contract {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string pinLetter {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public Dorrezo.Communication.Data.DocumentChannel contractDocumentChannel {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.DocumentChannel)(this.results[3]));
            }
        }
        
        public string phrId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImportDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ImportDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.TransferOperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.TransferOperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.Document doc {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.Document)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExportNewRecordEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExportNewRecordEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.TransferOperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.TransferOperationContainer)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExportRecordEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExportRecordEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.TransferOperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.TransferOperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateEhrRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateEhrRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CheckLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPersonListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPersonListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.Person[] list {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.Person[])(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public string selectedHealthRecordIdentifier {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetOwnGrantedAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetOwnGrantedAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.GrantedAuthorization auth {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.GrantedAuthorization)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetGrantedAuthorizationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetGrantedAuthorizationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.GrantedAuthorization[] records {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.GrantedAuthorization[])(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RevokeAuthorizationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RevokeAuthorizationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadPhrEmergencyDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReadPhrEmergencyDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.EmergencyDataSet eds {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.EmergencyDataSet)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WritePhrEmergencyDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WritePhrEmergencyDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeletePhrEmergencyDatasetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeletePhrEmergencyDatasetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetHealthRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHealthRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public bool userMappingExists {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
        
        public bool authorizationGranted {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[2]));
            }
        }
        
        public string healthRecordId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public Dorrezo.Communication.Data.Person healthRecordPerson {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.Person)(this.results[4]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterProfessionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterProfessionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.ProfessionalRegistrationResult result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.ProfessionalRegistrationResult)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterNonProfessionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterNonProfessionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Communication.Data.OperationContainer Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.OperationContainer)(this.results[0]));
            }
        }
        
        public Dorrezo.Communication.Data.NonProfessionalRegistrationResult result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Communication.Data.NonProfessionalRegistrationResult)(this.results[1]));
            }
        }
    }
}
