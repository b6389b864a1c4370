/*
 * Forwards prescription operations to the bound COM object. NewPrescription and NewPrescriptions
 * produce objects. FillMedication fills a Prescription from a Medication. WritePrescription and
 * WritePrescriptionTo store a Prescription. GetPrescriptionInfos lists summaries whose ids and
 * TANs suit ReadPrescription and DeletePrescription. ReadPrescriptionsFrom and
 * DeletePrescriptionFrom address a dorrezoDataStorageLocation instead. Most calls carry a
 * dorrezoHPCMode and a dorrezoPrescriptionKind.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// Manager-Interface for accessing prescriptions.
	/// </summary>
	[ComImport]
	[Guid("647F2CB8-04B0-4B6D-AD08-C38E1E180CFB")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IPrescriptionManager
	{
		/// <summary>
		/// Returns an IPrescriptionInfos collection for the given mode, professional id and kind.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.PrescriptionInfos GetPrescriptionInfos([In] CyriVik.dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string strHealthProfessionalId, [In] CyriVik.dorrezoPrescriptionKind eKind);
		/// <summary>
		/// vtbUseEHC is a plain bool, which interop sends as VARIANT_BOOL.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prescription NewPrescription([In] bool vtbUseEHC);
		/// <summary>
		/// The id and TAN are required, while strInsurant and strInsurer are marked Optional, so C#
		/// callers may omit them.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prescription ReadPrescription([In] CyriVik.dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string strHealthProfessionalId, [In] CyriVik.dorrezoPrescriptionKind eKind, 
			[In, MarshalAs(UnmanagedType.BStr)] string strPrescriptionId, [In, MarshalAs(UnmanagedType.BStr)] string strPrescriptionTan, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurant, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurer);
		/// <summary>
		/// This call takes the same id, TAN and optional insurant and insurer arguments as
		/// ReadPrescription, plus the vtbDispence flag.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool DeletePrescription([In] CyriVik.dorrezoHPCMode eMode, [In, MarshalAs(UnmanagedType.BStr)] string strHealthProfessionalId, [In] CyriVik.dorrezoPrescriptionKind eKind, 
			[In, MarshalAs(UnmanagedType.BStr)] string strPrescriptionId, [In, MarshalAs(UnmanagedType.BStr)] string strPrescriptionTan, 
			[In] bool vtbDispence, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurant, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurer);
		/// <summary>
		/// The Prescription goes in as an interface pointer, and the result comes back as a BSTR
		/// string. Here the professional id is optional, unlike in the read and delete calls.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string WritePrescription([In] CyriVik.dorrezoHPCMode eMode, [In] CyriVik.dorrezoPrescriptionKind eKind, 
			[In, MarshalAs(UnmanagedType.Interface)] CyriVik.Prescription pPrescription, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strHealthProfessionalId, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurant, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strInsurer);
		/// <summary>
		/// lPosition has a declared default, so callers may omit it.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FillMedication([In, MarshalAs(UnmanagedType.Interface)] CyriVik.Prescription pPrescription, [In, MarshalAs(UnmanagedType.Interface)] CyriVik.Medication pMedication, 
			[In] int lPosition = 0);
		/// <summary>
		/// Returns the affected summaries as an IPrescriptionInfos collection.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.PrescriptionInfos DeleteOrphans([In] CyriVik.dorrezoHPCMode eMode, [In] CyriVik.dorrezoPrescriptionKind eKind);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prescriptions NewPrescriptions();
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void WritePrescriptionTo([In, MarshalAs(UnmanagedType.Interface)] CyriVik.Prescription Prescription, [In] CyriVik.dorrezoDataStorageLocation Storage);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void DeletePrescriptionFrom([In, MarshalAs(UnmanagedType.BStr)] string PrescriptionId, [In] CyriVik.dorrezoDataStorageLocation Storage);
		/// <summary>
		/// IKNumber has a declared default, so callers may pass only the storage location.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prescriptions ReadPrescriptionsFrom([In] CyriVik.dorrezoDataStorageLocation Storage, [In, MarshalAs(UnmanagedType.BStr)] string IKNumber = "");
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CyriVik.Prescription RetrieveDispensablePrescription([In, MarshalAs(UnmanagedType.Interface)] CyriVik.Prescription Prescription);
		/// <summary>
		/// Returns an int, while most other calls here return an object, a bool or a string.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int DefragmentPrescriptionContainer();
	}

}
