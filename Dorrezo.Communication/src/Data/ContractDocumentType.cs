/*
 * Contract document formats numbered implicitly from zero, so reordering members changes stored
 * values.
 */
namespace Dorrezo.Communication.Data
{
	public enum ContractDocumentType
	{
		Pdf,
		Text,
		BrowserContent,
		Xml
	}
}
