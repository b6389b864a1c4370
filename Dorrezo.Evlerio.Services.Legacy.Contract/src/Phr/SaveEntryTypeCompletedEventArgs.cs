namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Dorrezo.Common.Collections;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SaveEntryTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private long _returnField;

        internal SaveEntryTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this._returnField = ((long)(results[0]));
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this._returnField;
            }
        }
    }
}
