namespace Dorrezo.Evlerio.Services.Legacy.Contract.ScheinManagement {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CheckCompleteScheinRulesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckCompleteScheinRulesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Dorrezo.Common.DataContainer.ErrorMessage[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Common.DataContainer.ErrorMessage[])(this.results[0]));
            }
        }
        
        public long scheinId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[1]));
            }
        }
    }
}
