using System;

namespace Bellanix.URRMap
{
	/// <summary>
	/// Summary description for MappingModeFactory.
	/// </summary>
	public class MappingModeFactory
	{
        /// <summary>
        /// Convert a string mapping mode to a transform mode.
        /// </summary>
        /// <param name="mappingMode">String format</param>
        /// <returns>Transform format</returns>
		public static MappingMode FromString( string mappingMode )
		{
			// Parsing ignores case, so ToUpper only normalises the input. An unknown name throws
			// ArgumentException.
			return ( MappingMode )Enum.Parse( typeof( MappingMode ), mappingMode.ToUpper(), true );
		}

        /// <summary>
        /// Convert a mapping mode to a string.
        /// </summary>
        /// <param name="mappingMode">The mapping mode Format</param>
        /// <returns>String format</returns>
		public static string ToString( MappingMode mappingMode )
		{
			// Returns null from GetName for a value that is not a defined member, and ToUpper then
			// throws.
			return Enum.GetName( typeof( MappingMode ), mappingMode ).ToUpper();
		}
	}
}
