namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System.ComponentModel;
    using System.Web.Services;
    using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DunningStateToDBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DunningStateToDBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public DunningState Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DunningState)(this.results[0]));
            }
        }
    }
}
