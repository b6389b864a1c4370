/*
 * Wraps a creatable COM patient that ties together a Person, a Gender value, the GKV and PKV
 * objects, and the UV and Bar members. BirthDate is the only settable value. Every other member
 * returns an object with no setter, so its content is changed through that object's own members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("56413877-91FA-48A1-B47E-F6A74DCAF699"), ClassInterface(ClassInterfaceType.None)]
	public class PatientClass : IPatient, Patient
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern void Empty();

		[DispId(1)]
		public virtual extern CyriVik.Bar Bar { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// BirthDate is a System.DateTime with no MarshalAs attribute, which COM interop passes as
		/// an OLE DATE.
		/// </summary>
		[DispId(2)]
		public virtual extern System.DateTime BirthDate { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(3)]
		public virtual extern CyriVik.GKV GKV { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		public virtual extern CyriVik.EnumValue Gender { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The PKV interface is implemented by PKVClass, whose values can only be read, so PKV data
		/// is not written through this property either.
		/// </summary>
		[DispId(5)]
		public virtual extern CyriVik.PKV PKV { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(6)]
		public virtual extern CyriVik.Person Person { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(7)]
		public virtual extern CyriVik.UV UV { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
