using System;
using Dorrezo.FormDesigner.FormElements.Localization;

namespace Dorrezo.FormDesigner.FormElements.Diagnoses
{
	/// <summary>
	///     Simple class designed for use by the IDiagnosesSelector
	///     control when an assigned event has been fired.
	/// </summary>
	public class DiagnosisAssignedEventArgs : EventArgs
	{
		#region Data

		FormDiagnosis _AssignedDiagnosis;

		#endregion

		#region Construction

		/// <summary>
		///     Constructor for the DiagnosisAssignedEventArgs object.
		/// </summary>
		/// <param name="diag">
		///     Specific diagnosis that has been assigned
		///     (cannot be null).
		/// </param>
		public DiagnosisAssignedEventArgs(FormDiagnosis diag)
		{
			// The assigned diagnosis is required, so AssignedDiagnosis is never null for any
			// instance of these arguments.
			if (diag == null)
				throw new ArgumentNullException("diag");
			_AssignedDiagnosis = diag;
		}

		#endregion

		#region Exposed Properties

		/// <summary>
		///     The FormDiagnosis info that fired the related
		///     Diagnosis assignment event.
		/// </summary>
		public FormDiagnosis AssignedDiagnosis
		{
			get
			{
				return _AssignedDiagnosis;
			}
		}

		#endregion
	}
}
