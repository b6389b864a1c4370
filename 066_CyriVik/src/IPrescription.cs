using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// access to containers with common prescription data
	/// </summary>
	[ComImport]
	[Guid("06590492-6423-4115-A85C-00D24ED8AAE0")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPrescription
	{
		/// <summary>
		/// DispId 31 is bound by the type library; do not renumber it.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
