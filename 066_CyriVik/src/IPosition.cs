using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// Data class for positions or prescribed medications
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("BC46B571-DFFE-474F-B70E-41AB398B0652")]
	public interface IPosition
	{
		/// <summary>
		/// DispId 13 is fixed by the type library; changing it breaks late-bound calls.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
