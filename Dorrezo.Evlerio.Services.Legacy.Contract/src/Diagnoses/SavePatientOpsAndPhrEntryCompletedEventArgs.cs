using System;
using System.ComponentModel;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses
{
	/// <summary>
	/// The SavePatientOpsAndPhrEntryCompletedEventArgs class.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class SavePatientOpsAndPhrEntryCompletedEventArgs : AsyncCompletedEventArgs
	{
		private object[] results;

		internal SavePatientOpsAndPhrEntryCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState)
		{
			this.results = results;
		}

		/// <summary>
		/// Gets the result.
		/// </summary>
		public Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry Result
		{
			get
			{
				this.RaiseExceptionIfNecessary();
				return ((Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry)(this.results[0]));
			}
		}
	}
}
