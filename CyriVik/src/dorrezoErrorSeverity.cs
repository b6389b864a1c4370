/*
 * Implicitly numbered from 0, so a default value of this type reads as Fatal.
 */
namespace CyriVik;

public enum dorrezoErrorSeverity
{
	dorrezoErrorSeverity_Fatal,
	dorrezoErrorSeverity_Error,
	dorrezoErrorSeverity_Warning,
	dorrezoErrorSeverity_Undefined
}
