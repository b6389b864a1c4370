/*
 * Carries the Schein that was just added; the constructor rejects null, so AddedSchein is never
 * null on a constructed instance.
 */
using System;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: ScheinAdded
	/// </summary>
	public class ScheinAddedEventArgs : EventArgs
	{
		#region Private Members

		/// <summary>
		/// Set once in the constructor and never changed afterwards.
		/// </summary>
		private Schein _AddedSchein;

		#endregion //Private Members
		
		#region Public Properties
		
		public Schein AddedSchein 
		{
			get { return _AddedSchein; }
		}

		#endregion //Public Properties

		#region Constructor

		public ScheinAddedEventArgs(Schein addedSchein)
		{
			if (addedSchein == null)
			{
				throw new ArgumentNullException("addedSchein");
			}
			_AddedSchein = addedSchein;
		}

		#endregion //Constructor
	}
}
