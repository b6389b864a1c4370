/*
 * Time-zone offset qualifier: -1 is undefined, then UTC is 0, Plus is 1 and Minus is 2.
 */
namespace CyriVik;

public enum dorrezoTZOffsetQualifier
{
	dorrezoTZOffsetQualifier_Undefined = -1,
	dorrezoTZOffsetQualifier_UTC,
	dorrezoTZOffsetQualifier_Plus,
	dorrezoTZOffsetQualifier_Minus
}
