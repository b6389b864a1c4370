using System; 

namespace Dorrezo.Evlerio.Client.Services.ExternalMsgService
{
	/// <summary>
	/// Event arguments for the event: ExternalMsgEventArgs
	/// </summary>
	public class ExternalMsgEventArgs : EventArgs
	{
		#region Private Members

		private IExternalMessage _Message;
		private ExternalMsgCallbackDelegate _Callback;

		#endregion

		#region Constructor
		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public ExternalMsgEventArgs(IExternalMessage message, ExternalMsgCallbackDelegate callback)
		{
			_Message = message;
			_Callback = callback;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// ExternalMessage to process.
		/// </summary>
		public IExternalMessage Message
		{
			get { return _Message; }
		}

		/// <summary>
		/// Callback method for the message process.
		/// </summary>
		public ExternalMsgCallbackDelegate Callback
		{
			get { return _Callback; }
		}

		#endregion

	}
}
