using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Diagnostics;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
    /// <summary>
    /// The GetTop10OpsByUserCompletedEventArgs class.
    /// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetTop10OpsByUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetTop10OpsByUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        public Dorrezo.Evlerio.Beo.Ops.Ops[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Ops.Ops[])(this.results[0]));
            }
        }
    }
}
