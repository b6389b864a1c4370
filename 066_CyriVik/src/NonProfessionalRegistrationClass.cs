using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid must match the registered class.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("2FF4BFB3-0B2A-44EA-9240-05F659222F9E"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class NonProfessionalRegistrationClass : INonProfessionalRegistration, NonProfessionalRegistration
	{
		/// <summary>
		/// DispId 16 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		public virtual extern void Empty();
	}
}
