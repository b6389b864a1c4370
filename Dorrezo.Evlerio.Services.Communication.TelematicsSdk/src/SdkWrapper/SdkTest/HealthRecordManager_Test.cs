/*
 * Health record manager for the simulation wrapper. Its constructor only checks that platform,
 * credential and user mapping are non-null, and every operation returns a fixed answer without
 * contacting anything.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.Communication.TelematicSdk.SdkWrapper;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.Telematics;
using System.Collections.ObjectModel;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest
{
	public class HealthRecordManager : IHealthRecordManager
	{
		public HealthRecordManager(object Platform, ICredential Credential, Dorrezo.Communication.LifeSensor.UserMapping Usermap)
		{
			// These guards make the test platform's CreateHealthRecordManager fail, wrapped as an
			// SdkException, when any argument is null.
			Guard.ArgumentNotNull(Platform, "Platform must not be null");
			Guard.ArgumentNotNull(Credential, "Credential must not be null");
			Guard.ArgumentNotNull(Usermap, "PlatfUsermaprm must not be null");
		}

		public bool DeleteEntry(Dorrezo.Communication.Data.HealthRecordEntryType entryType, string entryId)
		{
			// Always reports success. Because TestIfEntryExistsAndIsChangedByOwnerId returns
			// false, the facade's ownership-checked delete returns false, and only
			// DeleteEntryWithoutOwnershipCheck sees true.
			return true;
		}

		public void Export(long[] PatientRecordEntryIds)
		{

		}

		public void Save(Dorrezo.Evlerio.Services.Communication.Telematics.TelematicsContainer TeleCont, Dorrezo.Communication.BaseHealthRecordEntry aBaseHealthRecordEntry, bool AsNew)
		{
		}



		public Dictionary<string, string> GetPossibleValues(SValues Property)
		{
			return new Dictionary<string, string>();
		}

		public bool TestIfEntryExists(Dorrezo.Communication.Data.HealthRecordEntryType entryType, string entryId)
		{
			// Reports no entry for any type or id.
			return false;
		}

		public bool TestIfEntryExistsAndIsChangedByOwnerId(Dorrezo.Communication.Data.HealthRecordEntryType entryType, string entryId, string ownerId)
		{
			return false;
		}

		public System.Collections.ObjectModel.Collection<Dorrezo.Communication.IHealthRecordEntry> Find(Dorrezo.Communication.Data.HealthRecordEntryType What)
		{
			return new Collection<Dorrezo.Communication.IHealthRecordEntry>();
		}

		public byte[] LoadDocumentBinaryData(string EntryId)
		{
			// Returns null rather than an empty array, so LoadDocumentBinaryData on the facade
			// yields null in simulation mode.
			return null;
		}
	}
}
