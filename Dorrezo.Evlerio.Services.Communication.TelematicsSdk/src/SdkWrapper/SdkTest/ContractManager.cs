/*
 * Test contract manager that keeps the platform object it is given and accepts contract data
 * without reading it, so reading contract data through the test platform changes nothing.
 */
using System;
using Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.Telematics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest
{
	public class ContractManager : IContractManager
	{
		private Object _Platform;

		public ContractManager(Object Platform)
		{
			_Platform = Platform;
		}

		public void ContractData(Dorrezo.Communication.Data.ContractData cd)
		{
			try {
			}
			catch(Exception) {
			}
		}
	}
}
