/*
 * Wraps a creatable COM object whose only member declared in this class is Empty, called through
 * DispId 21.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("02C4BDF5-149F-423F-802F-11B451972977")]
	public class KVKDataClass : IKVKData, KVKData
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
		public virtual extern void Empty();
	}
}
