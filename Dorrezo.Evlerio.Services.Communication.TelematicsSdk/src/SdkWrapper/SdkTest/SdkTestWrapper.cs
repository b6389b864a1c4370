/*
 * Simulation wrapper that builds the SdkTest platform and an SdkTestConfiguration lazily on first
 * read, so both properties return an object again even after being set to null.
 */
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest
{
	public class SdkTestWrapper : ISdkWrapper
	{

		private ISdkPlatform _Platform;
		private Dorrezo.Communication.IConfiguration _SdkConfig;

		public ISdkPlatform Platform {
			get {
				if(_Platform == null) {
					_Platform = new Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper.SdkTest.Platform();
				}
				return _Platform;
			}
			set {
				_Platform = value;
			}
		}

		public Dictionary<string, string> GetPossibleValues(SValues Property) {
			// Returns null, unlike the test health record manager, which returns an empty
			// dictionary.
			return null;
		}

		public Dorrezo.Communication.IConfiguration SdkConfig {
			get {
				if(null == _SdkConfig) {
					// This config is separate from the platform's own Configuration, which stays
					// null until something assigns it.
					_SdkConfig = new SdkTestConfiguration();
				}
				return _SdkConfig;
			}
			set {
				_SdkConfig = value;
			}
		}

		public void SetConfigurationOptions(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont) {
		}
	}
}
