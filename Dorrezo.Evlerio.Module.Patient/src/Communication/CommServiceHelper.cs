/*
 * Answers whether a connector is configured by asking an ICommunicationService from the client
 * service manager, which the static constructor fetches first.
 */
using Dorrezo.Evlerio.Client.Services;


namespace Dorrezo.Evlerio.Module.Patient.Communication
{
	public class CommServiceHelper
	{
		static CommServiceHelper() 
		{
			InitCommServiceHelper();
		}


		private static void InitCommServiceHelper() 
		{
			_CommService = Client.Services.ServiceManager.GetService<ICommunicationService>();
		}

		#region Private Data

		static ICommunicationService _CommService = null;

		#endregion //Private Data

		
		#region Public Methods

		/// <summary>
		/// Checks if any Connector is configured or not.
		/// </summary>
		/// <returns></returns>
		public static bool IsConnectorConfigured()
		{
			// If no service was found at type load, the lookup is retried on each call; if it
			// still fails, the answer is false.
			if( _CommService == null ) 
			{
				InitCommServiceHelper();
			}

			if( _CommService != null )
				return _CommService.IsConnectorConfigured();
			else
				return false;
		}
		#endregion //Public Methods

	}
}
