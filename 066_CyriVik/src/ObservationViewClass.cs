using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid must match the registered class.
	/// </summary>
	[ComImport, Guid("B4CABB6A-3808-410D-8A80-851A3900D78E"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ObservationViewClass : IObservationView, ObservationView
	{
		/// <summary>
		/// DispId 7 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();
	}
}
