/*
 * HTTP-style request methods GET, POST and PUT, numbered 1 to 3.
 */
namespace CyriVik;

public enum dorrezoMethod
{
	dorrezoMethod_GET = 1,
	dorrezoMethod_POST,
	dorrezoMethod_PUT
}
