namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;

        internal GetTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public GetTemplateResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((GetTemplateResponse)(this.results[0]));
            }
        }
    }
}
