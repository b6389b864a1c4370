/*
 * Error codes with NoError as zero, so a default value reports no error; the other codes cover
 * authentication, permissions, missing or invalid cards, configuration, record lookup and saving,
 * and database reads and writes.
 */
namespace Dorrezo.Communication.Data
{
	public enum SimpleErrorCode
	{
		NoError = 0,
		AsynchronousHpcAuthenticationAvoided = 1,
		AuthenticationError = 2,
		FindRecordsError = 3,
		SaveRecordsError = 4,
		UnauthorizedAccess = 5,
		InsufficientPermissions = 6,
		PlatformException = 7,
		NoEhcPresent = 8,
		NoHpcPresent = 9,
		ConnectorException = 10,
		InvalidEhcPresent = 11,
		MissingConfigurationEhrAccount = 12,
		MissingConfigurationEhrSystem = 13,
		UnsupportedPhrVersion = 14,
		DocumentSizeTooLarge = 15,
		FileNotFound = 16,
		LifeSensorObjectNotFound = 17,
		LifeSensorNoResultList = 18,
		ReadFromDatabase = 19,
		SdkRepeatException = 20,
		WriteToDatabse = 21
	}
}
