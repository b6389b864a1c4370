/*
 * Document registration channels with explicit values zero to fifteen; adding a member needs a new
 * number, and an unset value reads as AReturnToSender.
 */
namespace Dorrezo.Communication.Data
{
	public enum DocumentRegChannel
	{
		AReturnToSender = 0,
		DisplayAndPrint = 1,
		EMail = 2,
		NoContract = 3,
		Other = 4,
		PReturnToSender = 5,
		SendToEmail = 6,
		SReturnToSender = 7,
		DocMorris = 8,
		MailAndMedication = 9,
		MailAndPrint = 10,
		MailAndPrintAndhaMed = 11,
		MedicationOnly = 12,
		PrintAndPrint = 13,
		MedicationAndDocMorris = 14,
		LifeSigns = 15,
	}
}
