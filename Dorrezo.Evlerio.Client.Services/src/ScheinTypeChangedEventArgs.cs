/*
 * Carries the Schein type that was newly selected, stored as passed and exposed read-only.
 */
using System;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: ScheinTypeChanged
	/// </summary>
	public class ScheinTypeChangedEventArgs : EventArgs
	{
		#region Private Members

		/// <summary>
		/// Set only by the constructor.
		/// </summary>
		private ScheinType _SelectedScheinType;

		#endregion //Private Members

		#region Public Properties

		public ScheinType SelectedScheinType
		{
			get { return _SelectedScheinType; }
		}

		#endregion //Public Properties
		
		#region Constructor

		public ScheinTypeChangedEventArgs(ScheinType selectedScheinType)
		{
			// Stored without any validation of the passed value.
			_SelectedScheinType = selectedScheinType;
		}
		
		#endregion //Constructor
	}
}
