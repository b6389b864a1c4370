/*
 * Carries the ID of an updated Schein, optionally the audit result logs from the update, and
 * resolves the Schein lazily. The four constructors pair an ID or a Schein with or without logs;
 * from a Schein the ID is copied and no lookup happens, from an ID the Schein is fetched on first
 * read and cached.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: ScheinUpdated
	/// </summary>
	public class ScheinUpdatedEventArgs : EventArgs
	{
		#region Private Members

		private long _ScheinID;
		private Schein _Schein = null;
		private IList<AuditResultLog> _AuditResultLogs;

		#endregion //Private Members

		#region Public Properties

		/// <summary>
		/// Unlike the other members this can be set after construction; it stays null when a
		/// constructor without logs is used.
		/// </summary>
		public IList<AuditResultLog> AuditResultLogs
		{
			get { return _AuditResultLogs; }
			set { _AuditResultLogs = value; }
		}

		public long ScheinID
		{
			get { return _ScheinID; }
		}

		public Schein Schein
		{
			get
			{
				// A missing service or a null result leaves nothing cached, so the next read
				// retries.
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

		public ScheinUpdatedEventArgs(long scheinID)
		{
			if (scheinID < 1)
			{
				throw new ArgumentOutOfRangeException("scheinID");
			}
			_ScheinID = scheinID;
		}

		public ScheinUpdatedEventArgs(long scheinID, IList<AuditResultLog> auditResultLogs)
		{
			// Same range check as the ID-only constructor: IDs below 1 throw.
			if (scheinID < 1)
			{
				throw new ArgumentOutOfRangeException("scheinID");
			}
			_ScheinID = scheinID;
			_AuditResultLogs = auditResultLogs;
		}

		public ScheinUpdatedEventArgs(Schein schein)
		{
			if (schein == null)
			{
				throw new ArgumentNullException("schein");
			}
			_ScheinID = schein.ScheinId;
			_Schein = schein;
		}

		public ScheinUpdatedEventArgs(Schein schein, IList<AuditResultLog> auditResultLogs)
		{
			if (schein == null)
			{
				throw new ArgumentNullException("schein");
			}
			_ScheinID = schein.ScheinId;
			_Schein = schein;
			_AuditResultLogs = auditResultLogs;
		}

		#endregion //Constructor
	}
}
