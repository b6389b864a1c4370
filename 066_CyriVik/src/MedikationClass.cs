using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// A separate coclass from MedicationClass, with its own Guid and interface.
	/// </summary>
	[ComImport, Guid("012D48FB-48FD-42D0-83DD-46CE3DEE9B4F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class MedikationClass : IMedikation, Medikation
	{
		/// <summary>
		/// DispId 7 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();
	}
}
