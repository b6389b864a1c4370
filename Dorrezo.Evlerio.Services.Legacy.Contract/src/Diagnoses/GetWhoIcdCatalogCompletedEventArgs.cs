namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses {
    using System;
    using System.Web.Services;
    using Dorrezo.Evlerio.Beo.Analyses;
    using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.Diagnoses.KRW;
    using Dorrezo.Evlerio.Beo.EmergencyManagement;
    using Dorrezo.Evlerio.Beo.Ops;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Common.DataContainer;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWhoIcdCatalogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWhoIcdCatalogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WhoDiagnosis Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WhoDiagnosis)(this.results[0]));
            }
        }
    }
}
