/*
 * PIN operation outcomes; the declaration order differs from the value order, since Error is 1.
 */
namespace CyriVik;

public enum dorrezoPINOperationResult
{
	dorrezoPIN_OK = 0,
	dorrezoPIN_Rejected = 2,
	dorrezoPIN_Blocked = 3,
	dorrezoPIN_Error = 1
}
