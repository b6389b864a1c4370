/*
 * Wraps a creatable COM medication object with settable ID and Name strings and a Mengen
 * collection reached through a getter. Mengen has no setter, so quantities are changed through the
 * MedikationMengen collection it returns, using its New, Add, Remove and RemoveAll members, rather
 * than by replacing the collection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("012D48FB-48FD-42D0-83DD-46CE3DEE9B4F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class MedikationClass : IMedikation, Medikation
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();

		[DispId(1)]
		public virtual extern string ID { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(2)]
		public virtual extern CyriVik.MedikationMengen Mengen { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		public virtual extern string Name { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
