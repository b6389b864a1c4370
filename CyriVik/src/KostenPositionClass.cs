/*
 * Wraps a creatable COM object. Constructing it creates the instance by its Guid, and Empty is
 * dispatched through DispId 4.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("6742A5D4-74EC-4923-8A70-D3143D5B67F9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class KostenPositionClass : IKostenPosition, KostenPosition
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void Empty();
	}
}
