using System;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: WoundDocCallback
	/// </summary>
	public class WoundDocCallbackArgs : EventArgs
	{
		private long _Id;

		/// <summary>
		/// The ID is stored without checks.
		/// </summary>
		public WoundDocCallbackArgs(long id)
		{
			_Id = id;
		}

		public long Id
		{
			get { return _Id; }
		}
	}
}
