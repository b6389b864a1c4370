/*
 * Wraps a creatable COM supplement entry; Empty, the only member declared in this class, goes to
 * the COM object through DispId 4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("849D7F9D-C683-4C68-A2BB-F4C4C06B7FCF")]
	public class PatientSupplementEntryClass : IPatientSupplementEntry, PatientSupplementEntry
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void Empty();
	}
}
