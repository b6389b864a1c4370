namespace Dorrezo.Evlerio.Services.Legacy.Contract.KT
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.KT;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    /// <summary>
    /// Der Abreuf-Completed für die KTGetKostentraegerByStammsatzID-Methode
    /// </summary>
    [GeneratedCode("icwwsdl", "1.2.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class KTGetKostentraegerByStammsatzIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal KTGetKostentraegerByStammsatzIDCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Die Aufrufergebnisse der KTGetKostentraegerByStammsatzID-Methode
        /// </summary>
        public Dorrezo.Evlerio.Beo.KT.Kostentraeger Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.KT.Kostentraeger)(this.results[0]));
            }
        }
    }
}
