using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid must match the registered class.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1CEA8C17-4D09-4344-BE60-4D2254D46816")]
	public class OrganisationClass : IOrganisation, Organisation
	{
		/// <summary>
		/// DispId 8 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();
	}
}
