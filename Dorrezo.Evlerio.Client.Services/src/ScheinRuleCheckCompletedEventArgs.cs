/*
 * Reports the outcome of a rule check for one Schein: the list of error messages and the Schein's
 * ID. Both are stored as passed, with no null or range check, and the list is the caller's own
 * instance.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: ScheinRuleCheckCompleted
	/// </summary>
	public class ScheinRuleCheckCompletedEventArgs : EventArgs
	{
		#region Private Members

		private List<ErrorMessage> _Errors;
		private long _ScheinId;

		#endregion

		#region Public Properties

		public List<ErrorMessage> Errors
		{
			get { return _Errors; }
		}

		public long ScheinId
		{
			get { return _ScheinId; }
		}

		#endregion

		#region Constructors

		public ScheinRuleCheckCompletedEventArgs(List<ErrorMessage> errors, long scheinId)
		{
			_Errors = errors;
			_ScheinId = scheinId;
		}

		#endregion
	}
}
