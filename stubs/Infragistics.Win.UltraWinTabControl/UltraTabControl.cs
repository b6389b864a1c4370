// Stand-in for the Infragistics.Win.UltraWinTabControl assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Standard, Office2003, VisualStudio2005, Office2007Ribbon, PropertyPage, OverlappingTabs }
    public enum TabLayoutStyle { SingleRowAutoSize, SingleRowCompressed, SingleRowFixed, SingleRowSizeToFit, MultiRowAutoSize, MultiRowSizeToFit, MultiRowTabsPerRow }
    public enum ViewStyle { Default, Standard, Office2003, VisualStudio2005, Office2007 }

    /// <summary>The page of controls that a tab shows.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Controls that every tab of the control shows.</summary>
    public class UltraTabSharedControlsPage : Panel { }

    /// <summary>A tab of the control; shows its page when selected. The page is a child of the tab
    /// control itself (the designers and callers place it there and walk up to the control).</summary>
    public class UltraTab : KeyedSubObjectBase
    {
        internal readonly TabPage page = new TabPage();
        private UltraTabPageControl tabPage;

        public UltraTab() { page.Tag = this; TabPage = new UltraTabPageControl(); }
        public UltraTab(string key, string text) : this() { Key = key; Text = text; }

        public string Text { get { return page.Text; } set { page.Text = value; } }
        public string ToolTipText { get { return page.ToolTipText; } set { page.ToolTipText = value; } }
        /// <summary>Whether the tab shows: the plain tab control cannot hide a tab, so a hidden tab's page leaves its tab strip.</summary>
        public bool Visible { get { return visible; } set { visible = value; control?.ShowTab(this); } }
        private bool visible = true;
        public string ForceApplyResources { get; set; }
        public bool Enabled { get { return page.Enabled; } set { page.Enabled = value; } }
        public Appearance Appearance { get; } = new Appearance();
        public int Index { get { return control != null ? control.Tabs.IndexOf(this) : -1; } }
        public bool Selected { get { return page.Parent is TabControl c && c.SelectedTab == page; } set { if (value && page.Parent is TabControl c) { c.SelectedTab = page; control?.PlacePages(); } } }
        public bool Active { get { return Selected; } }
        public UltraTabControl TabControl { get { return control; } }
        internal UltraTabControl control;
        /// <summary>Brings the tab into view: the plain tab control then wraps its tabs into rows, so every tab shows.</summary>
        public void EnsureTabInView() { if (page.Parent is TabControl c) c.Multiline = true; }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                if (tabPage != null && control != null && tabPage.Parent == control) control.Controls.Remove(tabPage);
                tabPage = value;
                if (value != null) value.Tab = this;
                control?.PlacePages();
            }
        }
    }

    public class UltraTabsCollection : KeyedList<UltraTab>
    {
        private readonly UltraTabControl control;
        internal UltraTabsCollection(UltraTabControl control) : base(t => t.Key) { this.control = control; }
        public UltraTab Add(string key, string text) { UltraTab t = new UltraTab(key, text); Add(t); return t; }
        public UltraTab Add(string key) { return Add(key, key); }
        public UltraTab Insert(int index, string key, string text) { UltraTab t = new UltraTab(key, text); Insert(index, t); return t; }
        public override int Add(UltraTab tab) { int i = base.Add(tab); tab.control = control; control.ShowTab(tab); return i; }
        public override void Insert(int index, UltraTab tab) { base.Insert(index, tab); tab.control = control; control.ShowTab(tab); }
        public override void Remove(UltraTab tab) { base.Remove(tab); control.View.TabPages.Remove(tab.page); Detach(tab); control.PlacePages(); }
        public override void Clear() { foreach (UltraTab tab in All) Detach(tab); base.Clear(); control.View.TabPages.Clear(); }
        private void Detach(UltraTab tab)
        {
            if (tab.TabPage != null && tab.TabPage.Parent == control) control.Controls.Remove(tab.TabPage);
            tab.control = null;
        }
    }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }
    public class SelectedTabChangedEventArgs : TabEventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab, UltraTab previous) : base(tab) { PreviousSelectedTab = previous; }
        public UltraTab PreviousSelectedTab { get; private set; }
    }
    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }
    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab tab, UltraTab previous) { PreviousActiveTab = previous; Tab = tab; }
        public UltraTab PreviousActiveTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }
    public class ActiveTabChangingEventArgs : CancelEventArgs
    {
        public ActiveTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);
    public delegate void ActiveTabChangingEventHandler(object sender, ActiveTabChangingEventArgs e);

    /// <summary>The space around the tab pages; the plain tab control keeps its own, so only the designer's setting is held.</summary>
    public class TabPageMargins
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>Base of the tab controls.</summary>
    public abstract class UltraTabControlBase : UltraControlBase
    {
        public ViewStyle ViewStyle { get; set; }
    }

    /// <summary>Tabs on a TabControl: selecting a tab shows its page.</summary>
    public class UltraTabControl : UltraTabControlBase, ISupportInitialize
    {
        private UltraTabSharedControlsPage shared = new UltraTabSharedControlsPage();
        private UltraTab selected;
        private TabPage leaving;

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }

        public UltraTabControl()
        {
            View = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(View);
            Tabs = new UltraTabsCollection(this);
            View.Resize += (s, e) => PlacePages();
            // Mono measures the tab strip only once the handle is made, and no resize follows then (a dialog
            // of fixed size kept its pages over the tabs): placed again once the handle's layout is done.
            View.HandleCreated += (s, e) => View.BeginInvoke((MethodInvoker) (() => { if (!IsDisposed) { PlacePages(); SelectionMoved(); } }));
            // The plain tab control already selects the new page when it raises Selecting; while the
            // changing events run, SelectedTab is still the tab being left (its Deselecting page).
            View.Deselecting += (s, e) => leaving = e.TabPage;
            View.Selecting += (s, e) =>
            {
                UltraTab tab = e.TabPage?.Tag as UltraTab;
                if (tab == null) { leaving = null; return; }
                try
                {
                    SelectedTabChangingEventArgs a = new SelectedTabChangingEventArgs(tab);
                    SelectedTabChanging?.Invoke(this, a);
                    ActiveTabChangingEventArgs b = new ActiveTabChangingEventArgs(tab);
                    if (!a.Cancel) ActiveTabChanging?.Invoke(this, b);
                    e.Cancel = a.Cancel || b.Cancel;
                }
                finally { leaving = null; }
            };
            View.SelectedIndexChanged += (s, e) => { moved = true; SelectionMoved(); };
        }

        internal TabControl View { get; private set; }

        /// <summary>Puts a shown tab's page into the tab strip at its place among the shown tabs, and takes a hidden one's out.</summary>
        internal void ShowTab(UltraTab tab)
        {
            if (!tab.Visible && tab.page.Parent == View)
            {
                // A selected tab that is hidden gives the selection to the first tab shown, which the plain tab
                // control does without an event: raised once the caller is done (that tab may still be filling).
                moved |= tab.page == View.SelectedTab;
                View.TabPages.Remove(tab.page);
                if (moved && View.IsHandleCreated)
                    View.BeginInvoke((MethodInvoker) (() => { if (!IsDisposed) SelectionMoved(); }));
            }
            else if (tab.Visible && tab.page.Parent != View)
            {
                View.TabPages.Insert(Tabs.All.TakeWhile(t => t != tab).Count(t => t.Visible), tab.page);
                // The plain tab control selects its first page without an event while it has no handle: that tab
                // is the selected one, which the next change reports as left.
                if (selected == null) selected = View.SelectedTab?.Tag as UltraTab;
            }
            PlacePages();
        }

        private bool moved;

        private void SelectionMoved()
        {
            if (!moved)
                return;
            moved = false;
            UltraTab previous = selected;
            selected = View.SelectedTab?.Tag as UltraTab;
            PlacePages();
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(selected, previous));
            ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(selected, previous));
        }

        /// <summary>Lays each tab's page over the page area of the tab strip; the selected tab's page shows.</summary>
        internal void PlacePages()
        {
            System.Drawing.Rectangle area = View.DisplayRectangle;
            area.Offset(View.Location);
            foreach (UltraTab tab in Tabs)
            {
                UltraTabPageControl p = tab.TabPage;
                if (p == null) continue;
                // Hidden before it joins the control: a page Mono makes while shown makes (and loads)
                // its controls at once, where Windows Forms leaves an unselected tab's page unmade.
                p.Visible = tab.page == View.SelectedTab;
                if (p.Parent != this) Controls.Add(p);
                p.Dock = DockStyle.None;
                p.Bounds = area;
                p.BringToFront();
            }
        }
        public UltraTabsCollection Tabs { get; private set; }
        public UltraTabSharedControlsPage SharedControlsPage { get { return shared; } set { shared = value ?? new UltraTabSharedControlsPage(); } }
        /// <summary>The controls every tab page shows (those of the shared controls page).</summary>
        public Control.ControlCollection SharedControls { get { return shared.Controls; } }
        /// <summary>The margins around the tab pages (the pages fill the control).</summary>
        public TabPageMargins TabPageMargins { get; } = new TabPageMargins();
        public UltraTabControlStyle Style { get; set; }
        /// <summary>How the tabs are laid out, how many share a row, and how their text runs; the plain tab control keeps its own single row of horizontal tabs.</summary>
        public TabLayoutStyle TabLayoutStyle { get; set; }
        public int TabsPerRow { get; set; }
        public Infragistics.Win.UltraWinTabs.TextOrientation TextOrientation { get; set; }
        /// <summary>Where the tabs stand: above or below (or beside) the pages.</summary>
        public Infragistics.Win.UltraWinTabs.TabOrientation TabOrientation
        {
            get { return orientation; }
            set
            {
                orientation = value;
                string name = value.ToString();
                View.Alignment = name.StartsWith("Bottom") ? TabAlignment.Bottom : name.StartsWith("Left") ? TabAlignment.Left : name.StartsWith("Right") ? TabAlignment.Right : TabAlignment.Top;
            }
        }
        private Infragistics.Win.UltraWinTabs.TabOrientation orientation;
        public UltraTab SelectedTab { get { return (leaving ?? View.SelectedTab)?.Tag as UltraTab; } set { if (value != null) { View.SelectedTab = value.page; PlacePages(); } } }
        public UltraTab ActiveTab { get { return SelectedTab; } set { SelectedTab = value; } }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public event ActiveTabChangingEventHandler ActiveTabChanging;
    }
}
