using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the type name is used as it stands, so renaming would break the
	/// binding.
	/// </summary>
	[ComImport, Guid("A6E1D297-2A92-4744-B9FF-F5E0D243954F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ManufactoredProductClass : IManufactoredProduct, ManufactoredProduct
	{
		/// <summary>
		/// DispId 20 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		public virtual extern void Empty();
	}
}
