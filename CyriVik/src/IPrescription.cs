/*
 * Exposes a COM prescription. The ID pairs, set-ID pairs and origination time are read-write,
 * while the accident data, organisation, patient, provider, coded flags held as EnumValue and the
 * Positions collection are getter-only references. IPrescriptionManager creates, reads and writes
 * these objects.
 */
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
		/// Getter-only properties cannot be replaced from .NET, so edits go through the returned
		/// object's own members.
		/// </summary>
		[DispId(1)]
		CyriVik.ArbeitsUnfall ArbeitsUnfall { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Each coded flag is an EnumValue sub-object rather than a plain number.
		/// </summary>
		[DispId(2)]
		CyriVik.EnumValue BtmKennzeichen { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(3)]
		CyriVik.EnumValue DocumentTypeCd { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(4)]
		CyriVik.EnumValue Gebuehrenpflicht { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// IDExtension and IDRoot form a root-plus-extension pair, both marshaled as BSTR.
		/// </summary>
		[DispId(5)]
		string IDExtension { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(6)]
		string IDRoot { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(7)]
		CyriVik.EnumValue IsBVG { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(8)]
		CyriVik.EnumValue Notdienst { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(9)]
		CyriVik.Organisation Organisation { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// DateTime is marshaled as an OLE Automation DATE by default interop rules.
		/// </summary>
		[DispId(10)]
		System.DateTime OriginationDttm { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(11)]
		CyriVik.Patient Patient { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Positions is typed as the IPrescriptionPositions interface, where the other members
		/// return CyriVik class types. It gives access to the list of Position entries.
		/// </summary>
		[DispId(12)]
		CyriVik.IPrescriptionPositions Positions { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(13)]
		CyriVik.Provider Provider { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// SetIDExtension and SetIDRoot are a second root-plus-extension pair, independent of
		/// IDRoot and IDExtension.
		/// </summary>
		[DispId(14)]
		string SetIDExtension { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(15)]
		string SetIDRoot { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(16)]
		CyriVik.EnumValue Unfall { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// Empty sits at DispId 31 and must remain last so the vtable order matches.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
