/*
 * Gives callers one entry point to the telematics SDK. Each method reaches the platform through
 * the ISdkWrapper chosen at construction: one passed in, a default SdkuWrapper, or one that
 * SdkWrapperFactory picks from an environment number. CreateHealthRecordManager and
 * CreateUserManager build the platform's managers from a TelematicsContainer's account
 * credentials, and they must run before the entry and user methods can reach those managers. Most
 * data methods convert failures with the platform's CreateException. SdkRepeatException is instead
 * rethrown as a new SdkRepeatException, and the two delete methods turn any failure into false.
 */
using System;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using System.Collections.ObjectModel;
using Dorrezo.Communication.LifeSensor;
using Dorrezo.Evlerio.Services.Communication;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk
{
	/// <summary>
	/// The facade keeps this type through its catch blocks rather than converting it with
	/// CreateException, so callers can catch it separately.
	/// </summary>
	public sealed class SdkRepeatException : ApplicationException
	{
		public SdkRepeatException(String message)
			: base(message)
		{
		}

		public SdkRepeatException(String message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	//SDKKFACADE TO SDKWRAPPER TO SDK FRAMEWORK CHANNEL
	public class SdkFacade : IDisposable
	{
		private ISdkWrapper _SdkWrapper;

		/// <summary>
		/// Set only by the environment constructor; with the other constructors it stays 0.
		/// </summary>
		private int _Environment;

		/// <summary>
		/// Uses the same wrapper type that SdkWrapperFactory returns for environment 0.
		/// </summary>
		public SdkFacade() : this(new SdkuWrapper()) {}

		public SdkFacade(ISdkWrapper SdkWrapper) {
			Guard.ArgumentNotNull(SdkWrapper, "SdkFacade.SdkWrapper must not be null");
			_SdkWrapper = SdkWrapper;
		}

		/// <summary>
		/// The factory returns a new wrapper for every integer. For example, 1 gives
		/// SdkTestWrapper, while 0, 2 or -1 give SdkuWrapper.
		/// </summary>
		public SdkFacade(int Environment) {
			_Environment = Environment;
			// The factory picks the wrapper that matches the given environment.
			_SdkWrapper = SdkWrapperFactory.GetWrapper(Environment);
		}

		public void SetConfig(Dorrezo.Communication.IConfiguration Sdkconfig) {
			Dorrezo.Common.Guard.ArgumentNotNull(_SdkWrapper, "SdkFacade._SdkWrapper is null");
			// This goes through the platform's Configuration setter, which on the Sdku platform
			// applies the settings to the live SDK at once.
			_SdkWrapper.Platform.Configuration = Sdkconfig;
		}

		public void SetConfig(TelematicsContainer TeleCont) {
			Dorrezo.Common.Guard.ArgumentNotNull(_SdkWrapper, "SdkFacade._SdkWrapper is null");
			// Hands the whole container to the wrapper, which decides which options to use;
			// SdkTestWrapper ignores it.
			_SdkWrapper.SetConfigurationOptions(TeleCont);
			return;
		}

		public Dorrezo.Communication.IConfiguration GetConfig() {
			Dorrezo.Common.Guard.ArgumentNotNull(_SdkWrapper, "SdkFacade._SdkWrapper is null");
			return _SdkWrapper.Platform.Configuration;
		}

		public void ReadContractData(ContractData cd)
		{
			Dorrezo.Common.Guard.ArgumentNotNull(_SdkWrapper, "SdkFacade._SdkWrapper is null");
			// Both Platform classes create the contract manager on first access, so no create call
			// is needed before this.
			_SdkWrapper.Platform.ContractManager.ContractData(cd);
		}

		//GET COMMUNICATION INTERFACE 
		//INTERFACE FOR PLATFORM CONNECTION
		public ISdkPlatform GetPlatform() {
			return _SdkWrapper.Platform;
		}

		public void FreePlatform() {
			// Drops the wrapper's platform. With SdkTestWrapper, the next Platform read builds a
			// new one, so managers created earlier are gone and must be created again.
			_SdkWrapper.Platform = null;
		}

		//CHECK OWNERSHIP AND DELETE ENTRY
		public bool CheckOwnershipAndDeleteEntry(TelematicsContainer TeleCont, HealthRecordEntryType entryType, string entryId)
		{
			bool ret = false;
			try {
				// Deletes only when the entry exists and passes the owner test against the
				// container's EhrAccountId. Otherwise, or on any exception, the method returns
				// false.
				if(_SdkWrapper.Platform.HealthRecordManager.TestIfEntryExistsAndIsChangedByOwnerId(entryType, entryId, TeleCont.Account.EhrAccountId)) {
					ret = _SdkWrapper.Platform.HealthRecordManager.DeleteEntry(entryType, entryId);
				}
			}
			catch {
				ret = false;
			}
			return ret;
		}

		//DELETE ENTRY, NO OWNERSHIP CHECK
		public bool DeleteEntryWithoutOwnershipCheck(TelematicsContainer TeleCont, HealthRecordEntryType entryType, string entryId)
		{
			bool ret = false;
			try {
				// Skips the existence and owner test and returns the manager's own result, or
				// false on any exception. TeleCont is not read.
				ret = _SdkWrapper.Platform.HealthRecordManager.DeleteEntry(entryType, entryId);
			}
			catch {
				ret = false;
			}
			return ret;
		}

		public void Export(TelematicsContainer TeleCont, BaseHealthRecordEntry aBaseHealthRecordEntry, bool AsNew)
		{
			try {
				_SdkWrapper.Platform.HealthRecordManager.Save(TeleCont, aBaseHealthRecordEntry, AsNew);
			}
			catch(SdkRepeatException ex) {
				// Rebuilding the exception keeps its type so the caller can still catch it
				// separately, but only the message is carried over.
				throw new SdkRepeatException(ex.Message);
			}
			catch(Exception ex) {
				// Lets the platform turn the failure into its own exception type. With the SdkTest
				// platform, the caught exception itself is thrown again.
				throw _SdkWrapper.Platform.CreateException(ex);
			}
		}

		public byte[] LoadDocumentBinaryData(string EntryId)
		{
			try {
				return _SdkWrapper.Platform.HealthRecordManager.LoadDocumentBinaryData(EntryId);
			}
			catch(SdkRepeatException ex) {
				throw new SdkRepeatException(ex.Message);
			}
			catch(Exception ex) {
				throw _SdkWrapper.Platform.CreateException(ex);
			}
		}

		//FIND HEALTH RECORD ENTRIES
		public Collection<IHealthRecordEntry> Find(HealthRecordEntryType EntryType) {
			try {
				return _SdkWrapper.Platform.HealthRecordManager.Find(EntryType);
			}
			catch(SdkRepeatException ex) {
				throw new SdkRepeatException(ex.Message);
			}
			catch(Exception ex) {
				throw _SdkWrapper.Platform.CreateException(ex);
			}
		}

		public Person[] FindAccessibleUsers(HealthRecordQuery Query)
		{
			try {
				return _SdkWrapper.Platform.UserManager.FindAccessibleUsers(Query);
			}
			catch(SdkRepeatException ex) {
				throw new SdkRepeatException(ex.Message);
			}
			catch(Exception ex) {
				throw _SdkWrapper.Platform.CreateException(ex);
			}
		}

		//CHECK IF ENTRY EXISTS
		public Boolean TestIfEntryExists(HealthRecordEntryType entryType, String entryId)
		{
			// No try block here, so exceptions reach the caller unconverted.
			// CreateHealthRecordManager must have run first.
			return _SdkWrapper.Platform.HealthRecordManager.TestIfEntryExists(entryType, entryId);
		}

		//CREATE USERMANAGER
		public Boolean CreateUserManager(TelematicsContainer TeleCont)
		{
			try {
				// Credentials are built from the container's account username and password. Any
				// failure here goes through CreateException.
				ICredential Credential = new Dorrezo.Communication.PlatformUser(TeleCont.Account.Username, TeleCont.Account.Password);
				_SdkWrapper.Platform.CreateUserManager(Credential);
			}
			catch(Exception ex) {
				throw _SdkWrapper.Platform.CreateException(ex);
			}
			// Reached only on success, since failures are thrown instead of returning false.
			return true;
		}

		//CREATEs HEALTHRECORDMANAGER
		public Boolean CreateHealthRecordManager(TelematicsContainer TeleCont)
		{
			try {
				ICredential Credential = new Dorrezo.Communication.PlatformUser(TeleCont.Account.Username, TeleCont.Account.Password);
				// The user mapping comes straight from the container, and the SdkTest health
				// record manager rejects a null one.
				UserMapping Usermap = TeleCont.Usermap;

				_SdkWrapper.Platform.CreateHealthRecordManager(Credential, Usermap);
			}
			catch(Exception ex) {
				throw _SdkWrapper.Platform.CreateException(ex);
			}
			return true;
		}

		//DISPOSING
		public void Dispose()
		{
		}
	}

}
