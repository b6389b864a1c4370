using System;

namespace Dorrezo.Evlerio.Client.Services
{
	/// <summary>
	/// Event arguments for the event: TextEditorSaved
	/// </summary>
	public class TextEditorSavedEventArgs : EventArgs
	{
		private long _Id;

		public long Id
		{
			get { return _Id; }
		}

		/// <summary>
		/// The ID is stored without checks.
		/// </summary>
		public TextEditorSavedEventArgs(long id)
		{
			_Id = id;
		}
	}
}
