/*
 * Telematics options, each a distinct bit, so several combine with bitwise OR, for example eGK |
 * eRezept = 0x03.
 */
namespace Dorrezo.Communication.Data
{
	public enum TelematicsFlags
	{
		eGK = 0x01,
		eRezept = 0x02,
		NFD_eGK = 0x04,
		NFD_noeGK = 0x08,
		UseBCS = 0x10,
		UseConnector = 0x20,
		KVKnet_Service = 0x40,
		EPA_Service = 0x80
	}
}
