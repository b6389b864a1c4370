/*
 * Internal error categories with fixed codes: NoError is 0, Unknown is 99, and 1 has no name.
 */
namespace Dorrezo.Evlerio.Module.General.KVConnect
{
	internal enum ErrorCategory
	{
		NoError = 0
		, AbortedByUser = 2
		, NoHBA = 3
		, TimeOut = 4
		, NoConnectorServiceOrNoRelation = 5
		, ErrorOnPreparingSignature = 6
		, ErrorWhileSigning = 7
		, Unknown = 99
	}
}
