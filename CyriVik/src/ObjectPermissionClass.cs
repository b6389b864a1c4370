/*
 * Wraps a creatable COM permission object; Empty, the single member declared in this class, is
 * dispatched through DispId 7.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("741E6BD2-FB02-44AC-97C4-20306ABD3CC0"), ClassInterface(ClassInterfaceType.None)]
	public class ObjectPermissionClass : IObjectPermission, ObjectPermission
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();
	}
}
