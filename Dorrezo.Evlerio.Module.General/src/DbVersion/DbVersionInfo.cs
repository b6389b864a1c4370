/*
 * Holds one fixed version string, ExpectedVersion, as a read-only static field visible only inside
 * this assembly.
 */
namespace Dorrezo.Evlerio.Module.General.DbVersion
{
	internal static class DbVersionInfo
	{
		public static readonly string ExpectedVersion = "1.264.1002";
	}
}
