namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeleteRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;

        internal DeleteRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public DeleteRecordResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((DeleteRecordResponse)(this.results[0]));
            }
        }
    }
}
