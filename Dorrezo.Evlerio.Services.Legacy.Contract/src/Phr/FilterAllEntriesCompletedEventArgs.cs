namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FilterAllEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private DataSet _returnField;

        internal FilterAllEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this._returnField = ((DataSet)(results[0]));
        }
        
        public DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this._returnField;
            }
        }
    }
}
