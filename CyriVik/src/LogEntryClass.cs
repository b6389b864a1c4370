/*
 * Wraps a creatable COM log entry object; the one member declared in this class, Empty, is
 * dispatched through DispId 7.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik
{
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("1830DBDF-DF6B-47BC-B575-6543D6698B10"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LogEntryClass : ILogEntry, LogEntry
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern void Empty();
	}
}
