/*
 * Holds one connectivity check result: separate ConnectivityStatus values for sending and
 * receiving, plus free-text ResultDetails.
 */
#pragma warning disable 1591
namespace SOLVORO.Evlerio.Services.Communication.Contract
{	
	public class MedicalMessageConnectivityStatus
	{	
		public MedicalMessageConnectivityStatus()
		{
		}


        public ConnectivityStatus ConnectivityOnSend { get; set; }
        public ConnectivityStatus ConnectivityOnReceive { get; set; }
        public string ResultDetails { get; set; }
	}
}
#pragma warning restore 1591
