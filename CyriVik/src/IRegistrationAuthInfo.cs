/*
 * Holds a username and a password as read-write strings on a COM object, each crossing as a BSTR
 * in both directions. Empty is also run by the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("BD89849E-9D13-411E-878E-AF877E970B18"),
   TypeLibType(4160)]
  public interface IRegistrationAuthInfo {
    [DispId(1)]
    string Password { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(2)]
    string Username { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void Empty();
  }
}
