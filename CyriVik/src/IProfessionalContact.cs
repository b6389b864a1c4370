/*
 * Exposes a professional contact held by a COM object. The address, organisation, person name and
 * telecoms come back as COM sub-objects through getters only, and Occupation is the one read-write
 * value, passed as a BSTR.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CyriVik {

  [ComImport,
   Guid("69274A8B-2267-4BAE-8312-D94F1527E864"),
   TypeLibType(4160)]
  public interface IProfessionalContact {
    [DispId(1)]
    CyriVik.Address Address { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(2)]
    string Occupation { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(3)]
    CyriVik.Organisation Organisation { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(4)]
    CyriVik.PersonName PersonName { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    [DispId(5)]
    CyriVik.IPersonTelecoms Telecoms { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Runs on the COM object. No InterfaceType is given, so this interface is dual by default and
    /// its vtable slots follow declaration order; moving members here shifts those slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Empty();
  }
}
