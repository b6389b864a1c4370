/*
 * Wraps a COM prescription position. Factor and Kommentar can be assigned, while the medication,
 * aut-idem and vaccine members are getter-only references to COM sub-objects.
 */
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
		/// Getter-only properties cannot be assigned from .NET, so any change goes through the
		/// members of the returned interface.
		/// </summary>
		[DispId(1)]
		CyriVik.Arzneimittel Arzneimittel { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		CyriVik.EnumValue AutIdem { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		int Factor { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(4)]
		CyriVik.EnumValue Impfstoff { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Kommentar crosses as a BSTR in both directions.
		/// </summary>
		[DispId(5)]
		string Kommentar { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// Dual calls use vtable order, so Empty must stay after the properties, and its DispId of
		/// 13 must match the type library.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
