namespace Dorrezo.Fxr.WinForms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Draws a transparent check box or radio button: only its bounds, the form's
    /// background showing through, and when checked the model's check character or an X.</summary>
    internal static class TransparentMark
    {
        public static void Prepare(Control control)
        {
            control.BackColor = Color.Transparent;
        }

        public static void Paint(Graphics gfx, Rectangle bounds, bool isChecked, string checkChar, Font font, Color color)
        {
            if (!isChecked)
                return;
            if (!string.IsNullOrEmpty(checkChar))
            {
                TextRenderer.DrawText(gfx, checkChar, font, bounds, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            using (var pen = new Pen(color, 2))
            {
                gfx.DrawLine(pen, bounds.Left + 1, bounds.Top + 1, bounds.Right - 2, bounds.Bottom - 2);
                gfx.DrawLine(pen, bounds.Left + 1, bounds.Bottom - 2, bounds.Right - 2, bounds.Top + 1);
            }
        }
    }

    /// <summary>The check box widget for a transparent check box model.</summary>
    [ToolboxItem(false)]
    internal class XCheckBox : CheckBox, IWidget
    {
        private string _CheckChar;

        public XCheckBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }

        public new void Initialize(INotificationProvider notificationProvider, Foundation.Component modelElement)
        {
            base.Initialize(notificationProvider, modelElement);
            _CheckChar = ((Elements.CheckBox)modelElement).CheckChar;
            TransparentMark.Prepare(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TransparentMark.Paint(e.Graphics, ClientRectangle, Checked, _CheckChar, Font, ForeColor);
        }
    }

    /// <summary>The radio button widget for a transparent radio button model.</summary>
    [ToolboxItem(false)]
    internal class XRadioButton : RadioButton, IWidget
    {
        private string _CheckChar;

        public XRadioButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }

        public new void Initialize(INotificationProvider notificationProvider, Foundation.Component modelElement)
        {
            base.Initialize(notificationProvider, modelElement);
            _CheckChar = ((Elements.RadioButton)modelElement).CheckChar;
            TransparentMark.Prepare(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            TransparentMark.Paint(e.Graphics, ClientRectangle, Checked, _CheckChar, Font, ForeColor);
        }
    }
}
