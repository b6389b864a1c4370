/*
 * Wraps a creatable COM observation entry. Its measured content, Text, Type and Value, can only be
 * read, as can the localization, date, observer and source objects, and EntryId and VersionId are
 * the only settable values. ChangeHistory, EntryId and VersionId keep DispIds 1 to 3, matching
 * MedicationClass and ObservationViewClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("F1117FA0-8BBD-459E-A88B-F50A00168618"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ObservationClass : IObservation, Observation
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();

		[DispId(4)]
		public virtual extern string Text { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(5)]
		public virtual extern CyriVik.EnumValue Type { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Value is a double with no setter, so it cannot be written through this class.
		/// </summary>
		[DispId(6)]
		public virtual extern double Value { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

		/// <summary>
		/// DispIds 8 to 11 follow Empty at 7, so the numbering, not the declaration order, links
		/// each property to its COM member.
		/// </summary>
		[DispId(8)]
		public virtual extern CyriVik.EnumValue Localization { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// ObservationDate is a PartialDate object, whose Hour and Minutes can only be read.
		/// </summary>
		[DispId(9)]
		public virtual extern CyriVik.PartialDate ObservationDate { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		public virtual extern CyriVik.ProfessionalContact ObservedBy { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(11)]
		public virtual extern CyriVik.EnumValue Source { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
	}
}
