using System;
using System.Web.Services;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Import.Contract
{
    [System.CodeDom.Compiler.GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void ImportPatientDataCompletedEventHandler(object sender, ImportPatientDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImportPatientDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ImportPatientDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ImportResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary( );
                return ((ImportResponse)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void ImportParticipantDataCompletedEventHandler(object sender, ImportParticipantDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ImportParticipantDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal ImportParticipantDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ParticipantImportResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((ParticipantImportResponse)(this.results[0]));
            }
        }
    }
}
