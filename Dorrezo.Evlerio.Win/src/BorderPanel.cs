/*
 * Draws a solid border in BorderColor and BorderWidth over the panel's whole window when
 * BorderStyle is FixedSingle, painting after the normal panel paint. It draws through the window
 * device context, which includes the non-client area, so the rectangle from (0,0) to Width by
 * Height covers the frame itself. Other border styles paint like a plain Panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Win
{
    public class BorderPanel : Panel
    {
        private System.ComponentModel.IContainer components = null;

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        public int BorderWidth { get; set; }

        public Color BorderColor { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public BorderPanel()
        {
            InitializeComponent();
            // The defaults give a one-pixel black border.
            this.BorderColor = Color.Black;
            this.BorderWidth = 1;

            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            // ResizeRedraw repaints on every resize, so the border follows the new size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                // Each GetWindowDC is paired with the ReleaseDC below; the Graphics wrapping the
                // same handle is disposed first.
                IntPtr hdc = GetWindowDC(Handle);
                Graphics g = Graphics.FromHdc(hdc);

                // The rectangle starts at the window origin, so a width of 3 draws three pixels
                // inward from each outer edge.
                ControlPaint.DrawBorder(
                    g,
                    new Rectangle(0, 0, this.Width, this.Height),
                    this.BorderColor, this.BorderWidth, ButtonBorderStyle.Solid, // left
                    this.BorderColor, this.BorderWidth, ButtonBorderStyle.Solid, // top
                    this.BorderColor, this.BorderWidth, ButtonBorderStyle.Solid, // right
                    this.BorderColor, this.BorderWidth, ButtonBorderStyle.Solid);// bottom
                g.Dispose();

                ReleaseDC(Handle, hdc);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
