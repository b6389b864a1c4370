/*
 * Country codes with -1 for unknown; AT follows DE implicitly and so takes the value 2.
 */
namespace CyriVik;

public enum dorrezoCountry
{
	dorrezoCountry_Unknown = -1,
	dorrezoCountry_DE = 1,
	dorrezoCountry_AT
}
