using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid must match the registered class.
	/// </summary>
	[ComImport, Guid("F1117FA0-8BBD-459E-A88B-F50A00168618"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ObservationClass : IObservation, Observation
	{
		/// <summary>
		/// DispId 7 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();
	}
}
