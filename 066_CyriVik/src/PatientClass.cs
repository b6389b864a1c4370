using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid identifies the registered class.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("56413877-91FA-48A1-B47E-F6A74DCAF699"), ClassInterface(ClassInterfaceType.None)]
	public class PatientClass : IPatient, Patient
	{
		/// <summary>
		/// DispId 10 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern void Empty();
	}
}
