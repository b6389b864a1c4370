/*
 * Service that opens records, either without arguments or by identifier, and finds them with or
 * without an IHealthRecordQuery. Create takes a registration and returns an IHealthRecordContract,
 * whose contract and PIN letter can be fetched. Credentials are settable and checked through
 * CheckCredentials.
 */
using System.Collections.ObjectModel;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	public interface IHealthRecordService : IPlatformService
	{
		ICredential Credential { get; set; }
		IHealthRecord Get();
		IHealthRecord Get(IHealthRecordIdentifier identifier);
		string[] GetAccountData();
		bool CheckCredentials();
		

		Collection<IHealthRecord> Find();
		Collection<IHealthRecord> Find(IHealthRecordQuery query);

		IHealthRecordContract Create(IHealthRecordRegistration reg);

		MedicalProfessional MedicalProfessional { get; }
		MedicalProfessional GetMedicalProfessional(IHealthRecordIdentifier identifier);
	}
}
