namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListAllKnownFormsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        
        private object[] results;

        internal ListAllKnownFormsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        public ListAllKnownFormsResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ListAllKnownFormsResponse)(this.results[0]));
            }
        }
    }
}
