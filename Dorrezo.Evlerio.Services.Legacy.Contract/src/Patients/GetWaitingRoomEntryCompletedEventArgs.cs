namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients {
    using System;
    using System.Dynamic;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
    using Dorrezo.Common.DataContainer;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWaitingRoomEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWaitingRoomEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WaitingRoomEntry Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WaitingRoomEntry)(this.results[0]));
            }
        }
    }
}
