/*
 * PIN states numbered 0 to 5, with Null at 0 and Normal last.
 */
namespace CyriVik;

public enum dorrezoPINStatus
{
	dorrezoPINStatus_Null = 0,
	dorrezoPINStatus_Transport_Random,
	dorrezoPINStatus_Transport_Dervied,
	dorrezoPINStatus_Transport_Empty,
	dorrezoPINStatus_Transport_FixedKnown,
	dorrezoPINStatus_Normal
}
