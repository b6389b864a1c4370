namespace Dorrezo.Evlerio.DataExchange
{
	/// <summary>
	/// The fields are static but not readonly, so any code can reassign these version strings.
	/// </summary>
	public static class LdtVersion
	{
		public static string LDT100102 = "LDT1001.02";
		/// <summary>
		/// General laboratory test result.
		/// </summary>
		public static string LDT101401 = "LDT1014.01";
	}
}
