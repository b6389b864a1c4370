namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ValidateDiagnosticChainStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal ValidateDiagnosticChainStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticChain)(this.results[0]));
            }
        }
        
        public Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness fk6003 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Diagnoses.DiagnosticSureness)(this.results[1]));
            }
        }
        
        public Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization fk6004 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Diagnoses.SideLocalization)(this.results[2]));
            }
        }
    }
}
