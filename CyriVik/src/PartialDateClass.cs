/*
 * Wraps a creatable COM date whose parts are separate ints. Day, Month and Year can be read and
 * set, while Hour and Minutes can only be read, and Empty is at DispId 13.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("BD332631-BA24-4922-B9D3-7EFD817EC031"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class PartialDateClass : IPartialDate, PartialDate
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void Empty();

		/// <summary>
		/// Day, Month and Year are set one by one with no range check in this class, so any check
		/// on the combined date is left to the COM object.
		/// </summary>
		[DispId(1)]
		public virtual extern int Day { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		/// <summary>
		/// Hour and Minutes have no setter, so through this class a date's time of day can be read
		/// but never written.
		/// </summary>
		[DispId(2)]
		public virtual extern int Hour { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(3)]
		public virtual extern int Minutes { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(4)]
		public virtual extern int Month { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(5)]
		public virtual extern int Year { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
}
