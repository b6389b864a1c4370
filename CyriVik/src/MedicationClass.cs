/*
 * Wraps a creatable COM object for one medication entry. Plain strings and bools can be read and
 * written, and each property's getter and setter share one DispId. Dates, the prescriber, the
 * source and the state come back as sub-objects with no setter. ChangeHistory, EntryId and
 * VersionId use DispIds 1 to 3, the same shape and numbers as on ObservationClass and
 * ObservationViewClass, so late-bound code can read them the same way on each.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("59EDCBEF-5B4C-49EA-9C5D-CB7181EFAC59"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class MedicationClass : IMedication, Medication
	{
		/// <summary>
		/// Empty uses DispId 7 and is dispatched like every other member; the COM object decides
		/// what it resets.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();

		[DispId(4)]
		public virtual extern string Amount { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(5)]
		public virtual extern string Code { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(6)]
		public virtual extern string Directions { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		/// <summary>
		/// The bool properties carry no MarshalAs attribute, so they use the default COM
		/// marshalling for bool.
		/// </summary>
		[DispId(8)]
		public virtual extern bool Emergency { [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(8)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// IntakeEndDate and PartialDate are both PartialDate objects with no setter, so neither
		/// date can be replaced here; only its own Day, Month and Year setters can change it.
		/// </summary>
		[DispId(9)]
		public virtual extern CyriVik.PartialDate IntakeEndDate { [DispId(9)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(10)]
		public virtual extern bool LongTerm { [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(10)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(11)]
		public virtual extern string ManufacturedOrganisation { [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(12)]
		public virtual extern string MedicationName { [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(12)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(13)]
		public virtual extern string Note { [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(14)]
		public virtual extern CyriVik.PartialDate PartialDate { [DispId(14)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// The prescriber is reached as a ProfessionalContact object and cannot be replaced through
		/// this property.
		/// </summary>
		[DispId(15)]
		public virtual extern CyriVik.ProfessionalContact PrescribedBy { [DispId(15)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(16)]
		public virtual extern string Reason { [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(17)]
		public virtual extern bool SelfMedication { [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(17)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// Source and State are EnumValue objects and are read-only here, like the other enumerated
		/// values in these classes.
		/// </summary>
		[DispId(18)]
		public virtual extern CyriVik.EnumValue Source { [DispId(18)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(19)]
		public virtual extern CyriVik.EnumValue State { [DispId(19)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

		/// <summary>
		/// DispIds 1 to 3 come first in the dispatch numbering even though they are declared last.
		/// The numbers decide which COM member is called, not the order of declaration.
		/// </summary>
		[DispId(1)]
		public virtual extern CyriVik.ChangeHistory ChangeHistory { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// EntryId and VersionId are plain BSTR strings that can also be set, unlike ChangeHistory.
		/// </summary>
		[DispId(2)]
		public virtual extern string EntryId { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(3)]
		public virtual extern string VersionId { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
