/*
 * Carries the ID of a reactivated Schein and lazily resolves the Schein itself. Built from an ID,
 * the object is fetched through the Schein management service on first read and cached; built from
 * a Schein, the ID is copied from it and no lookup happens.
 */
using System;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: ScheinReactivated
	/// </summary>
	public class ScheinReactivatedEventArgs : EventArgs
	{
		#region Private Members

		private long _ScheinID;
		private Beo.ScheinManagement.Schein _Schein = null;

		#endregion //Private Members

		#region Public Properties

		public long ScheinID
		{
			get { return _ScheinID; } 
		}

		public Beo.ScheinManagement.Schein Schein
		{
			get
			{
				// If the service is unavailable or returns null, nothing is cached and each later
				// read retries.
				if (_Schein == null)
				{
					//lazy loading
					IScheinManagementService service = ServiceManager.GetService<IScheinManagementService>();
					if (service != null)
					{
						_Schein = service.GetScheinByID(_ScheinID);
					}
				}
				return _Schein;
			}
		}

		#endregion //Public Properties

		#region Constructor

		public ScheinReactivatedEventArgs(long scheinID)
		{
			// IDs below 1, that is zero or negative, throw ArgumentOutOfRangeException.
			if (scheinID < 1)
			{
				throw new ArgumentOutOfRangeException("scheinID");
			}
			_ScheinID = scheinID;
		}

		public ScheinReactivatedEventArgs(Beo.ScheinManagement.Schein schein)
		{
			if (schein == null)
			{
				throw new ArgumentNullException("schein");
			}
			_ScheinID = schein.ScheinId;
			_Schein = schein;
		}

		#endregion //Constructor
	}
}
