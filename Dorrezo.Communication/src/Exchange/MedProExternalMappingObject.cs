/*
 * CDA roles that can carry an external mapping; an unset value reads as NotUsed.
 */
namespace Dorrezo.Communication.Exchange
{
	public enum MedProExternalMappingObject
	{
		NotUsed = 0,
		AssignedAuthor = 1,
		RepresentedCustodianOrganization = 2,
		InformationRecipient = 3,
		LegalAuthenticator = 4,
	}
}
