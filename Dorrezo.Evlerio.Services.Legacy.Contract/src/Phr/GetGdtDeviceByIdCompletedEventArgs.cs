namespace Dorrezo.Evlerio.Services.Legacy.Contract.Phr {
    using System;
    using System.ComponentModel;
    using Dorrezo.Evlerio.Beo.Phr;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetGdtDeviceByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private GdtDevice _returnField;

        internal GetGdtDeviceByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this._returnField = ((GdtDevice)(results[0]));
        }
        
        public GdtDevice Result {
            get {
                this.RaiseExceptionIfNecessary();
                return this._returnField;
            }
        }
    }
}
