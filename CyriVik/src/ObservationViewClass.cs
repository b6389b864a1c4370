/*
 * Wraps a creatable COM entry that groups observations. Observations returns an
 * ObservationViewObservations collection, and the ChangeHistory, EntryId and VersionId members
 * match those on ObservationClass by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("B4CABB6A-3808-410D-8A80-851A3900D78E"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ObservationViewClass : IObservationView, ObservationView
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();

		/// <summary>
		/// The returned collection offers only Item and GetEnumerator, so the observations in a
		/// view can be read and walked but not added or removed through it.
		/// </summary>
		[DispId(4)]
		public virtual extern CyriVik.ObservationViewObservations Observations { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
