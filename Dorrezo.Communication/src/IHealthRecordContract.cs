/*
 * Registration result; GetDocument and GetText both take a ContractDocumentContent, Contract or
 * PinLetter, and return a Document or plain text.
 */
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
	public interface IHealthRecordContract
	{
		Document GetDocument(ContractDocumentContent content);
		string GetText(ContractDocumentContent content);
		IHealthRecordIdentifier HealthRecordIdentifier { get; }
	}
}
