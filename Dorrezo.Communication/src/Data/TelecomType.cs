/*
 * Contact channel kinds; an unset value reads as Phone.
 */
namespace Dorrezo.Communication.Data
{
	public enum TelecomType
	{
		Phone = 0,
		Email = 1,
		Website = 2,
		Workplace = 3,
		Fax = 4,
		Mobile = 5
	}
}
