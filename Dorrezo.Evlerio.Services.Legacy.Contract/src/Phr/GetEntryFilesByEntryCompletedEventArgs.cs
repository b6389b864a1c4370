namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Common.Collections;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetEntryFilesByEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private DictionaryWrapper<long, EntryFile> _returnField;
        
        internal GetEntryFilesByEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this._returnField = ((DictionaryWrapper<long, EntryFile>)(results[0]));
        }
        
        public DictionaryWrapper<long, EntryFile> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this._returnField;
            }
        }
    }
}
