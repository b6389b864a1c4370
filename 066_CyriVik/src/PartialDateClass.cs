using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid must match the registered class.
	/// </summary>
	[ComImport, Guid("BD332631-BA24-4922-B9D3-7EFD817EC031"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class PartialDateClass : IPartialDate, PartialDate
	{
		/// <summary>
		/// DispId 13 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void Empty();
	}
}
