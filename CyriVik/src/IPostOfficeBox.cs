using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// post box of the practitioners / patients
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("B90473F9-2ED9-4D34-921B-169B9C6ADFEA")]
	public interface IPostOfficeBox
	{
		/// <summary>
		/// DispId 6 must match the type library entry for Empty.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
