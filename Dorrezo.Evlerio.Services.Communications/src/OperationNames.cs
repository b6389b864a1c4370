/*
 * String constants for the standard operation names that communicators and communications refer
 * to.
 */
namespace Dorrezo.Evlerio.Services.Communications
{
	public static class OperationNames
	{
		public const string Import = "Import";
		public const string Export = "Export";
		public const string Synchronize = "Synchronize";
		public const string Update = "Update";
	}
}
