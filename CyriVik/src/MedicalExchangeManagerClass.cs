/*
 * Wraps the COM manager that creates, finds, loads, saves, sends and deletes entries, with the
 * kind of entry chosen by a dorrezoEntryType value. Entry objects from NewEntry or Load are passed
 * whole to Save or Send. Load and Delete take only a string id plus the type, so a caller must
 * keep both to reach an entry again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("87EA7FC5-4874-4521-9EFA-2DE2C2638609")]
	[ComImport]
	public class MedicalExchangeManagerClass : IMedicalExchangeManager, MedicalExchangeManager
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Entry NewEntry([In] dorrezoEntryType eEntryType);

		/// <summary>
		/// The Criteria argument is optional and may be left out; the matches come back as an
		/// Entries collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Entries Find([In] dorrezoEntryType eEntryType, [In, Optional, MarshalAs(UnmanagedType.Interface)] Criteria pdispCriteria);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Entry Save([In, MarshalAs(UnmanagedType.Interface)] Entry pdispEntry);

		/// <summary>
		/// The target user id is required and the root string is optional. Like Save, this call
		/// returns an Entry rather than a status.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Entry Send([In, MarshalAs(UnmanagedType.Interface)] Entry pdispEntry, [In, MarshalAs(UnmanagedType.BStr)] string strTargetUserId, [In, Optional, MarshalAs(UnmanagedType.BStr)] string strTargetUserRoot);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Entry Load([In, MarshalAs(UnmanagedType.BStr)] string strEntryId, [In] dorrezoEntryType eEntryType);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Delete([In, MarshalAs(UnmanagedType.BStr)] string strEntryId, [In] dorrezoEntryType eEntryType);
	}
}
