using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// Dual interface: DispIds must match the type library for IDispatch callers.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("AB260F9D-F475-43F7-8F4A-35B879C02E61")]
	public interface IPrescriptionInfo
	{
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
