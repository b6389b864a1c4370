/*
 * Holds a read-only COM summary of a prescription: creation time, professional name, id and TAN.
 * By name, PrescriptionId and TAN match the strPrescriptionId and strPrescriptionTan arguments
 * that IPrescriptionManager's read and delete calls take, and IPrescriptionInfos returns these
 * summaries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[Guid("AB260F9D-F475-43F7-8F4A-35B879C02E61")]
	public interface IPrescriptionInfo
	{
		[DispId(1)]
		System.DateTime CreationDateTime { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		string HealthProfessionalName { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(3)]
		string PrescriptionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// TAN is getter-only and marshaled as a BSTR.
		/// </summary>
		[DispId(4)]
		string TAN { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Empty();
	}

}
