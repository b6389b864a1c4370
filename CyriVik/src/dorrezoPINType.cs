/*
 * PIN kinds implicitly numbered 1 to 3, leaving 0 unnamed.
 */
namespace CyriVik;

public enum dorrezoPINType
{
	dorrezoPINType_CH = 1,
	dorrezoPINType_HOME,
	dorrezoPINType_QES
}
