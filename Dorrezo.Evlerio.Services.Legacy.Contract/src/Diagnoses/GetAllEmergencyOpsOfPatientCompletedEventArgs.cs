using System;
using System.ComponentModel;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.EmergencyManagement;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
    /// <summary>
    /// The GetAllEmergencyOpsOfPatientCompletedEventArgs class.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class GetAllEmergencyOpsOfPatientCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal GetAllEmergencyOpsOfPatientCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
		{
			this.results = results;
		}

        /// <summary>
        /// Gets the result.
        /// </summary>
        public EmergencyDiagnosisOps[] Result
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((EmergencyDiagnosisOps[])(this.results[0]));
			}
		}
	}
}
