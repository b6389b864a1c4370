using System;
using System.Xml.Serialization;
using System.Web.Services;
using System.Diagnostics;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Ops;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
    /// <summary>
    /// The GetAllOpsOfPatientCompletedEventArgs class.
    /// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAllOpsOfPatientCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAllOpsOfPatientCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        public Dorrezo.Evlerio.Beo.Ops.PatientOps[] Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((Dorrezo.Evlerio.Beo.Ops.PatientOps[])(this.results[0]));
            }
        }
    }
}
