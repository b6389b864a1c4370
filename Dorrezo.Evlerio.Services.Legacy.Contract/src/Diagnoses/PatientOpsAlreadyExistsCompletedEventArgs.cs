using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
	/// <summary>
	/// The PatientOpsAlreadyExistsCompletedEventArgs class.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class PatientOpsAlreadyExistsCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal PatientOpsAlreadyExistsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
		{
			this.results = results;
		}

        /// <summary>
        /// Gets the result.
        /// </summary>
		public bool Result
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((bool)(this.results[0]));
			}
		}
	}
}
