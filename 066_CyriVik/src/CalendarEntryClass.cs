using System;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM-created class bound by this GUID; all behaviour lives in the registered component.
	/// </summary>
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.GuidAttribute("C4F3896B-095D-44E0-8A39-02FC745CBFB7")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class CalendarEntryClass : CyriVik.ICalendarEntry, CyriVik.CalendarEntry
	{
		/// <summary>
		/// Dispatch id 7 is fixed by the type library for this member.
		/// </summary>
		[System.Runtime.InteropServices.DispId(((System.Int32)(7L)))]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Empty();
	}
}
