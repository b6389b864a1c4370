/*
 * Exposes a COM collection of LogEntry objects that can only be read. Item fetches one entry by a
 * VARIANT index, and GetEnumerator, under the standard enumeration DispId -4, lets foreach walk
 * them. No member in this class adds or removes entries.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, Guid("8AFAA663-4316-49A9-9E24-E75E6DC9DC25"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LogEntriesClass : ILogEntries, LogEntries, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern LogEntry Item([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
