using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid must match the registered class.
	/// </summary>
	[ComImport, Guid("59EDCBEF-5B4C-49EA-9C5D-CB7181EFAC59"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class MedicationClass : IMedication, Medication
	{
		/// <summary>
		/// DispId 7 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();
	}
}
