/*
 * Wraps a creatable COM object. Constructing it creates the instance by its Guid, and Empty is
 * dispatched through DispId 8.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("53666A26-A2FB-44B7-A821-09A0928627A9")]
	public class PKVWahlleistungenClass : IPKVWahlleistungen, PKVWahlleistungen
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();
	}
}
