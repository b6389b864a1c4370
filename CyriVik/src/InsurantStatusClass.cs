/*
 * Wraps a creatable COM object that holds an insurant status: three read-only values and an Empty
 * method, each reached through its DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("571CA479-1576-4E89-B756-5F21BA12B619"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class InsurantStatusClass : IInsurantStatus, InsurantStatus
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void Empty();

		/// <summary>
		/// This value is returned as a VARIANT, so its .NET type depends on what the COM object
		/// stores. The two EnumValue members come back as interfaces with no setter.
		/// </summary>
		[DispId(1)]
		public virtual extern object BisDatumderGueltigkeit { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
		[DispId(2)]
		public virtual extern CyriVik.EnumValue Gebuehrenpflichtig { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		public virtual extern CyriVik.EnumValue Versichertenstatus { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
