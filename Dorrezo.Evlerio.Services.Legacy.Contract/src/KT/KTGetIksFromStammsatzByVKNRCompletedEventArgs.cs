namespace Dorrezo.Evlerio.Services.Legacy.Contract.KT
{
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.KT;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Der Abreuf-Completed für die KTGetIksFromStammsatzByVKNR-Methode
    /// </summary>
    [GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    [ToolboxItem(false)]
    [DesignerCategory("code")]
    public class KTGetIksFromStammsatzByVKNRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal KTGetIksFromStammsatzByVKNRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Die Aufrufergebnisse der KTGetIksFromStammsatzByVKNR-Methode
        /// </summary>
        public Dorrezo.Evlerio.Beo.KT.KTIk[] Result
        {
            get
            {
                base.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.KT.KTIk[])(this.results[0]));
            }
        }
    }
}
