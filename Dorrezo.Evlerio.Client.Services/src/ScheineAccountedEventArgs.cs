/*
 * Carries the IDs of the Scheine that were accounted, as a read-only property over the collection.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: ScheineAccounted
	/// </summary>
	public class ScheineAccountedEventArgs : EventArgs
	{
		#region Private Members

		private ICollection<Int64> _AccountedScheinIds;

		#endregion //Private Members

		#region Constructor

		public ScheineAccountedEventArgs(ICollection<Int64> accountedScheinIds)
		{
			// A null argument becomes an empty list, so AccountedScheinIds is never null; a
			// non-null collection is kept as the same instance, not copied.
			if (accountedScheinIds == null)
			{
				accountedScheinIds = new List<long>();
			}
			_AccountedScheinIds = accountedScheinIds;
		}

		#endregion //Constructor
		
		#region Public Properties
		
		public ICollection<Int64> AccountedScheinIds
		{
			get { return _AccountedScheinIds; }
		}		

		#endregion //Public Properties
	}
}
