namespace Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft {
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using Dorrezo.Evlerio.Beo.MutterKindPaket;
    using Dorrezo.Evlerio.Beo.Phr;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetHueftSonoCDACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHueftSonoCDACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlDocument Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlDocument)(this.results[0]));
            }
        }
    }
}
