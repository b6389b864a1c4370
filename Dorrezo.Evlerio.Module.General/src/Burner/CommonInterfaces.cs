/*
 * Declares the interop types the disc-burning code uses: flag and id enums, dual dispatch
 * interfaces whose members are reached by dispatch id, and structs whose field order and packing
 * must match the native layouts they are marshaled to. None of these types holds logic. Changing
 * member order, DispId values, Pack or SizeConst changes what crosses the interop boundary.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Dorrezo.Evlerio.Module.General.Burner {
    /// <summary>
    /// Each state is its own bit, so states combine: WriteProtected | Finalized is 4 | 8 = 12. Test
    /// a state with a bitwise AND or HasFlag, not with equality.
    /// </summary>
    [Flags]
    public enum MediaStates {
        Blank = 1,
        EraseRequired = 2,
        WriteProtected = 4,
        Finalized = 8,
        NotSupported = 0x10,
        Damaged = 0x20,
        DataOnDisk = 0x40,
        MultiSession = 0x80
    }

    /// <summary>
    /// Values are explicit and not consecutive (EFI is 0xef), so give any new member an explicit
    /// value too.
    /// </summary>
    public enum PlatformId {
        PlatformX86 = 0,
        PlatformPowerPC = 1,
        PlatformMac = 2,
        PlatformEFI = 0xef
    }

    [Guid("2C941FD7-975B-59BE-A960-9A2A262853A5"), TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible))]
    public interface IProgressItems {
        /// <summary>
        /// Dispatch id -4 marks the member that COM enumeration calls. 0x41 combines the hidden
        /// (0x40) and restricted (0x01) function flags.
        /// </summary>
        [DispId(-4), TypeLibFunc(0x41)]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Dispatch id 0 makes the indexer the default member, so index access through dispatch
        /// reaches it.
        /// </summary>
        [DispId(0)]
        IProgressItem this[int Index] { get; }

        [DispId(1)]
        int Count { get; }

        [DispId(2)]
        IProgressItem ProgressItemFromBlock(uint block);

        [DispId(3)]
        IProgressItem ProgressItemFromDescription(string Description);

        [DispId(4)]
        IEnumProgressItems EnumProgressItems { get; }
    }

    /// <summary>
    /// Read-only snapshot of a write in progress: block addresses plus system buffer figures. Each
    /// property is bound to its dispatch id, so the ids must not change.
    /// </summary>
    [ComImport, TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)), Guid("27354136-7F64-5B0F-8F00-5D77AFBE261E")]
    public interface IWriteEngine2EventArgs {
        [DispId(0x100)]
        int StartLba { get; }

        [DispId(0x101)]
        int SectorCount { get; }

        [DispId(0x102)]
        int LastReadLba { get; }

        [DispId(0x103)]
        int LastWrittenLba { get; }

        [DispId(0x106)]
        int TotalSystemBuffer { get; }

        [DispId(0x107)]
        int UsedSystemBuffer { get; }

        [DispId(0x108)]
        int FreeSystemBuffer { get; }
    }

    [ComImport, Guid("27354144-7F64-5B0F-8F00-5D77AFBE261E"), TypeLibType((TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual))]
    public interface IWriteSpeedDescriptor {
        [DispId(0x101)]
        IMAPI_MEDIA_PHYSICAL_TYPE MediaType { get; }

        [DispId(0x102)]
        bool RotationTypeIsPureCAV { get; }

        [DispId(0x103)]
        int WriteSpeed { get; }
    }

    public struct SHFILEINFO {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// ByValTStr with SizeConst embeds fixed buffers of 260 and 80 characters in the struct,
        /// and longer text is cut to fit when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _FILETIME {
        /// <summary>
        /// Two 32-bit halves of one 64-bit value. Rebuild it as ((ulong)dwHighDateTime &lt;&lt; 32)
        /// | dwLowDateTime; high 1 and low 0 give 4294967296.
        /// </summary>
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _LARGE_INTEGER {
        public long QuadPart;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _ULARGE_INTEGER {
        public ulong QuadPart;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagCONNECTDATA {
        /// <summary>
        /// Marshaled as an IUnknown pointer, with the cookie stored next to it.
        /// </summary>
        [MarshalAs(UnmanagedType.IUnknown)]
        public object pUnk;
        public uint dwCookie;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct tagSTATSTG {
        /// <summary>
        /// Marshaled as a pointer to a wide-character string. Pack 8 aligns the 64-bit size field
        /// that follows.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwcsName;
        public uint type;
        public _ULARGE_INTEGER cbSize;
        public _FILETIME mtime;
        public _FILETIME ctime;
        public _FILETIME atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public Guid clsid;
        public uint grfStateBits;
        public uint reserved;
    }
}
