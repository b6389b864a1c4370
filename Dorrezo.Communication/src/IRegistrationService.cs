/*
 * Three registration calls: a professional one that takes only the registration object, a
 * non-professional one that also takes user and password, and a string lookup that takes user,
 * password, license key and transaction id.
 */
namespace Dorrezo.Communication
{
    public interface IRegistrationService
    {
        Data.ProfessionalRegistrationResult RegisterProfessional(Data.ProfessionalRegistration re);
        Data.NonProfessionalRegistrationResult RegisterNonProfessional(Data.NonProfessionalRegistration re, string user, string password);
		string GetNonProfRegistrationLifeSensorID(string user, string password, string licenseKey, string transactionId);
	}
}
