// Stand-in for TXTextControl: TextControl, the text editor control, here the Windows Forms
// RichTextBox with its editing, selection and RTF loading.
using System;
using System.Windows.Forms;

namespace TXTextControl
{
    public partial class TextControl : RichTextBox
    {
        /// <summary>The clipboard holds text or formatted text the control can paste.</summary>
        public new bool CanPaste
        {
            get { return base.CanPaste(DataFormats.GetFormat(DataFormats.Rtf)) || base.CanPaste(DataFormats.GetFormat(DataFormats.UnicodeText)) || base.CanPaste(DataFormats.GetFormat(DataFormats.Text)); }
        }

        /// <summary>The find dialog: asks for a text and selects its next occurrence after the caret.</summary>
        public void Find()
        {
            using (Form dialog = new Form { Text = "Suchen", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new System.Drawing.Size(300, 70), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                TextBox text = new TextBox { Left = 8, Top = 8, Width = 284 };
                Button ok = new Button { Text = "Weitersuchen", DialogResult = DialogResult.OK, Left = 186, Top = 38, Width = 106 };
                dialog.Controls.AddRange(new Control[] { text, ok });
                dialog.AcceptButton = ok;
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK || text.Text.Length == 0) return;
                int start = Math.Min(SelectionStart + SelectionLength, TextLength);
                int pos = base.Find(text.Text, start, RichTextBoxFinds.None);
                if (pos < 0 && start > 0) pos = base.Find(text.Text, 0, RichTextBoxFinds.None);
                if (pos >= 0) { Select(pos, text.Text.Length); ScrollToCaret(); }
            }
        }

        /// <summary>The border: none, a single line, or sunken (Fixed3D).</summary>
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyle.None : base.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D ? BorderStyle.Fixed3D : BorderStyle.FixedSingle; }
            set { base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : value == BorderStyle.Fixed3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>The scroll bars shown (the same numbers as the box's own).</summary>
        public new ScrollBars ScrollBars
        {
            get { return (ScrollBars)(int)base.ScrollBars; }
            set { base.ScrollBars = (RichTextBoxScrollBars)(int)value; }
        }
    }

    public enum BorderStyle { None, FixedSingle, Fixed3D, ThinSingleLine = FixedSingle }
}
