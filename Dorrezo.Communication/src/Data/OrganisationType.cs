/*
 * Practice organisation kinds numbered implicitly from zero in declaration order.
 */
namespace Dorrezo.Communication.Data
{
	public enum OrganisationType
	{
		Einzelpraxis,
		Gemeinschaftspraxis,
		FachuebergreifendeGemeinschaftspraxis,
		Praxisgemeinschaft,
		ErmaechtigterArzt,
		Krankenhaus
	}
}
