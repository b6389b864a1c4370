/*
 * Maps an environment number to an SDK wrapper and returns a new instance on each call. 1 selects
 * the simulation wrapper, while 0 and any other value fall back to SdkuWrapper.
 */
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest;
namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper
{
	public class SdkWrapperFactory {

		//SDKKFACADE TO SDKWRAPPER TO SDK FRAMEWORK CHANNEL

		public static ISdkWrapper GetWrapper(int Environment)
		{
			switch(Environment) {
				case 0: {           // Production mode
						return new SdkuWrapper();


					}
				case 1: {           // Simulation mode
						return new SdkTestWrapper();

					}
				default: {
						return new SdkuWrapper();
					}
			}
		}
	}
}
