// Stand-in for the Infragistics.Win.Misc assembly: written from this project's callers, runs on plain
// Windows Forms under Mono.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>A label on a plain Label.</summary>
    public class UltraLabel : Label
    {
        private System.Drawing.Color backColor, foreColor;
        public Appearance Appearance { get; set; } = new Appearance();
        /// <summary>The designer's own back colour setting.</summary>
        public System.Drawing.Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        /// <summary>The appearances the designer keeps for the label.</summary>
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        /// <summary>Shown while the mouse is over the label, when UseHotTracking is on.</summary>
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public DefaultableBoolean UseHotTracking { get; set; }
        /// <summary>The outer border: none, else a plain single line.</summary>
        public UIElementBorderStyle BorderStyleOuter
        {
            get { return outer; }
            set { outer = value; BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : value == UIElementBorderStyle.Inset || value == UIElementBorderStyle.Etched ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private UIElementBorderStyle outer;
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public bool UseAppStyling { get; set; }
        public bool WrapText { get { return !AutoSize; } set { AutoSize = !value; } }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (UseHotTracking != DefaultableBoolean.True) return;
            backColor = BackColor; foreColor = ForeColor;
            HotTrackAppearance.ApplyTo(this);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (UseHotTracking != DefaultableBoolean.True || foreColor.IsEmpty) return;
            BackColor = backColor; ForeColor = foreColor;
        }
    }

    /// <summary>A button on a plain Button.</summary>
    public class UltraButton : Button
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool UseAppStyling { get; set; }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
    }

    /// <summary>A group box on a plain GroupBox.</summary>
    public class UltraGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        /// <summary>Whether the box is drawn with the operating system's theme; plain group boxes are.</summary>
        public bool SupportThemes { get; set; } = true;
        public GroupBoxViewStyle ViewStyle { get; set; }
        protected override void OnCreateControl() { base.OnCreateControl(); Appearance.ApplyTo(this); }
    }

    /// <summary>A panel whose controls sit in its ClientArea.</summary>
    public class UltraPanel : Panel
    {
        public UltraPanel() { ClientArea = new Panel { Dock = DockStyle.Fill }; Controls.Add(ClientArea); }
        public Panel ClientArea { get; private set; }
        public Appearance Appearance { get; set; } = new Appearance();
        /// <summary>The panel's border: none (None, Default) or a plain line (every other style).</summary>
        public new UIElementBorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Solid; }
            set { base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
    }
}

namespace Infragistics.Win.Misc
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public enum GroupBoxViewStyle { Default, Office2003, Office2007, Office, XP, VisualStudio2005 }
    public enum GroupBoxExpansionIndicator { Default, None, Near, Far }
    public enum GroupBoxBorderStyle { Default, None, Rectangular, RectangularSolid, Rounded }
    public enum GroupBoxHeaderPosition { Default, TopInsideBorder, TopOnBorder, LeftInsideBorder, BottomInsideBorder }
    public enum GroupBoxCaptionAlignment { Default, Near, Center, Far }
    public enum SplitButtonDisplayStyle { Default, DropDownButtonOnly, SplitButton }

    /// <summary>The panel that holds the controls of an expandable group box.</summary>
    public class UltraExpandableGroupBoxPanel : Panel { }

    /// <summary>
    /// A group box whose header button folds it to its header and opens it to ExpandedSize again.
    /// </summary>
    public class UltraExpandableGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
    {
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
        private readonly CheckBox header = new CheckBox { Appearance = System.Windows.Forms.Appearance.Button, AutoSize = true, Checked = true, Location = new Point(6, 0) };
        private bool expanded = true;
        private Size expandedSize;

        public UltraExpandableGroupBox()
        {
            Controls.Add(header);
            header.Click += (s, e) => Expanded = !expanded;
        }

        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance HeaderHotTrackingAppearance { get; set; } = new Appearance();
        public GroupBoxViewStyle ViewStyle { get; set; }
        /// <summary>Where the header text stands: near (left), in the centre or far (right).</summary>
        public GroupBoxCaptionAlignment CaptionAlignment
        {
            get { return captionAlignment; }
            set
            {
                captionAlignment = value;
                header.Left = value == GroupBoxCaptionAlignment.Center ? Math.Max(6, (Width - header.Width) / 2) : value == GroupBoxCaptionAlignment.Far ? Math.Max(6, Width - header.Width - 6) : 6;
            }
        }
        private GroupBoxCaptionAlignment captionAlignment;
        public GroupBoxExpansionIndicator ExpansionIndicator { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public override string Text { get { return header.Text; } set { header.Text = value; } }
        public Size ExpandedSize { get { return expandedSize.IsEmpty ? Size : expandedSize; } set { expandedSize = value; if (expanded) Size = value; } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded) return;
                CancelEventArgs args = new CancelEventArgs();
                ExpandedStateChanging?.Invoke(this, args);
                if (args.Cancel) { header.Checked = expanded; return; }
                if (expanded) expandedSize = Size;
                expanded = value;
                header.Checked = value;
                foreach (Control c in Controls) if (c != header) c.Visible = value;
                Size = value ? expandedSize : new Size(Width, header.Height + 4);
                ExpandedStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event CancelEventHandler ExpandedStateChanging;
        public event EventHandler ExpandedStateChanged;
    }

    /// <summary>Shows a control as a drop-down at a point of the screen.</summary>
    public class UltraPopupControlContainer : Component
    {
        private ToolStripDropDown dropDown;

        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) : this() { container?.Add(this); }

        public Control PopupControl { get; set; }
        public bool IsDisplayed { get { return dropDown != null && dropDown.Visible; } }
        /// <summary>Raised before the popup shows; a handler may cancel it.</summary>
        public event CancelEventHandler Opening;
        /// <summary>Raised once the popup was closed.</summary>
        public event EventHandler Closed;

        public void Show(Point screenPoint)
        {
            if (PopupControl == null) return;
            Close();
            CancelEventArgs opening = new CancelEventArgs();
            Opening?.Invoke(this, opening);
            if (opening.Cancel) return;
            dropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
            dropDown.Items.Add(new ToolStripControlHost(PopupControl) { AutoSize = false, Size = PopupControl.Size, Margin = Padding.Empty });
            dropDown.Show(screenPoint);
        }

        public void Close()
        {
            if (dropDown == null) return;
            dropDown.Close();
            ((ToolStripControlHost)dropDown.Items[0]).Control.Parent = null;
            dropDown.Dispose();
            dropDown = null;
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A button that opens the popup that its provider holds under PopupItemKey. As a split button
    /// (the default Style) its face raises Click and its drop-down part at the right opens the
    /// popup; with DropDownButtonOnly the whole button opens the popup.
    /// </summary>
    public class UltraDropDownButton : Button
    {
        private const int DropDownWidth = 16;
        private bool pressedOnDropDown;

        public Appearance Appearance { get; set; } = new Appearance();
        public SplitButtonDisplayStyle Style { get; set; }
        public string PopupItemKey { get; set; }
        public IPopupItemProvider PopupItemProvider { get; set; }

        private bool IsSplit { get { return Style != SplitButtonDisplayStyle.DropDownButtonOnly; } }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressedOnDropDown = !IsSplit || e.X >= Width - DropDownWidth;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressedOnDropDown = false;
        }

        protected override void OnClick(EventArgs e)
        {
            if (IsSplit && !pressedOnDropDown)
                base.OnClick(e);
            else if (PopupItemProvider != null && PopupItemKey != null)
                PopupItemProvider.ShowPopup(PopupItemKey, this, PointToScreen(new Point(0, Height)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - DropDownWidth, y = Height / 2;
            if (IsSplit)
                e.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x + 4, y - 2), new Point(x + 11, y - 2), new Point(x + 7, y + 2) });
        }
    }
}

namespace Infragistics.Win.Misc.CommonControls
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Shows that work goes on: while it plays, a dot circles in the middle (the animation file it
    /// names is not decoded).
    /// </summary>
    public class AnimationControl : Control
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private int step;

        public AnimationControl()
        {
            DoubleBuffered = true;
            timer.Tick += (s, e) => { step = (step + 1) % 12; Invalidate(); };
        }

        public string FileName { get; set; }
        public bool AutoCenter { get; set; }
        public bool AutoPlay { get; set; }
        public bool UseTimer { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool IsPlaying { get { return timer.Enabled; } }

        public void Play() { timer.Start(); }
        public void Stop() { timer.Stop(); Invalidate(); }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (AutoPlay && Visible && !string.IsNullOrEmpty(FileName)) Play();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!timer.Enabled) return;
            int r = Math.Max(2, Math.Min(Width, Height) / 3);
            double angle = step * Math.PI / 6;
            int x = Width / 2 + (int)(r * Math.Cos(angle)), y = Height / 2 + (int)(r * Math.Sin(angle));
            e.Graphics.FillEllipse(SystemBrushes.Highlight, x - 3, y - 3, 6, 6);
        }

        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }
}
