using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI;

/// <summary>
/// A subclass of ListView with better support for custom drawing.
/// </summary>
[ToolboxItem(false)]
public class CustomDrawListView : ListView
{
    /// <summary>
    /// Notification code sent when a tooltip requests its text
    /// </summary>
    private const int TTN_NEEDTEXTW = -530;

    /// <summary>
    /// Column width value that sizes a column to fit its header and contents
    /// </summary>
    private const int LVSCW_AUTOSIZE_USEHEADER = -2;

    /// <summary>
    /// Font handle selected for custom drawing
    /// </summary>
    private int _OurFont;

    /// <summary>
    /// Font handle originally selected in the device context
    /// </summary>
    private int _StockFont;

    /// <summary>
    /// Occurs prior to the control drawing itself
    /// </summary>
    public event LVCustomDrawEventHandler CustomDraw;

    /// <summary>
    /// Occurs prior to an item being drawn
    /// </summary>
    public event LVCustomDrawItemEventHandler CustomDrawItem;

    /// <summary>
    /// Occurs prior to a subitem being drawn
    /// </summary>
    public event LVCustomDrawSubItemEventHandler CustomDrawSubItem;

    /// <summary>
    /// Occurs at stages during drawing
    /// </summary>
    public event LVAdvancedCustomDrawEventHandler AdvancedCustomDraw;

    /// <summary>
    /// Occurs at stages while drawing an item
    /// </summary>
    public event LVAdvancedCustomDrawItemEventHandler AdvancedCustomDrawItem;

    /// <summary>
    /// Occurs at stages while drawing a subitem
    /// </summary>
    public event LVAdvancedCustomDrawSubItemEventHandler AdvancedCustomDrawSubItem;

    /// <summary>
    /// Gets/Sets whether ToolTips are enabled for this control
    /// </summary>
    public bool TooltipEnabled { get; set; }

    /// <summary>
    /// Handle of the header control, retrieved after the Handle is created
    /// </summary>
    private nint _HandleHeader = IntPtr.Zero;

    /// <summary>
    /// Obtains the handle of the header control when handle is created for the listview
    /// </summary>
    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        _HandleHeader = NativeMethods.GetLannetorItem(Handle, 0);
    }

    /// <summary>
    /// Traps the NMCUSTOMDRAW notification and handles flags in the incoming result
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            case NativeMethods.WM_NOTIFY:
            {
                var notification = (NativeMethods.NMHDR)m.GetLParam(typeof(NativeMethods.NMHDR));

                switch (notification.code)
                {
                    // While TooltipEnabled is false, the tooltip's request for text is swallowed
                    // before the base class sees it, so no tooltip text is supplied.
                    case TTN_NEEDTEXTW when !TooltipEnabled:
                        // Ignore the tooltip notification, so that the ListView's
                        // built-in tooltip functionality is disabled.
                        return;
                }
            }
                break;
        }
        base.WndProc(ref m);

        switch (m.Msg)
        {
            // The ListView receives its own NM_CUSTOMDRAW as a reflected WM_NOTIFY. The result is
            // rewritten only after base.WndProc runs, so these flags take the place of the base
            // handling's result.
            case NativeMethods.WM_REFLECT + NativeMethods.WM_NOTIFY:
            {
                var notification = (NativeMethods.NMHDR)m.GetLParam(typeof(NativeMethods.NMHDR));

                switch (notification.code)
                {
                    case NativeMethods.NM_CUSTOMDRAW:
                        NotifyCustomDraw(ref m);
                        break;
                }
            }
                break;
        }
    }

    /// <summary>
    /// Switches to appropriate method of custom drawing to handle the NMCUSTOMDRAW notification
    /// </summary>
    private void NotifyCustomDraw(ref Message m)
    {
        // The result starts as CDRF_DODEFAULT, so if the sender check below returns early, default
        // drawing goes ahead.
        m.Result = new IntPtr((int)NativeMethods.CustomDrawReturnFlags.CDRF_DODEFAULT);
        var nmcustomdraw = (NativeMethods.NMCUSTOMDRAW)m.GetLParam(typeof(NativeMethods.NMCUSTOMDRAW));
            
        // Notifications from other windows, such as the header control, are left to default
        // drawing.
        if (nmcustomdraw.hdr.hwndFrom != Handle)
        {
            // skip if this notification came for the header control
            return;
        }

        // Stages that include CDDS_ITEM, which covers sub-items, go to the item handler. The plain
        // control stages are handled as a whole.
        if ((nmcustomdraw.dwDrawStage & (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEM) == 
                 (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEM)
        {
            // notification regards item painting
            HandleItemCustomDraw(ref m);
        }
        else
        {
            // notification regards control painting
            HandleNonItemCustomDraw(ref m);
        }
    }

    /// <summary>
    /// Handles CustomDraw notifications for control painting
    /// The sequence of events:
    /// PREPAINT -> POSTPAINT -> PREERASE -> POSTERASE
    /// </summary>
    private void HandleNonItemCustomDraw(ref Message m)
    {
        var nmcustomdraw = (NativeMethods.NMCUSTOMDRAW)m.GetLParam(typeof(NativeMethods.NMCUSTOMDRAW));
        var r = new Rectangle(nmcustomdraw.rc.left, nmcustomdraw.rc.top, 
            nmcustomdraw.rc.right - nmcustomdraw.rc.left, nmcustomdraw.rc.bottom - nmcustomdraw.rc.top);


        switch ((NativeMethods.CustomDrawDrawStateFlags)nmcustomdraw.dwDrawStage)
        {
            case NativeMethods.CustomDrawDrawStateFlags.CDDS_PREPAINT:
                // Item and sub-item handlers also count as custom drawing here, because item
                // notifications arrive only if the control-level prepaint asks for them.
                if (IsCustomDrawn(CustomDrawTarget.Control, CustomDrawStage.PrePaint))
                {
                    InitCustomDrawParams(nmcustomdraw.hdc, out var p);
                    if (DoCustomDraw(r, CustomDrawStage.PrePaint, ref p))
                    {
                        // CDRF_NOTIFYITEMDRAW replaces the result rather than being ORed in. The
                        // later flags are then ORed onto it.
                        if (IsCustomDrawn(CustomDrawTarget.Item, CustomDrawStage.PrePaint) ||
                            IsCustomDrawn(CustomDrawTarget.Item, CustomDrawStage.PreErase))
                        {
                            // Tell windows to notify 'item' painting operations
                            m.Result = new IntPtr((int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYITEMDRAW);
                        }
                        if (IsCustomDrawn(CustomDrawTarget.Control, CustomDrawStage.PostPaint))
                        {
                            m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYPOSTPAINT);
                        }
                        if (IsCustomDrawn(CustomDrawTarget.Control, CustomDrawStage.PostErase))
                        {
                            m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYPOSTERASE);
                        }
                        if (IsCustomDrawn(CustomDrawTarget.SubItem, CustomDrawStage.PrePaint))
                        {
                            m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYSUBITEMDRAW);
                        }
                    }
                    else
                    {
                        // A handler that cleared defaultDraw at the control prepaint stops the
                        // whole default drawing.
                        m.Result = new IntPtr((int)NativeMethods.CustomDrawReturnFlags.CDRF_SKIPDEFAULT);
                    }
                }
                break;

            case NativeMethods.CustomDrawDrawStateFlags.CDDS_POSTPAINT:
                if (IsCustomDrawn(CustomDrawTarget.Control, CustomDrawStage.PostPaint))
                {
                    InitCustomDrawParams(nmcustomdraw.hdc, out var p);
                    DoCustomDraw(r, CustomDrawStage.PostPaint, ref p);
                }
                break;
                    
            case NativeMethods.CustomDrawDrawStateFlags.CDDS_PREERASE:
                if (IsCustomDrawn(CustomDrawTarget.Control, CustomDrawStage.PreErase))
                {
                    InitCustomDrawParams(nmcustomdraw.hdc, out var p);
                    DoCustomDraw(r, CustomDrawStage.PreErase, ref p);
                }
                break;

            case NativeMethods.CustomDrawDrawStateFlags.CDDS_POSTERASE:
                if (IsCustomDrawn(CustomDrawTarget.Control, CustomDrawStage.PostErase))
                {
                    InitCustomDrawParams(nmcustomdraw.hdc, out var p);
                    DoCustomDraw(r, CustomDrawStage.PostErase, ref p);
                }
                break;
        }
    }

    /// <summary>
    /// Handles CustomDraw notifications for control painting
    /// The sequence of events:
    /// PREPAINT -> 
    ///     [ PREPAINT -> POSTPAINT ] for each item ->
    /// POSTPAINT -> PREERASE -> POSTERASE
    /// </summary>
    private void HandleItemCustomDraw(ref Message m)
    {
        // Extract details of the particular item/subitem being processed
        var lvcustomdraw = (NativeMethods.NMLVCUSTOMDRAW)m.GetLParam(typeof(NativeMethods.NMLVCUSTOMDRAW));
        var nmcustomdraw = lvcustomdraw.nmcd;
        // The sub-item bit is read first and then masked out into drawStage, so one set of
        // comparisons serves both items and sub-items.
        bool isSubItem = ((lvcustomdraw.nmcd.dwDrawStage & (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_SUBITEM)
             == (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_SUBITEM);
        var itemspec = nmcustomdraw.dwItemSpec;
        var subitemspec = lvcustomdraw.iSubItem;
        var drawStage = nmcustomdraw.dwDrawStage & ~(uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_SUBITEM;
        bool defaultDraw = true;

        // This only clears two font handles that are never set in this class. It has no effect on
        // the result.
        if ((lvcustomdraw.nmcd.dwDrawStage & (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEMPOSTPAINT) != 0 &&
            (_OurFont != 0 && _StockFont != 0))
        {
            _OurFont = 0;
            _StockFont = 0;
        }

        if (drawStage == (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEMPREPAINT)
        {
            // prepaint notification
            InitCustomDrawParams(nmcustomdraw.hdc, out var p);

            if (isSubItem == false)
            {
                // CustDrawGetItem returns null for an index outside the list, so handlers must
                // accept a null item.
                defaultDraw = DoCustomDrawItem(CustDrawGetItem(nmcustomdraw.dwItemSpec),
                    (CustomDrawState)nmcustomdraw.uItemState, CustomDrawStage.PrePaint, ref p);
            }
            else
            {
                defaultDraw = DoCustomDrawSubItem(CustDrawGetItem(nmcustomdraw.dwItemSpec), 
                    lvcustomdraw.iSubItem, (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PrePaint, ref p);
            }

            if (defaultDraw == false)
            {
                // skip default
                m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_SKIPDEFAULT);
                return;
            }
            // Colours changed by a handler reach the native control only when they are written
            // back into the NMLVCUSTOMDRAW that lParam points to. CDRF_NEWFONT then tells the
            // control to use the new colours.
            if (p.Modified)
            {
                // They modified properties, so we must update the colors in the NMLVCUSTOMDRAW
                lvcustomdraw.clrText = NativeMethods.RGB(p.ForeColor.R, p.ForeColor.G, p.ForeColor.B);
                lvcustomdraw.clrTextBk = NativeMethods.RGB(p.BackColor.R, p.BackColor.G, p.BackColor.B);
                System.Runtime.InteropServices.Marshal.StructureToPtr(lvcustomdraw, m.LParam, true);
                m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NEWFONT);
            }

            // Sub-item, post-paint and post-erase notifications are asked for from the item
            // prepaint, because they are delivered only when requested at this stage.
            if (isSubItem == false)
            {
                if (IsCustomDrawn(CustomDrawTarget.SubItem, CustomDrawStage.PrePaint))
                {
                    m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYSUBITEMDRAW);
                }
                if (IsCustomDrawn(CustomDrawTarget.Item, CustomDrawStage.PostPaint))
                {
                    m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYPOSTPAINT);
                }
                if (IsCustomDrawn(CustomDrawTarget.Item, CustomDrawStage.PostErase))
                {
                    m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYPOSTERASE);
                }
            }
            else
            {
                if (IsCustomDrawn(CustomDrawTarget.SubItem, CustomDrawStage.PostPaint))
                {
                    m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYPOSTPAINT);
                }
                if (IsCustomDrawn(CustomDrawTarget.SubItem, CustomDrawStage.PostErase))
                {
                    m.Result = new IntPtr(m.Result.ToInt32() | (int)NativeMethods.CustomDrawReturnFlags.CDRF_NOTIFYPOSTERASE);
                }
            }
        }
        else if (drawStage == (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEMPOSTPAINT)
        {
            // postpaint notification
            InitCustomDrawParams(nmcustomdraw.hdc, out var p);
            if (isSubItem == false)
            {
                DoCustomDrawItem(CustDrawGetItem(itemspec), (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PostPaint, ref p);
            }
            else
            {
                DoCustomDrawSubItem(CustDrawGetItem(itemspec), subitemspec, (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PostPaint, ref p);
            }
        }
        else if (drawStage == (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEMPREERASE)
        {
            // preerase notification
            InitCustomDrawParams(nmcustomdraw.hdc, out var p);
            if (isSubItem == false)
            {
                DoCustomDrawItem(CustDrawGetItem(itemspec), (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PreErase, ref p);
            }
            else
            {
                DoCustomDrawSubItem(CustDrawGetItem(itemspec), subitemspec, (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PreErase, ref p);
            }
        }
        else if (drawStage == (uint)NativeMethods.CustomDrawDrawStateFlags.CDDS_ITEMPOSTERASE)
        {
            // posterase notification
            InitCustomDrawParams(nmcustomdraw.hdc, out var p);
            if (isSubItem == false)
            {
                DoCustomDrawItem(CustDrawGetItem(itemspec), (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PostErase, ref p);
            }
            else
            {
                DoCustomDrawSubItem(CustDrawGetItem(itemspec), subitemspec, (CustomDrawState)nmcustomdraw.uItemState, 
                    CustomDrawStage.PostErase, ref p);
            }
        }
    }

    /// <summary>
    /// Returns the ListViewItem when passed an item index. Checks bounds
    /// </summary>
    private ListViewItem CustDrawGetItem(uint index)
    {
        int idx = (int)index;
        // If the uint index is too large for an int, the cast wraps it to a negative number, which
        // this check rejects.
        if (idx < 0 || idx >= Items.Count)
        {
            return null;
        }
        else
        {
            return Items[idx];
        }
    }

    /// <summary>
    /// Gets an instance of CustomDrawParams initialized to match the params given
    /// </summary>
    private static void InitCustomDrawParams(nint hdc, out CustomDrawParams p)
    {
        // The handle of the text device context is passed through unchanged in the returned
        // params.
        uint clrTextColor, clrTextBkColor;

        // With no device context the params fall back to the system window text and background
        // colours.
        if (hdc == IntPtr.Zero)
        {
            p = new CustomDrawParams(IntPtr.Zero, SystemColors.WindowText, SystemColors.Window);
            return;
        }

        // Get the current text and background colors of the device context
        clrTextColor = NativeMethods.GetTextColor(hdc);
        // A COLORREF is stored as 0x00BBGGRR, so red is in the low byte. For example, 0x00FF8000
        // gives R=0x00, G=0x80, B=0xFF.
        var color1 = Color.FromArgb((byte)clrTextColor,
            (byte)(clrTextColor >> 8), (byte)(clrTextColor >> 16));
        clrTextBkColor = NativeMethods.GetBkColor(hdc);
        var color2 = Color.FromArgb((byte) clrTextBkColor, (byte) (clrTextBkColor >> 8), (byte) (clrTextBkColor >> 16));

        p = new CustomDrawParams(hdc, color1, color2);
    }

    /// <summary>
    /// Determines whether any event handlers have been registered for the specified stage
    /// of painting the given custom draw target.
    /// </summary>
    private bool IsCustomDrawn(CustomDrawTarget target, CustomDrawStage stage)
    {
        bool isCustomDrawn;

        // is there an event handler connected to this particular draw stage ?
        if (stage == CustomDrawStage.PrePaint)
        {
            // handling prepaint has the distinction of being the 'simple' painting event
            // and the 'advanced' one
            if (target == CustomDrawTarget.SubItem)
            {
                // Only prepaint has a simple event. For the other stages, only the advanced
                // handlers count.
                isCustomDrawn = (CustomDrawSubItem != null || AdvancedCustomDrawSubItem != null);
            }
            else if (target == CustomDrawTarget.Item)
            {
                isCustomDrawn = (CustomDrawItem != null || AdvancedCustomDrawItem != null ||
                                 CustomDrawSubItem != null || AdvancedCustomDrawSubItem != null);
            }
            else
            {
                // A parent target counts as custom drawn whenever any child target is, since child
                // notifications depend on the parent's request.
                isCustomDrawn = (CustomDraw != null || AdvancedCustomDraw != null || CustomDrawItem != null ||
                                 AdvancedCustomDrawItem != null || CustomDrawSubItem != null ||
                                 AdvancedCustomDrawSubItem != null);
            }
        }
        else
        {
            if (target == CustomDrawTarget.SubItem)
            {
                isCustomDrawn = (AdvancedCustomDrawSubItem != null);
            }
            else if (target == CustomDrawTarget.Item)
            {
                isCustomDrawn = (AdvancedCustomDrawItem != null || AdvancedCustomDrawSubItem != null);
            }
            else
            {
                isCustomDrawn = (AdvancedCustomDraw != null || AdvancedCustomDrawItem != null ||
                                 AdvancedCustomDrawSubItem != null);
            }
        }

        return isCustomDrawn;
    }
        
    /// <summary>
    /// Calls the appropriate OnCustomDraw and OnAdvancedCustomDraw methods
    /// </summary>
    private bool DoCustomDraw(Rectangle rect, CustomDrawStage stage, ref CustomDrawParams p)
    {
        bool defaultDraw = true;

        if (stage == CustomDrawStage.PrePaint)
        {
            // The simple event runs before the advanced one for the same stage, and both share
            // defaultDraw, so either one can cancel default drawing.
            OnCustomDraw(this, rect, ref p, ref defaultDraw);
        }
        OnAdvancedCustomDraw(this, rect, stage, ref p, ref defaultDraw);

        return defaultDraw;
    }

    /// <summary>
    /// Calls the appropriate OnCustomDrawItem or OnAdvancedCustomDrawItem method
    /// </summary>
    private bool DoCustomDrawItem(ListViewItem item, CustomDrawState state, 
        CustomDrawStage stage, ref CustomDrawParams p)
    {
        bool defaultDraw = true;

        if (stage == CustomDrawStage.PrePaint)
        {
            if (item != null)
            {
                // The item's own ForeColor is passed in at prepaint, so a handler starts from the
                // item's colour rather than the device context's.
                p.ForeColor = item.ForeColor;
            }
            OnCustomDrawItem(this, item, state, ref p, ref defaultDraw);
        }
        OnAdvancedCustomDrawItem(this, item, state, stage, ref p, ref defaultDraw);

        return defaultDraw;
    }

    /// <summary>
    /// Calls the appropriate OnCustomDrawSubItem or OnAdvancedCustomDrawSubItem method
    /// </summary>
    private bool DoCustomDrawSubItem(ListViewItem item, int subItem, CustomDrawState state, 
        CustomDrawStage stage, ref CustomDrawParams p)
    {
        bool defaultDraw = true;

        if (stage == CustomDrawStage.PrePaint)
        {
            if (item != null)
            {
                p.ForeColor = item.ForeColor;
            }
            OnCustomDrawSubItem(this, item, subItem, state, ref p, ref defaultDraw);
        }
        OnAdvancedCustomDrawSubItem(this, item, subItem, state, stage, ref p, ref defaultDraw);

        return defaultDraw;
    }

    /// <summary>
    /// Raises the CustomDraw event
    /// </summary>
    protected virtual void OnCustomDraw(object sender, Rectangle rect, ref CustomDrawParams p, ref bool defaultDraw)
    {
        CustomDraw?.Invoke(sender, rect, ref p, ref defaultDraw);
    }

    /// <summary>
    /// Raises the CustomDrawItem event
    /// </summary>
    protected virtual void OnCustomDrawItem(object sender, ListViewItem item, CustomDrawState state, 
        ref CustomDrawParams p, ref bool defaultDraw)
    {
        CustomDrawItem?.Invoke(sender, item, state, ref p, ref defaultDraw);
    }

    /// <summary>
    /// Raises the CustomDrawSubItem event
    /// </summary>
    protected virtual void OnCustomDrawSubItem(object sender, ListViewItem item, int subItem, CustomDrawState state, 
        ref CustomDrawParams p, ref bool defaultDraw)
    {
        CustomDrawSubItem?.Invoke(sender, item, subItem, state, ref p, ref defaultDraw);
    }

    /// <summary>
    /// Raises the AdvancedCustomDraw event
    /// </summary>
    protected virtual void OnAdvancedCustomDraw(object sender, Rectangle rect, CustomDrawStage stage, 
        ref CustomDrawParams p, ref bool defaultDraw)
    {
        AdvancedCustomDraw?.Invoke(sender, rect, stage, ref p, ref defaultDraw);
    }

    /// <summary>
    /// Raises the AdvancedCustomDrawItem event
    /// </summary>
    protected virtual void OnAdvancedCustomDrawItem(object sender, ListViewItem item, CustomDrawState state, 
        CustomDrawStage stage, ref CustomDrawParams p, ref bool defaultDraw)
    {
        AdvancedCustomDrawItem?.Invoke(sender, item, state, stage, ref p, ref defaultDraw);
    }

    /// <summary>
    /// Raises the AdvancedCustomDrawSubItem event
    /// </summary>
    protected virtual void OnAdvancedCustomDrawSubItem(object sender, ListViewItem item, int subItem, 
        CustomDrawState state, CustomDrawStage stage, ref CustomDrawParams p, ref bool defaultDraw)
    {
        AdvancedCustomDrawSubItem?.Invoke(sender, item, subItem, state, stage, ref p, ref defaultDraw);
    }

    /// <summary>
    /// Auto-sizes the given column to fit its header and longest item.
    /// Column index is 0-based.
    /// </summary>
    public void AutoSizeColumnWidth(int column)
    {
        // LVSCW_AUTOSIZE_USEHEADER sets the width to whichever is larger, the header or the widest
        // item; the column's own Width sends it (the message sent by hand hid the header under
        // Mono). An index outside the columns is ignored, as the native control does.
        if (column >= 0 && column < Columns.Count) Columns[column].Width = LVSCW_AUTOSIZE_USEHEADER;
    }

    /// <summary>
    /// Auto-sizes all columns to fit the longest items in them
    /// </summary>
    public void AutoSizeAllColumns()
    {
        // Columns are sized one message at a time, in index order.
        for (int i = 0; i < Columns.Count; i++)
        {
            AutoSizeColumnWidth(i);
        }
    }
}
