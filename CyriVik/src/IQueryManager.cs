/*
 * Turns a clause string, passed as a BSTR, into a Clause object that the COM side builds through
 * NewClause.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("BF0F9E1E-A2F3-4897-A49F-B1EC8C54F4AB"),
   TypeLibType(4160)]
  public interface IQueryManager {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Clause NewClause([In, MarshalAs(UnmanagedType.BStr)] string strClause);
  }
}
