using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	/// <summary>
	/// COM coclass wrapper; the Guid identifies the registered class.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("E9B47FD6-E471-4E58-B8CF-A256BF24B526"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class PersonClass : IPerson, Person
	{
		/// <summary>
		/// DispId 8 must match the native dispatch id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern void Empty();
	}
}
