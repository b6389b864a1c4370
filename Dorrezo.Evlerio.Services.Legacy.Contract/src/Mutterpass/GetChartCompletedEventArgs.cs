namespace Dorrezo.Evlerio.Services.Legacy.Contract.Mutterpass {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml;
    using System.ServiceModel;
    using Dorrezo.Common;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Beo.Phr;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetChartCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetChartCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public XmlDocument Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((XmlDocument)(this.results[0]));
            }
        }
    }
}
