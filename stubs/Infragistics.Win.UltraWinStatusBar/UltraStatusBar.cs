// Stand-in for the Infragistics.Win.UltraWinStatusBar assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Text, Button, Control, AutoStatusText, Date, Time }
    public enum PanelSizingMode { Default, Fixed, Automatic, Adjustable, Spring }
    public enum ViewStyle { Default, Standard, Office2003, Office2007, VisualStudio2005 }

    /// <summary>Space around the panels of the bar.</summary>
    public class UIElementMargins
    {
        public UIElementMargins(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    /// <summary>A panel of the bar: a text, a button or a hosted control.</summary>
    public class UltraStatusPanel : KeyedSubObjectBase
    {
        private string text = string.Empty, toolTipText;
        private PanelStyle style;
        private PanelSizingMode sizingMode;
        private int width = 100;
        private bool enabled = true, visible = true;
        private Control control;
        internal UltraStatusBar Bar;
        internal ToolStripItem Item;

        public UltraStatusPanel() { Appearance = new Appearance(); }

        public string Text { get { return text; } set { text = value ?? string.Empty; Changed("Text"); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed("ToolTipText"); } }
        public PanelStyle Style { get { return style; } set { style = value; Changed("Style"); } }
        public PanelSizingMode SizingMode { get { return sizingMode; } set { sizingMode = value; Changed("SizingMode"); } }
        public int Width { get { return width; } set { width = value; Changed("Width"); } }
        public int MinWidth { get; set; }
        public Size Padding { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed("Enabled"); } }
        public bool Visible { get { return visible; } set { visible = value; Changed("Visible"); } }
        public Control Control { get { return control; } set { control = value; Changed("Control"); } }
        public Appearance Appearance { get; set; }

        private void Changed(string propId) { Bar?.ShowPanels(); NotifyPropChange(propId); }
    }

    public class StatusPanelsCollection : KeyedList<UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;
        internal StatusPanelsCollection(UltraStatusBar bar) : base(p => p.Key) { this.bar = bar; }
        public override int Add(UltraStatusPanel panel) { panel.Bar = bar; return base.Add(panel); }
        public override void Insert(int index, UltraStatusPanel panel) { panel.Bar = bar; base.Insert(index, panel); }
        public UltraStatusPanel Add(string key) { UltraStatusPanel p = new UltraStatusPanel { Key = key }; Add(p); return p; }
        public UltraStatusPanel Add(PanelStyle style) { UltraStatusPanel p = new UltraStatusPanel { Style = style }; Add(p); return p; }
        public UltraStatusPanel Add(string key, PanelStyle style) { UltraStatusPanel p = new UltraStatusPanel { Key = key, Style = style }; Add(p); return p; }
        protected override void OnChanged() { bar.ShowPanels(); }
    }

    public class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(UltraStatusPanel panel) { Panel = panel; }
        public UltraStatusPanel Panel { get; private set; }
    }
    public class PanelClickEventArgs : PanelEventArgs
    {
        public PanelClickEventArgs(UltraStatusPanel panel, MouseButtons button) : base(panel) { Button = button; }
        public MouseButtons Button { get; private set; }
    }
    public delegate void PanelEventHandler(object sender, PanelEventArgs e);
    public delegate void PanelClickEventHandler(object sender, PanelClickEventArgs e);

    /// <summary>
    /// A status bar on a StatusStrip: each panel is a label, a button or a hosted control; a click
    /// on a button panel raises ButtonClick, a click on any panel PanelClick.
    /// </summary>
    public class UltraStatusBar : UltraControlBase, System.ComponentModel.ISupportInitialize
    {
        private readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        private bool initializing;

        public UltraStatusBar()
        {
            Dock = DockStyle.Bottom;
            Height = 23;
            Panels = new StatusPanelsCollection(this);
            Controls.Add(strip);
        }

        public StatusPanelsCollection Panels { get; private set; }
        public ViewStyle ViewStyle { get; set; }
        public new UIElementMargins Padding { get; set; }

        public event PanelEventHandler ButtonClick;
        public event PanelClickEventHandler PanelClick;
        protected virtual void OnButtonClick(PanelEventArgs e) { ButtonClick?.Invoke(this, e); }
        protected virtual void OnPanelClick(PanelClickEventArgs e) { PanelClick?.Invoke(this, e); }

        void System.ComponentModel.ISupportInitialize.BeginInit() { initializing = true; }
        void System.ComponentModel.ISupportInitialize.EndInit() { initializing = false; ShowPanels(); }

        /// <summary>Builds the strip's items from the panels.</summary>
        internal void ShowPanels()
        {
            if (initializing) return;
            strip.SuspendLayout();
            strip.Items.Clear();
            foreach (UltraStatusPanel panel in Panels)
            {
                ToolStripItem item;
                if (panel.Style == PanelStyle.Control && panel.Control != null) item = new ToolStripControlHost(panel.Control);
                else if (panel.Style == PanelStyle.Button) item = new ToolStripButton();
                else item = new ToolStripStatusLabel { Spring = panel.SizingMode == PanelSizingMode.Spring, TextAlign = ContentAlignment.MiddleLeft };
                if (panel.Style == PanelStyle.Date) item.Text = DateTime.Today.ToShortDateString();
                else if (panel.Style == PanelStyle.Time) item.Text = DateTime.Now.ToShortTimeString();
                else if (!(item is ToolStripControlHost)) item.Text = panel.Text;
                item.ToolTipText = panel.ToolTipText;
                item.Image = panel.Appearance.GetImage();
                if (!panel.Appearance.ForeColor.IsEmpty) item.ForeColor = panel.Appearance.ForeColor;
                item.Enabled = panel.Enabled;
                item.Visible = panel.Visible;
                item.AutoSize = panel.SizingMode != PanelSizingMode.Fixed && panel.SizingMode != PanelSizingMode.Default;
                if (!item.AutoSize) item.Width = panel.Width;
                UltraStatusPanel p = panel;
                item.MouseUp += (s, e) =>
                {
                    if (p.Style == PanelStyle.Button && e.Button == MouseButtons.Left) OnButtonClick(new PanelEventArgs(p));
                    OnPanelClick(new PanelClickEventArgs(p, e.Button));
                };
                panel.Item = item;
                strip.Items.Add(item);
            }
            strip.ResumeLayout();
        }
    }
}
