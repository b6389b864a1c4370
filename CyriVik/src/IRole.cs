/*
 * Declares only Empty, at DispId 4, which runs on the COM object; this interface exposes no other
 * members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("08ABA766-57D3-4F66-890B-59F5DB6C6F23"),
   TypeLibType(4160)]
  public interface IRole {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void Empty();
  }
}
