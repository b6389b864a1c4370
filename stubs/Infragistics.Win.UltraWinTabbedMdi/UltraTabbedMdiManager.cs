// Stand-in for the Infragistics.Win.UltraWinTabbedMdi assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum ViewStyle { Standard, Office2003, VisualStudio, VisualStudio2005, Office2007 }
    public enum MdiTabDragStyle { None, WithinTabGroup, WithinAndAcrossTabGroups }
    public enum MdiTabNavigationMode { ActivationOrder, VisualOrder }

    /// <summary>The texts the tabbed MDI shows; ResourceCustomizer replaces them.</summary>
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }

    public class MdiTabSettings
    {
        public DefaultableBoolean DisplayFormIcon { get; set; }
        public MdiTabDragStyle AllowDrag { get; set; }
        public Appearance TabAppearance { get; set; } = new Appearance();
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public Appearance SelectedTabAppearance { get; set; } = new Appearance();
    }

    /// <summary>Settings of the tab groups (the one row of tabs).</summary>
    public class TabGroupSettings
    {
        public DefaultableBoolean AllowDrop { get; set; }
        public Infragistics.Win.UltraWinTabs.TabCloseButtonLocation CloseButtonLocation { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle { get; set; }
        public Infragistics.Win.UltraWinTabs.TabSizing TabSizing { get; set; }
    }

    /// <summary>The group of tabs; the manager keeps one.</summary>
    public class MdiTabGroup
    {
        private readonly UltraTabbedMdiManager manager;
        internal MdiTabGroup(UltraTabbedMdiManager manager) { this.manager = manager; }
        public MdiTab SelectedTab { get { return manager.ActiveTab; } set { value?.Activate(); } }
        public MdiTab[] Tabs { get { return manager.Tabs; } }
    }

    /// <summary>The row of tabs as an element of the tab strip.</summary>
    internal class TabAreaUIElement : UIElement
    {
        internal TabAreaUIElement(Control strip) : base(null, strip) { Rect = strip.ClientRectangle; }
    }

    /// <summary>The tab of one MDI child form.</summary>
    public class MdiTab : KeyedSubObjectBase
    {
        internal MdiTab(Form form, UltraTabbedMdiManager manager) { Form = form; Manager = manager; }
        internal UltraTabbedMdiManager Manager;
        public Form Form { get; private set; }
        public bool IsSelected { get { return Manager.ActiveTab == this; } }
        /// <summary>The element that shows the tab in the tab strip, or null while it is not shown.</summary>
        public UIElement UIElement { get { return Manager.ElementOf(this); } }
        public string Text { get { return Form.Text; } }
        public MdiTabSettings Settings { get; } = new MdiTabSettings();
        public void Activate() { Form.Activate(); }
        public void Close() { Form.Close(); }
    }

    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; private set; }
    }
    public class CancelableMdiTabEventArgs : CancelEventArgs
    {
        public CancelableMdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; private set; }
    }
    public class MdiTabContextMenuEventArgs : CancelEventArgs
    {
        public MdiTabContextMenuEventArgs(MdiTab tab, ContextMenu menu) { Tab = tab; ContextMenu = menu; }
        public MdiTab Tab { get; private set; }
        public ContextMenu ContextMenu { get; private set; }
    }
    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);
    public delegate void CancelableMdiTabEventHandler(object sender, CancelableMdiTabEventArgs e);
    public delegate void MdiTabContextMenuEventHandler(object sender, MdiTabContextMenuEventArgs e);

    public class MdiEventManager
    {
        public bool AllEventsEnabled { get; set; } = true;
    }

    /// <summary>Shows the MDI children of a form as tabs above its client area; the tabs switch the active child.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private TabControl strip;
        private readonly List<MdiTab> tabs = new List<MdiTab>();

        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) : this() { container?.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }

        public ViewStyle ViewStyle { get; set; }
        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
        public MdiEventManager EventManager { get; } = new MdiEventManager();
        public bool AllowHorizontalTabGroups { get; set; }
        public bool AllowVerticalTabGroups { get; set; }
        public bool AllowMaximize { get; set; }
        public MdiTabNavigationMode TabNavigationMode { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public object CreationFilter { get; set; }
        public MdiTab[] Tabs { get { return tabs.ToArray(); } }
        public TabGroupSettings TabGroupSettings { get; } = new TabGroupSettings();
        public int MaxTabGroups { get; set; }
        public MdiTabGroup[] TabGroups { get { return new[] { new MdiTabGroup(this) }; } }
        public event UIElementEventHandler MouseEnterElement, MouseLeaveElement;
        private UIElement hovered;

        internal UIElement ElementOf(MdiTab tab)
        {
            if (strip == null) return null;
            for (int i = 0; i < strip.TabPages.Count; i++)
                if (strip.TabPages[i].Tag == tab)
                {
                    UIElement row = new UIElement(new TabAreaUIElement(strip)) { Rect = strip.ClientRectangle };
                    return new Infragistics.Win.UltraWinTabs.TabItemUIElement(row, tab) { Rect = strip.GetTabRect(i) };
                }
            return null;
        }

        /// <summary>Raises MouseEnterElement/MouseLeaveElement as the mouse moves from tab to tab.</summary>
        private void OnStripMouseMove(System.Drawing.Point point)
        {
            MdiTab over = TabAt(point);
            if (hovered != null && (over == null || hovered.GetContext(typeof(MdiTab)) != over)) { MouseLeaveElement?.Invoke(this, new UIElementEventArgs(hovered)); hovered = null; }
            if (over != null && hovered == null) { hovered = ElementOf(over); MouseEnterElement?.Invoke(this, new UIElementEventArgs(hovered)); }
        }

        /// <summary>The tab shown at the point of the tab strip, or null.</summary>
        private MdiTab TabAt(System.Drawing.Point point)
        {
            for (int i = 0; i < strip.TabPages.Count; i++) if (strip.GetTabRect(i).Contains(point)) return strip.TabPages[i].Tag as MdiTab;
            return null;
        }

        public MdiTab ActiveTab
        {
            get { Form active = mdiParent?.ActiveMdiChild; return active == null ? null : TabFromForm(active); }
        }

        public event CancelableMdiTabEventHandler TabClosing, TabSelecting;
        public event MdiTabEventHandler TabClosed, TabSelected, InitializedTab;
        public event MdiTabContextMenuEventHandler InitializeContextMenu;

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent != null) mdiParent.MdiChildActivate -= OnChildActivate;
                mdiParent = value;
                if (mdiParent == null) return;
                mdiParent.IsMdiContainer = true;
                foreach (Control c in mdiParent.Controls) if (c is MdiClient) c.Layout += OnClientLayout;
                strip = new TabControl { Dock = DockStyle.Top, Height = 24 };
                strip.Selecting += (s, e) =>
                {
                    MdiTab tab = e.TabPage?.Tag as MdiTab;
                    if (tab == null) return;
                    CancelableMdiTabEventArgs args = new CancelableMdiTabEventArgs(tab);
                    Raise(TabSelecting, args);
                    if (args.Cancel) e.Cancel = true; else if (!selectingActivated) tab.Activate();
                };
                strip.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowContextMenu(e.Location); };
                strip.MouseMove += (s, e) => OnStripMouseMove(e.Location);
                strip.MouseLeave += (s, e) => OnStripMouseMove(new System.Drawing.Point(-1, -1));
                mdiParent.Controls.Add(strip);
                mdiParent.MdiChildActivate += OnChildActivate;
            }
        }

        public MdiTab TabFromForm(Form form) { return tabs.Find(t => t.Form == form); }

        private void Raise(CancelableMdiTabEventHandler h, CancelableMdiTabEventArgs e) { if (EventManager.AllEventsEnabled) h?.Invoke(this, e); }
        private void Raise(MdiTabEventHandler h, MdiTabEventArgs e) { if (EventManager.AllEventsEnabled) h?.Invoke(this, e); }

        private Form activated;
        /// <summary>
        /// Set while OnChildActivate puts the strip on the page of the child just activated: that
        /// selection raises TabSelecting but activates the child no more, as Mono raises
        /// MdiChildActivate again for the active child, which raised TabSelected twice for one
        /// activation (a view shown twice without being hidden between).
        /// </summary>
        private bool selectingActivated;
        /// <summary>
        /// A child brought to the front (IChildWindow.BringToFront of a document opened again) is the
        /// active tab, filling the area: Windows activates an MDI child raised to the top; Mono makes it
        /// the active child without raising MdiChildActivate and leaves it in the restored size it took
        /// when another child was activated (a small window over the selected tab). Checked after the
        /// layout, once an activation that raises the event has had its turn. Activated as a tab is
        /// (MdiChildActivate): Mono maximizes it then in place of the maximized one; set Maximized while
        /// another child still is, it keeps its small bounds (the search brought back by a new search).
        /// </summary>
        private void OnClientLayout(object sender, LayoutEventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            if (child == null || child == activated || TabFromForm(child) == null) return;
            mdiParent.BeginInvoke((MethodInvoker)(() =>
            {
                if (child.IsDisposed || mdiParent.ActiveMdiChild != child || child == activated) return;
                child.Activate();
                child.WindowState = FormWindowState.Maximized;
            }));
        }

        private void OnChildActivate(object sender, EventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            if (child == null) return;
            activated = child;
            MdiTab tab = TabFromForm(child);
            if (tab == null)
            {
                tab = new MdiTab(child, this);
                tabs.Add(tab);
                TabPage page = new TabPage(child.Text) { Tag = tab };
                // The page shows the title the document sets in TabSelected. The first page added
                // selects itself, the child already active.
                child.TextChanged += (s, a) => page.Text = child.Text;
                selectingActivated = true;
                try { strip.TabPages.Add(page); } finally { selectingActivated = false; }
                child.FormClosing += (s, a) =>
                {
                    // Hooked after the form's own handlers: a close they cancelled stays cancelled.
                    if (a.Cancel) return;
                    CancelableMdiTabEventArgs args = new CancelableMdiTabEventArgs(tab);
                    Raise(TabClosing, args);
                    a.Cancel = args.Cancel;
                };
                child.FormClosed += (s, a) =>
                {
                    tabs.Remove(tab);
                    strip.TabPages.Remove(page);
                    Raise(TabClosed, new MdiTabEventArgs(tab));
                };
                Raise(InitializedTab, new MdiTabEventArgs(tab));
                // A tabbed document fills the MDI area (after Show has laid the child out). Mono shows a
                // child opened while the active one is maximized already maximized, its content laid out
                // at the designer size: restored first, so maximizing lays it out at the area's size.
                mdiParent.BeginInvoke((MethodInvoker)(() =>
                {
                    if (child.IsDisposed) return;
                    if (child.WindowState == FormWindowState.Maximized) child.WindowState = FormWindowState.Normal;
                    child.WindowState = FormWindowState.Maximized;
                }));
            }
            selectingActivated = true;
            try
            {
                foreach (TabPage page in strip.TabPages)
                    if (page.Tag == tab && strip.SelectedTab != page) strip.SelectedTab = page;
            }
            finally { selectingActivated = false; }
            Raise(TabSelected, new MdiTabEventArgs(tab));
        }

        private void ShowContextMenu(System.Drawing.Point location)
        {
            MdiTab tab = TabAt(location);
            if (tab == null) return;
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(Resources.Customizer.GetString("MenuItemClose", "Cl&ose"), (s, e) => tab.Close());
            menu.MenuItems.Add("-");
            menu.MenuItems.Add(Resources.Customizer.GetString("MenuItemCancel", "&Cancel"));
            MdiTabContextMenuEventArgs args = new MdiTabContextMenuEventArgs(tab, menu);
            InitializeContextMenu?.Invoke(this, args);
            if (!args.Cancel) menu.Show(strip, location);
        }
    }
}
