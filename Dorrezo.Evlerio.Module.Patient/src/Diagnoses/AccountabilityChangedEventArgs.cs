using System;

using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
	/// <summary>
	/// Provides the event data for the AccountabilityChanged event.
	/// </summary>
	public class AccountabilityChangedEventArgs : EventArgs
	{
		#region Properties

		/// <summary>
		/// Gets and sets the permanent diagnosis.
		/// </summary>
		public PermanentDiagnosis PermDiagnosis
		{
			get; set;
		}

		/// <summary>
		/// Gets and sets the schein diagnosis.
		/// </summary>
		public ScheinDiagnosis SchDiagnosis
		{
			get; set;
		}

		/// <summary>
		/// Gets and sets whether the item is updated as accountable or not.
		/// </summary>
		public bool IsAccountable
		{
			// False marks the diagnosis as no longer accountable.
			get; set;
		}

		#endregion 

        #region Construction

        /// <summary>
        /// All properties stay at their defaults until the raiser sets them, so either diagnosis
        /// may be null.
        /// </summary>
        public AccountabilityChangedEventArgs()
        {
        }
        #endregion 
	}
}
