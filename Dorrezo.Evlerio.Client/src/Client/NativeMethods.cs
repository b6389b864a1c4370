using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// Win32 declarations used by the client's list views, text boxes, window placement and the
    /// Cherry keyboard card reader.
    /// </summary>
    internal static class NativeMethods
    {
        #region Messages and constants

        internal const int WM_NOTIFY = 0x004E;
        internal const int WM_REFLECT = 0x2000;
        internal const int NM_CUSTOMDRAW = -12;
        internal const int TTN_NEEDTEXTA = -520;
        internal const int TTN_NEEDTEXTW = -530;
        internal const int EM_SETMARGINS = 0x00D3;
        internal const int EC_LEFTMARGIN = 0x0001;
        internal const int EM_SETCUEBANNER = 0x1501;

        internal enum WindowsMessages
        {
            WM_SETREDRAW = 0x000B,
            WM_SHOWWINDOW = 0x0018,
            WM_NOTIFY = 0x004E,
            WM_CONTEXTMENU = 0x007B,
            WM_LBUTTONDBLCLK = 0x0203,
        }

        internal enum WindowsShowFlags
        {
            HIDE = 0,
            SHOWNORMAL = 1,
            SHOWMINIMIZED = 2,
            SHOWMAXIMIZED = 3,
            SHOW = 5,
            RESTORE = 9,
        }

        internal enum ListViewMessages
        {
            LVM_FIRST = 0x1000,
            LVM_GETITEMRECT = LVM_FIRST + 14,
            LVM_GETSTRINGWIDTHW = LVM_FIRST + 87,
            LVM_GETCOLUMNWIDTH = LVM_FIRST + 29,
            LVM_SETCOLUMNWIDTH = LVM_FIRST + 30,
            LVM_SETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 54,
            LVM_GETEXTENDEDLISTVIEWSTYLE = LVM_FIRST + 55,
            LVM_SUBITEMHITTEST = LVM_FIRST + 57,
        }

        [Flags]
        internal enum ListViewExStyles
        {
            LVS_EX_INFOTIP = 0x00000400,
            LVS_EX_DOUBLEBUFFER = 0x00010000,
        }

        internal enum ListViewLVIR
        {
            LVIR_BOUNDS = 0,
            LVIR_ICON = 1,
            LVIR_LABEL = 2,
            LVIR_SELECTBOUNDS = 3,
        }

        [Flags]
        internal enum CustomDrawDrawStateFlags : uint
        {
            CDDS_PREPAINT = 0x00000001,
            CDDS_POSTPAINT = 0x00000002,
            CDDS_PREERASE = 0x00000003,
            CDDS_POSTERASE = 0x00000004,
            CDDS_ITEM = 0x00010000,
            CDDS_ITEMPREPAINT = CDDS_ITEM | CDDS_PREPAINT,
            CDDS_ITEMPOSTPAINT = CDDS_ITEM | CDDS_POSTPAINT,
            CDDS_ITEMPREERASE = CDDS_ITEM | CDDS_PREERASE,
            CDDS_ITEMPOSTERASE = CDDS_ITEM | CDDS_POSTERASE,
            CDDS_SUBITEM = 0x00020000,
        }

        [Flags]
        internal enum CustomDrawReturnFlags
        {
            CDRF_DODEFAULT = 0x00000000,
            CDRF_NEWFONT = 0x00000002,
            CDRF_SKIPDEFAULT = 0x00000004,
            CDRF_NOTIFYPOSTPAINT = 0x00000010,
            CDRF_NOTIFYITEMDRAW = 0x00000020,
            CDRF_NOTIFYSUBITEMDRAW = 0x00000020,
            CDRF_NOTIFYPOSTERASE = 0x00000040,
        }

        [Flags]
        internal enum ScrollInfoMask : uint
        {
            SIF_RANGE = 0x1,
            SIF_PAGE = 0x2,
            SIF_POS = 0x4,
            SIF_TRACKPOS = 0x10,
            SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS,
        }

        internal enum Orientation
        {
            SB_HORZ = 0,
            SB_VERT = 1,
        }

        #endregion

        #region Structures

        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        internal struct POINT
        {
            public int X;
            public int Y;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        internal struct SERIALIZABLE_RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>Kept as object in the layout settings, so it is serializable.</summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        internal struct WINDOWPLACEMENT
        {
            public uint length;
            public uint flags;
            public uint showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public SERIALIZABLE_RECT rcNormalPosition;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public int code;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct NMCUSTOMDRAW
        {
            public NMHDR hdr;
            public uint dwDrawStage;
            public IntPtr hdc;
            public RECT rc;
            public uint dwItemSpec;
            public uint uItemState;
            public IntPtr lItemlParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct NMLVCUSTOMDRAW
        {
            public NMCUSTOMDRAW nmcd;
            public int clrText;
            public int clrTextBk;
            public int iSubItem;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct LVHITTESTINFO
        {
            public Point pt;
            public int flags;
            public int iItem;
            public int iSubItem;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        internal struct HDITEM
        {
            public int mask;
            public int cxy;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct SCROLLINFO
        {
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }

        /// <summary>The KVK record as the Cherry keyboard's G8015012.dll returns it.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        internal struct CherryKbvCardRecord
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 29)] public string KKName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string KKNummer;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)] public string VKNR;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)] public string VNummer;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)] public string VStatus;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string StatusErgaenzung;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string Titel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 29)] public string Vorname;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string NamensZusatz;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 29)] public string FamilienName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] public string Geburtsdatum;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 29)] public string Strasse;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)] public string LaenderCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)] public string Plz;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)] public string Ortsname;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] public string Gueltigkeitsdatum;
        }

        #endregion

        #region user32 / gdi32

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        internal static IntPtr SendMessage(IntPtr hWnd, ListViewMessages msg, IntPtr wParam, IntPtr lParam)
        {
            return SendMessage(hWnd, (int)msg, wParam, lParam);
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, StringBuilder lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref RECT lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref LVHITTESTINFO lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage2(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        [DllImport("user32.dll", EntryPoint = "GetDlgItem")]
        private static extern IntPtr GetDlgItem(IntPtr hWnd, int id);

        /// <summary>The child window with the id (GetDlgItem); id 0 of a list view is its header.
        /// Windows Forms keeps no ids of child windows, so where user32 lacks the call (Mono) there
        /// is none.</summary>
        internal static IntPtr GetLannetorItem(IntPtr hWnd, int id)
        {
            try
            {
                return GetDlgItem(hWnd, id);
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        // The window placement of a form (GetWindowPlacement/SetWindowPlacement), read and applied
        // through Windows Forms, so it also runs where there is no user32 (Mono): the normal bounds
        // and the show state (SW_SHOWMINIMIZED 2, SW_SHOWMAXIMIZED 3, else normal).
        internal static bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement)
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Control.FromHandle(hWnd) as System.Windows.Forms.Form;
            if (form == null)
                return false;
            Rectangle bounds = form.WindowState == System.Windows.Forms.FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            placement.rcNormalPosition = new SERIALIZABLE_RECT { left = bounds.Left, top = bounds.Top, right = bounds.Right, bottom = bounds.Bottom };
            placement.showCmd = form.WindowState == System.Windows.Forms.FormWindowState.Maximized ? 3u
                : form.WindowState == System.Windows.Forms.FormWindowState.Minimized ? 2u : 1u;
            return true;
        }

        internal static bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement)
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Control.FromHandle(hWnd) as System.Windows.Forms.Form;
            if (form == null)
                return false;
            SERIALIZABLE_RECT r = placement.rcNormalPosition;
            form.Bounds = Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
            form.WindowState = placement.showCmd == 3 ? System.Windows.Forms.FormWindowState.Maximized
                : placement.showCmd == 2 ? System.Windows.Forms.FormWindowState.Minimized : System.Windows.Forms.FormWindowState.Normal;
            return true;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool ShowWindow(IntPtr hWnd, int cmdShow);

        internal static bool ShowWindow(IntPtr hWnd, WindowsShowFlags flags)
        {
            return ShowWindow(hWnd, (int)flags);
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool GetScrollInfo(IntPtr hWnd, int bar, ref SCROLLINFO scrollInfo);

        // The mouse cursor (SetCursor; it returns the one before) and a stock cursor (LoadCursor
        // without an instance: IDC_ARROW 32512 is the one asked for), through Windows Forms, so they
        // also run where there is no user32 (Mono).
        internal static IntPtr SetCursor(IntPtr cursor)
        {
            System.Windows.Forms.Cursor previous = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = cursor == System.Windows.Forms.Cursors.Arrow.Handle ? System.Windows.Forms.Cursors.Arrow : new System.Windows.Forms.Cursor(cursor);
            return previous != null ? previous.Handle : IntPtr.Zero;
        }

        internal static IntPtr LoadCursor(IntPtr instance, IntPtr cursorName)
        {
            return System.Windows.Forms.Cursors.Arrow.Handle;
        }

        // A system icon by its id (LoadIcon without an instance: IDI_HAND 32513, IDI_EXCLAMATION
        // 32515, else the application's), taken from Windows Forms, so it also loads where there is
        // no user32 (Mono).
        internal static IntPtr LoadIcon(IntPtr instance, IntPtr iconName)
        {
            switch (iconName.ToInt64())
            {
                case 32513:
                    return System.Drawing.SystemIcons.Hand.Handle;
                case 32515:
                    return System.Drawing.SystemIcons.Exclamation.Handle;
                default:
                    return System.Drawing.SystemIcons.Application.Handle;
            }
        }

        [DllImport("gdi32.dll")]
        internal static extern uint GetTextColor(IntPtr hdc);

        [DllImport("gdi32.dll")]
        internal static extern uint GetBkColor(IntPtr hdc);

        /// <summary>A COLORREF, 0x00BBGGRR.</summary>
        internal static int RGB(byte r, byte g, byte b)
        {
            return r | (g << 8) | (b << 16);
        }

        #endregion

        #region List view helpers (the ListView_* macros of commctrl.h)

        internal static int ListView_GetStringWidth(IntPtr hWnd, string text)
        {
            return SendMessage(hWnd, (int)ListViewMessages.LVM_GETSTRINGWIDTHW, IntPtr.Zero, text).ToInt32();
        }

        internal static int ListView_GetColumnWidth(IntPtr hWnd, int column)
        {
            return SendMessage(hWnd, (int)ListViewMessages.LVM_GETCOLUMNWIDTH, new IntPtr(column), IntPtr.Zero).ToInt32();
        }

        internal static bool ListView_GetItemRect(IntPtr hWnd, int item, int code, ref Rectangle rect)
        {
            RECT rc = new RECT { left = code };
            bool ok = SendMessage(hWnd, (int)ListViewMessages.LVM_GETITEMRECT, new IntPtr(item), ref rc) != IntPtr.Zero;
            rect = Rectangle.FromLTRB(rc.left, rc.top, rc.right, rc.bottom);
            return ok;
        }

        internal static int ListView_SubItemHitTest(IntPtr hWnd, ref LVHITTESTINFO info)
        {
            return SendMessage(hWnd, (int)ListViewMessages.LVM_SUBITEMHITTEST, IntPtr.Zero, ref info).ToInt32();
        }

        #endregion
    }
}
