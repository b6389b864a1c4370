namespace Dorrezo.Evlerio.Services.Legacy.Contract.Accounting {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPatientReceiptsByFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetPatientReceiptsByFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchResult[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Accounting.ReceiptManagement.ReceiptManagementSearchResult[])(this.results[0]));
            }
        }
    }
}
