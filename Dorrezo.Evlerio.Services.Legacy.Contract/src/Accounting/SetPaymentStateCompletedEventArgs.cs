namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    using System.ComponentModel;
    using System.Web.Services;
    using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetPaymentStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetPaymentStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
