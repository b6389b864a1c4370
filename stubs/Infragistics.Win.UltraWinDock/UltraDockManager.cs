// Stand-in for the Infragistics.Win.UltraWinDock assembly: written from this project's callers, runs
// on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
    public enum PaneDoubleClickAction { Default, None, ToggleDockedState, ToggleMaximize }
    public enum AnimationSpeed { Slow, MedSlow, Medium, MedFast, Fast, StepsOf5 }
    public enum DragWindowStyle { Standard, LayeredWindow, SimplePreview, OutlineWithoutBorder }
    public enum CaptionStyle { Default, VisualStudio, OfficeXP, Office2003, VisualStudio2005, Office2007 }
    public enum WindowStyle { Standard, Office2003, Office2007, VisualStudio2005, VisualStudio2008 }
    public enum PaneButton { Close, Pin, Maximize, Menu, MaximizeOrRestore }

    /// <summary>What a pane lets the user do.</summary>
    public class DockablePaneSettings
    {
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowResize { get; set; }
        public DefaultableBoolean AllowDragging { get; set; }
        public DefaultableBoolean AllowDockAsTab { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean CanDisplayAsMdiChild { get; set; }
        public DefaultableBoolean ShowCaption { get; set; }
        public PaneDoubleClickAction DoubleClickAction { get; set; }
        public Appearance TabAppearance { get; } = new Appearance();
    }

    /// <summary>A pane of the dock manager.</summary>
    public abstract class DockablePaneBase
    {
        public string Key { get; set; }
        public string Text { get; set; }
        public string TextTab { get; set; }
        public string ToolTipCaption { get; set; }
        public string ToolTipTab { get; set; }
        public DockablePaneSettings Settings { get; } = new DockablePaneSettings();
        public Size MinimumSize { get; set; }
        public DockAreaPane Parent { get; internal set; }
        public UltraDockManager Manager { get { return Parent?.Manager; } }
        public virtual Size ActualSize { get { return Parent != null ? Parent.Size : Size.Empty; } }

        private bool closed;
        public bool Closed { get { return closed; } set { closed = value; Parent?.Show(); } }
        public void Close() { Closed = true; }
        public void Activate() { Parent?.Activate(this); }
    }

    /// <summary>A pane that holds a control.</summary>
    public class DockableControlPane : DockablePaneBase
    {
        private bool pinned = true;
        public Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        /// <summary>A pinned pane stays shown; an unpinned one shows while it is active (flown out).</summary>
        public bool Pinned { get { return pinned; } set { pinned = value; Parent?.Show(); } }
        public void Pin() { Pinned = true; }
        /// <summary>The size of the pane's area; a negative part keeps that side as it is.</summary>
        public Size Size
        {
            get { return ActualSize; }
            set { if (Parent != null) Parent.Size = new Size(value.Width < 0 ? Parent.Size.Width : value.Width, value.Height < 0 ? Parent.Size.Height : value.Height); }
        }
        /// <summary>Opens the pane again in its area.</summary>
        public void Show() { Closed = false; }
        public void Unpin() { Pinned = false; }
        /// <summary>Slides the pane out: opens it and flies it out in its area (no animation).</summary>
        public void Flyout(bool activate, bool animate) { Closed = false; Parent?.Activate(this); }
    }

    public class DockablePanesCollection : List<DockablePaneBase>
    {
        private readonly DockAreaPane area;
        internal DockablePanesCollection(DockAreaPane area) { this.area = area; }
        public new void Add(DockablePaneBase pane) { pane.Parent = area; base.Add(pane); area.Show(); }
        public new void AddRange(IEnumerable<DockablePaneBase> panes) { foreach (DockablePaneBase p in panes) Add(p); }
        public new void Remove(DockablePaneBase pane) { base.Remove(pane); pane.Parent = null; area.Show(); }
    }

    /// <summary>An area docked at one side of the host, showing its panes as tabs.</summary>
    public class DockAreaPane
    {
        private readonly Panel panel = new Panel { Visible = false, Width = 250 };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>The area's inner edge, which the user drags to size a resizable pane (not below its minimum; its width then
        /// being the pane's flyout size).</summary>
        private readonly Control edge = new Control { Visible = false, Width = 4, Cursor = Cursors.VSplit };
        private DockablePaneBase flownOut;
        /// <summary>Watches the focus while an unpinned pane is flown out: once it has been in the area and then is elsewhere in the
        /// area's window (the user works there), the pane flies in. (The ribbon's tools, which take the focus here, are in the main window.)</summary>
        private readonly Timer focusWatch = new Timer { Interval = 100 };
        private bool focusSeen;
        internal UltraDockManager Manager;

        public DockAreaPane(DockedLocation location)
        {
            DockedLocation = location;
            Panes = new DockablePanesCollection(this);
            panel.Controls.Add(tabs);
            panel.Dock = location == DockedLocation.DockedLeft ? DockStyle.Left : location == DockedLocation.DockedTop ? DockStyle.Top
                : location == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Right;
            edge.Dock = panel.Dock;
            edge.MouseDown += (s, e) => edge.Capture = true;
            edge.MouseMove += (s, e) =>
            {
                if (e.Button != MouseButtons.Left) return;
                panel.Width = panel.Dock == DockStyle.Left ? edge.Left + e.X - panel.Left : panel.Right - edge.Left - e.X;
                DockableControlPane p = tabs.SelectedTab?.Tag as DockableControlPane;
                if (p != null) p.FlyoutSize = new Size(panel.Width, -1);
            };
            focusWatch.Tick += (s, e) =>
            {
                DockableControlPane p = flownOut as DockableControlPane;
                if (p == null || p.Pinned || panel.IsDisposed) { focusWatch.Stop(); return; }
                if (panel.ContainsFocus) focusSeen = true;
                else if (focusSeen && panel.FindForm() != null && panel.FindForm().ContainsFocus) FlyIn();
            };
            // A click on the tab shown of an area an unpinned pane is flown out in flies it in (a click that selects another tab shows
            // that one: Mono selects it before MouseDown). The area hides first, so that the focus leaves it before its pages are built
            // anew (Mono paints a tab control that has the focus with its page removed at a stale index, and fails).
            bool clickSelects = false;
            tabs.Selecting += (s, e) => clickSelects = Control.MouseButtons != MouseButtons.None;
            tabs.MouseDown += (s, e) =>
            {
                if (!clickSelects && flownOut is DockableControlPane p && !p.Pinned && tabs.SelectedIndex >= 0 && tabs.GetTabRect(tabs.SelectedIndex).Contains(e.Location))
                    panel.BeginInvoke((Action) (() => { panel.Visible = false; FlyIn(); }));
                clickSelects = false;
            };
            panel.Disposed += (s, e) => focusWatch.Dispose();
        }

        public DockedLocation DockedLocation { get; private set; }
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public DockablePanesCollection Panes { get; private set; }
        public Size Size { get { return panel.Size; } set { panel.Size = value; } }

        internal void Attach(Control host) { if (host != null && panel.Parent != host) { host.Controls.Add(panel); panel.BringToFront(); host.Controls.Add(edge); edge.BringToFront(); } Show(); }

        /// <summary>Flies the pane out; PaneDisplayed is raised when it comes into view, not again while it is out
        /// (098's flyout manager activates the pane it is told of).</summary>
        internal void Activate(DockablePaneBase pane)
        {
            bool shown = flownOut == pane;
            flownOut = pane;
            if (!shown) { Show(); focusSeen = false; focusWatch.Start(); }
            foreach (TabPage page in tabs.TabPages) if (page.Tag == pane) tabs.SelectedTab = page;
            if (!shown) Manager?.OnPaneDisplayed(pane);
        }

        /// <summary>Flies the pane in: the area hides, its pages left as they are unless a pane stays shown (Show builds them anew, and a
        /// pane's window moved to a new page raises VisibleChanged, on which 030's SearchWindow puts the focus into its search box).</summary>
        internal void FlyIn() { focusWatch.Stop(); if (flownOut != null) { DockableControlPane p = flownOut as DockableControlPane; flownOut = null; if (Panes.Exists(x => !x.Closed && (!(x is DockableControlPane c) || c.Pinned))) Show(); else panel.Visible = edge.Visible = false; if (p != null) Manager?.OnAfterHideFlyout(p); } }

        /// <summary>Shows the open panes, the one in front staying in front; the area is visible while one is pinned or flown out, at
        /// least as wide as their minimum sizes, its edge draggable unless they forbid resizing.</summary>
        internal void Show()
        {
            object front = tabs.SelectedTab?.Tag;
            tabs.TabPages.Clear();
            bool visible = false, resizable = false;
            int minimum = 0;
            foreach (DockablePaneBase pane in Panes)
            {
                if (pane.Closed) continue;
                TabPage page = new TabPage(pane.TextTab ?? pane.Text ?? pane.Key) { Tag = pane, ToolTipText = pane.ToolTipTab };
                DockableControlPane cp = pane as DockableControlPane;
                if (cp != null && cp.Control != null)
                {
                    DockableWindow window = cp.Control.Parent as DockableWindow;
                    if (window == null || window.Pane != cp) window = new DockableWindow { Pane = cp, Owner = Manager, Dock = DockStyle.Fill };
                    cp.Control.Dock = DockStyle.Fill;
                    if (cp.Control.Parent != window) window.Controls.Add(cp.Control);
                    page.Controls.Add(window);
                }
                tabs.TabPages.Add(page);
                if (pane == front) tabs.SelectedTab = page;
                if (cp == null || cp.Pinned || pane == flownOut) visible = true;
                if (cp != null && cp.FlyoutSize.Width > 0) panel.Width = Math.Max(panel.Width, cp.FlyoutSize.Width);
                minimum = Math.Max(minimum, pane.MinimumSize.Width);
                resizable |= pane.Settings.AllowResize != DefaultableBoolean.False;
            }
            panel.MinimumSize = new Size(minimum, 0);
            panel.Visible = visible;
            edge.Visible = visible && resizable;
        }
    }

    public class DockAreasCollection : List<DockAreaPane>
    {
        private readonly UltraDockManager manager;
        internal DockAreasCollection(UltraDockManager manager) { this.manager = manager; }
        public new void Add(DockAreaPane area) { area.Manager = manager; base.Add(area); area.Attach(manager.HostControl); }
    }

    public class PaneEventArgs : EventArgs
    {
        public PaneEventArgs(DockablePaneBase pane) { Pane = pane; }
        public DockablePaneBase Pane { get; private set; }
    }
    public class PaneButtonEventArgs : PaneEventArgs
    {
        public PaneButtonEventArgs(DockablePaneBase pane, PaneButton button) : base(pane) { Button = button; }
        public PaneButton Button { get; private set; }
    }
    public class ControlPaneEventArgs : EventArgs
    {
        public ControlPaneEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; private set; }
    }
    public class PaneDisplayedEventArgs : ControlPaneEventArgs { public PaneDisplayedEventArgs(DockableControlPane pane) : base(pane) { } }
    public class CancelableControlPaneEventArgs : CancelEventArgs
    {
        public CancelableControlPaneEventArgs(DockableControlPane pane) { Pane = pane; }
        public DockableControlPane Pane { get; private set; }
    }
    public delegate void PaneEventHandler(object sender, PaneEventArgs e);
    public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);
    public delegate void PaneDisplayedEventHandler(object sender, PaneDisplayedEventArgs e);
    public delegate void ControlPaneEventHandler(object sender, ControlPaneEventArgs e);
    public delegate void CancelableControlPaneEventHandler(object sender, CancelableControlPaneEventArgs e);

    /// <summary>Docks panes that hold controls at the sides of its host control.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        private Control host;

        public UltraDockManager() { DockAreas = new DockAreasCollection(this); }
        public UltraDockManager(IContainer container) : this() { container?.Add(this); }

        public DockAreasCollection DockAreas { get; private set; }
        public Control HostControl { get { return host; } set { host = value; foreach (DockAreaPane a in DockAreas) a.Attach(value); } }
        public DockablePaneSettings DefaultPaneSettings { get; } = new DockablePaneSettings();
        public bool AnimationEnabled { get; set; }
        public int AutoHideDelay { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public UIElementButtonStyle CaptionButtonStyle { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public WindowStyle WindowStyle { get; set; }
        public bool ShowMaximizeButton { get; set; }
        public bool ShowMinimizeButton { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool UseDefaultContextMenus { get; set; }
        public bool CompressUnpinnedTabs { get; set; }

        public DockablePaneBase PaneFromKey(string key)
        {
            foreach (DockAreaPane area in DockAreas) foreach (DockablePaneBase pane in area.Panes) if (pane.Key == key) return pane;
            return null;
        }

        /// <summary>Hides the pane that is flown out.</summary>
        public void FlyIn() { foreach (DockAreaPane area in DockAreas) area.FlyIn(); }

        public void HideAll() { foreach (DockAreaPane area in DockAreas) foreach (DockablePaneBase pane in area.Panes) pane.Closed = true; }

        public event PaneButtonEventHandler AfterPaneButtonClick;
        public event ControlPaneEventHandler AfterHideFlyout;
        public event CancelableControlPaneEventHandler BeforeShowFlyout;
        public event PaneDisplayedEventHandler PaneDisplayed;
        public event ControlPaneEventHandler PaneActivate;
        public event PaneEventHandler AfterDockChange;

        internal void OnPaneDisplayed(DockablePaneBase pane)
        {
            DockableControlPane cp = pane as DockableControlPane;
            if (cp != null && !cp.Pinned) BeforeShowFlyout?.Invoke(this, new CancelableControlPaneEventArgs(cp));
            if (cp == null) return;
            PaneActivate?.Invoke(this, new ControlPaneEventArgs(cp));
            PaneDisplayed?.Invoke(this, new PaneDisplayedEventArgs(cp));
        }
        internal void OnAfterHideFlyout(DockableControlPane pane) { AfterHideFlyout?.Invoke(this, new ControlPaneEventArgs(pane)); }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The controls a dock manager places in its host; each knows its manager.</summary>
    public class DockableWindow : ContainerControl
    {
        public UltraDockManager Owner { get; set; }
        /// <summary>The pane whose control the window holds.</summary>
        public DockableControlPane Pane { get; set; }
    }
    /// <summary>The areas' panes show in panels of their own (DockAreaPane), so these hosts stay empty and take no room in their host.</summary>
    public class UnpinnedTabArea : Control
    {
        public UnpinnedTabArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }
    public class WindowDockingArea : Control
    {
        public WindowDockingArea() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }
    public class AutoHideControl : Control
    {
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(false); }
    }
}
