namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Beo.Phr;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientVisitByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private PatientVisit _returnField;
        
        internal GetPatientVisitByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this._returnField = ((PatientVisit)(results[0]));
        }

        public PatientVisit Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this._returnField;
            }
        }
    }
}
