using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper for a single maintainer; the Guid must match the registered class.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("C546EF58-DBDE-4830-AA8C-A2BD8DB3A4D2"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class NonProfessionalRegistrationMaintainerClass : INonProfessionalRegistrationMaintainer, NonProfessionalRegistrationMaintainer
	{
		/// <summary>
		/// DispId 8 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();
	}
}
