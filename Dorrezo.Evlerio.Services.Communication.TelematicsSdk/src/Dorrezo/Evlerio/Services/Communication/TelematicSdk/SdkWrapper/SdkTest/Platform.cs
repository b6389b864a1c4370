/*
 * Stands in for the SDK platform behind ISdkPlatform, holding a plain object where a core platform
 * would be and handing it to the SdkTest managers it builds. The contract manager is built lazily
 * on the first read of ContractManager. HealthRecordManager returns null until
 * CreateHealthRecordManager has run. UserManager stays null because CreateUserManager does
 * nothing, and Configuration only stores what is assigned to it.
 */
using System;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.Telematics;
namespace Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper.SdkTest
{
	public class Platform : ISdkPlatform
	{

		// SDK CORE PLATFORM
		private object _Platform = new object() ;

		// THE SDK PLATFORM CONFIGURATION
		private Dorrezo.Communication.IConfiguration _SdkConfig;

		// THE CONTRACT MANAGER INTERFACE
		private IContractManager _ContractManager;

		// THE HEALTH RECORD MANAGER INTERFACE
		private IHealthRecordManager _HealthRecordManager;

		// THE USER MANAGER INTERFACE
		private IUserManager _UserManager;

		public IContractManager ContractManager {
			get {
				if(_ContractManager == null) {
					_ContractManager = new Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest.ContractManager(_Platform);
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

		public IUserManager UserManager {
			get {
				return _UserManager;
			}
		}

		public IConfiguration Configuration {
			get {
				return _SdkConfig;
			}

			set {
				_SdkConfig = value;
			}
		}

		public Platform() {

		}

		public System.Exception CreateException(Exception inner_exception)
		{
			// Hands back the given exception itself instead of wrapping it, so the catch blocks in
			// SdkFacade throw the caught exception object again.
			return inner_exception;
		}

		public void CreateHealthRecordManager(Dorrezo.Communication.ICredential Credential, Dorrezo.Communication.LifeSensor.UserMapping Usermap)
		{
			try {
				_HealthRecordManager = new Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest.HealthRecordManager(this._Platform, Credential, Usermap);
			}
			catch(Exception ex) {
				// Failures in the manager constructor, such as its null guards, become an
				// SdkException that carries only the original message text.
				throw new SdkException("Platform.CreateHealthRecordManager failed:" + ex.Message);
			}

		}

		public void CreateUserManager(Dorrezo.Communication.ICredential Credential)
		{
		}

	}
}
