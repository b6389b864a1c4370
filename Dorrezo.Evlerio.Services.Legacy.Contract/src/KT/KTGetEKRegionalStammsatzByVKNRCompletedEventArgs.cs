/*
 * Carries the outcome of an asynchronous KTGetEKRegionalStammsatzByVKNR call: the constructor
 * keeps the raw result array next to the base class's error, cancellation and user state, and
 * Result checks that state before casting the first element.
 */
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

    /// <summary>
    /// Der Abreuf-Completed für die KTGetEKRegionalStammsatzByVKNR-Methode
    /// </summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public class KTGetEKRegionalStammsatzByVKNRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal KTGetEKRegionalStammsatzByVKNRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Die Aufrufergebnisse der KTGetEKRegionalStammsatzByVKNR-Methode
        /// </summary>
        public Dorrezo.Evlerio.Beo.KT.KTStammsatz Result
        {
            get
            {
                // Throws if the call failed or was cancelled, so the cast below only runs on a
                // completed call.
                base.RaiseExceptionIfNecessary();
                // Needs at least one element, holding a KTStammsatz or null.
                return ((Dorrezo.Evlerio.Beo.KT.KTStammsatz)(this.results[0]));
            }
        }
    }
}
