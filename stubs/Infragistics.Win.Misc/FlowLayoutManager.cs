// Stand-in for the Infragistics.Win.Misc assembly: the flow layout manager, which places the
// controls of its container one after another (top to bottom or left to right).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
    public class UltraFlowLayoutManager : Component, ISupportInitialize
    {
        private Control container;

        public UltraFlowLayoutManager() { }
        public UltraFlowLayoutManager(IContainer components) { components?.Add(this); }

        /// <summary>The designer brackets its settings; the layout follows the container's own layout events.</summary>
        public void BeginInit() { }
        public void EndInit() { container?.PerformLayout(); }

        public Control ContainerControl
        {
            get { return container; }
            set
            {
                if (container != null) container.Layout -= OnContainerLayout;
                container = value;
                if (container != null) { container.Layout += OnContainerLayout; container.PerformLayout(); }
            }
        }

        public DefaultableFlowLayoutAlignment HorizontalAlignment { get; set; }
        public DefaultableFlowLayoutAlignment VerticalAlignment { get; set; }
        public int HorizontalGap { get; set; }
        public int VerticalGap { get; set; }
        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public bool WrapItems { get; set; } = true;

        /// <summary>Places the visible controls in their z order (the last added first), each after the previous.</summary>
        private void OnContainerLayout(object sender, LayoutEventArgs e)
        {
            Rectangle area = container.DisplayRectangle;
            int x = area.Left, y = area.Top, lineSize = 0;
            for (int i = container.Controls.Count - 1; i >= 0; i--)
            {
                Control c = container.Controls[i];
                if (!c.Visible) continue;
                if (Orientation == Orientation.Vertical)
                {
                    if (WrapItems && y > area.Top && y + c.Height > area.Bottom) { y = area.Top; x += lineSize + HorizontalGap; lineSize = 0; }
                    c.Location = new Point(x, y);
                    y += c.Height + VerticalGap;
                    lineSize = Math.Max(lineSize, c.Width);
                }
                else
                {
                    if (WrapItems && x > area.Left && x + c.Width > area.Right) { x = area.Left; y += lineSize + VerticalGap; lineSize = 0; }
                    c.Location = new Point(x, y);
                    x += c.Width + HorizontalGap;
                    lineSize = Math.Max(lineSize, c.Height);
                }
            }
        }
    }
}
