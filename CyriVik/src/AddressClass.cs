/*
 * Declares a managed wrapper for a creatable COM address class, where creating the class makes the
 * COM object with the given Guid. Every member is an extern InternalCall that the runtime forwards
 * to that object. The five string properties are read and written as BSTRs, and Empty has its own
 * dispatch id.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
    /// reach these members through IAddress and Address. FCanCreate marks the class as creatable.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9EB463D5-0AA7-4E04-8D84-8A41B6E86D24")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AddressClass : IAddress, Address
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public extern virtual void Empty();

        [DispId(1)]
        public virtual extern string City { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string Country { [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string HouseNumber { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        public virtual extern string PostalCode { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(5)]
        public virtual extern string StreetName { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
