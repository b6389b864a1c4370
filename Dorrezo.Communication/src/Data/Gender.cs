/*
 * Gender values; zero is Unknown, so an unset value reads as Unknown.
 */
namespace Dorrezo.Communication.Data
{
	public enum Gender
	{ 
		Unknown = 0,
		Male = 1,
		Female = 2,
		Undefined = 3,
		Divers = 4 
	}
}
