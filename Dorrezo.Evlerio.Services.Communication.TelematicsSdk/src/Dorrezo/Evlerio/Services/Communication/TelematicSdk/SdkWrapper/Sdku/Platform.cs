/*
 * Wraps a CyriVik core platform behind ISdkPlatform. Each constructor builds one PlatformClass
 * instance, and a supplied configuration is copied into the platform's own configuration key by
 * key and then applied. The contract, health record and user managers all receive that same core
 * platform. The contract manager is built lazily on its first read, while the health record and
 * user managers exist only after their Create methods succeed, so those properties return null
 * before then. Assigning Configuration applies the new settings to the live platform at once.
 * Exceptions are built from the platform's last error through SdkuExceptionFactory.
 */
using System;
using Dorrezo.Communication;
using Dorrezo.Communication.Sdk;
using CyriVik;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;
using Dorrezo.Common;
using Dorrezo.Communication.LifeSensor;

namespace Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper.Sdku
{
	using IUserManager = Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.IUserManager;
	using IContractManager = Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.IContractManager;
	using IHealthRecordManager = Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.IHealthRecordManager;
	public class Platform : ISdkPlatform
	{

		// SDK CORE PLATFORM
		private CyriVik.Platform _Platform;

		// THE SDK PLATFORM CONFIGURATION
		private Dorrezo.Communication.IConfiguration _SdkConfig;

		// THE CONTRACT MANAGER INTERFACE
		private Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.IContractManager _ContractManager;

		// THE HEALTH RECORD MANAGER INTERFACE
		private Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.IHealthRecordManager _HealthRecordManager;

		// THE USER MANAGER INTERFACE
		private Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.IUserManager _UserManager;

		public IUserManager UserManager {
			get {
				return _UserManager;
			}
		}


		public IContractManager ContractManager {
			get {
				if(_ContractManager == null) {
					_ContractManager = new Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku.ContractManager(_Platform);
				}
				return _ContractManager;
			}
			set {
			}
		}

		public IHealthRecordManager HealthRecordManager {
			get {
				return _HealthRecordManager;
			}
		}

		public Dorrezo.Communication.IConfiguration Configuration {
			get {

				return _SdkConfig;
			}

			set {
				_SdkConfig = value;
				// Pushes the new settings into the platform that already exists, so the change
				// takes effect at once and not only at the next construction.
				SdkConfigApply(_Platform);
			}
		}

		public Platform()
		{
			CreatePlatform();
		}

		public Platform(SdkConfiguration SdkConfig)
		{
			// The config is stored before CreatePlatform runs, so CreatePlatform sees a non-null
			// value and applies it to the new platform instead of recording the default.
			_SdkConfig = SdkConfig;
			this.CreatePlatform();
		}

		private void CreatePlatform()
		{
			try {
				// Keeps a second core platform from being built if CreatePlatform runs again on
				// this instance.
				if(_Platform == null) {

					_Platform = new PlatformClass();

					// APPLY CONFIGURATON 
					if(_SdkConfig != null) {
						SdkConfigApply(_Platform);
					}
					else {
						// With no config supplied, the platform keeps its own settings. The
						// default SdkuConfiguration is only recorded and not applied, so
						// Configuration reads back a non-null object right after construction.
						_SdkConfig = new Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku.SdkuConfiguration(true);
					}
				}
			}
			catch(Exception ex) {
				// Any failure here, including one inside SdkConfigApply, surfaces as an
				// SdkException carrying only the original message text.
				throw new SdkException("Error in SdkWrapper.Platform.CreatePlatform() failed " + ex.Message);
			}
		}

		// WEAK CHECKING WHICHCONFIG TYPE: MIGRATION REASONS
		public void SdkConfigApply(CyriVik.Platform Platf)
		{
			// SDK WRAPPER CONFIGURATION
			if(this._SdkConfig is SdkuConfiguration) {
				// Both config types are copied the same way, with each key of the config
				// dictionary written through setProperty. Any other IConfiguration type copies
				// nothing, and only Apply runs.
				SdkuConfiguration SDKWrap = _SdkConfig as SdkuConfiguration;
				foreach(string SDKkey in SDKWrap.config.Keys) {
					Platf.Configuration.setProperty(SDKkey, SDKWrap.config[SDKkey]);
				}
			}
			else if(this._SdkConfig is Dorrezo.Communication.Sdk.SdkConfiguration) {
				Dorrezo.Communication.Sdk.SdkConfiguration SDK = _SdkConfig as Dorrezo.Communication.Sdk.SdkConfiguration;
				foreach(string SDKkey in SDK.config.Keys) {
					Platf.Configuration.setProperty(SDKkey, SDK.config[SDKkey]);
				}
			}
			// Apply runs after every property is set, so the platform takes the full set in one
			// step. It also runs when no key was copied.
			Platf.Configuration.Apply();
		}
		public void CreateHealthRecordManager(Dorrezo.Communication.ICredential Credential, Dorrezo.Communication.LifeSensor.UserMapping Usermap)
		{
			try {
				// The new manager shares this instance's core platform and whatever configuration
				// was applied to it. Calling this again replaces the previous manager.
				_HealthRecordManager = new Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku.HealthRecordManager(this._Platform, Credential, Usermap);
			}
			catch(Exception ex) {
				throw new SdkException("Platform.CreateHealthRecordManager failed:" + ex.Message);
			}

		}

		public void CreateUserManager(Dorrezo.Communication.ICredential Credential)
		{
			try {
				// Like the health record manager, the user manager is bound to the same core
				// platform and replaces any earlier one.
				_UserManager = new Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku.UserManager(this._Platform, Credential);
			}
			catch(Exception ex) {
				throw new SdkException("Platform.CreateUserManager failed:" + ex.Message);
			}

		}

		public System.Exception CreateException(Exception inner_exception)
		{
			// The exception combines the core platform's LastError at the time of the call with
			// the caught exception.
			return SdkuExceptionFactory.CreateException(_Platform.LastError, inner_exception);
		}
	}
}
