namespace Dorrezo.Evlerio.Client
{
	using System.Threading;

	public interface IWebServiceClientDecorator
	{
		/// <summary>
		/// The URL to invoke.
		/// </summary>
		string Url { get; set; }

		/// <summary>
		/// The unit is not fixed by this interface.
		/// </summary>
		int Timeout { get; set; }


		object[] Invoke(string  methodName, object[] parameters);


		/// <summary>
		/// The callback gets the result together with userState, which is also the handle for
		/// CancelAsync.
		/// </summary>
		void InvokeAsync(string  methodName,  object[] parameters,  SendOrPostCallback  callback , object userState);

		// CancelAsync is only defined for the first interface in the chain 
		// and will fail when called on deeper object in the chain.

		void CancelAsync(object  userState);
	}
}
