namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Common.Collections;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAllFiltersByPatientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private DictionaryWrapper<long, EntryFilter> _returnField;
        
        internal GetAllFiltersByPatientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this._returnField = ((DictionaryWrapper<long, EntryFilter>)(results[0]));
        }
        
        public DictionaryWrapper<long, EntryFilter> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this._returnField;
            }
        }
    }
}
