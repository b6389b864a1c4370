// Stand-in for TECIT.TBarCode: BarcodeControl, a Windows Forms control that shows its Barcode,
// drawn plainly at the screen's resolution.
using System.Drawing;
using System.Windows.Forms;

namespace TECIT.TBarCode.Windows
{
    public class BarcodeControl : Control
    {
        public BarcodeControl()
        {
            Barcode = new Barcode();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public Barcode Barcode { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                Barcode.Draw(e.Graphics, ClientRectangle, e.Graphics.DpiX);
            }
            catch (System.InvalidOperationException ex)
            {
                // Data the symbol cannot hold: the control shows why instead of the code.
                TextRenderer.DrawText(e.Graphics, ex.Message, Font, ClientRectangle, Color.Red, TextFormatFlags.WordBreak);
            }
        }
    }
}
