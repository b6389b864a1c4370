/*
 * Contract document contents, implicitly Contract = 0 and PinLetter = 1; used as the key in
 * IHealthRecordContract.
 */
namespace Dorrezo.Communication.Data
{
	public enum ContractDocumentContent
	{
		Contract,
		PinLetter
	}
}
