// Stand-in for the Infragistics.Win assembly: the styled message box, written from this project's
// callers; it shows the plain Windows Forms message box.
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
    public enum MessageBoxStyle { Default, Standard, Vista, Office2007 }

    /// <summary>What a message box shows: owner, text, caption, buttons, icon and default button.</summary>
    public class UltraMessageBoxInfo
    {
        public UltraMessageBoxInfo(MessageBoxStyle style, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultableBoolean showHelpButton)
        {
            Style = style; Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButton = defaultButton;
        }
        public MessageBoxStyle Style { get; set; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
    }

    /// <summary>Shows message boxes; the button area's appearance is kept for the callers.</summary>
    public class UltraMessageBoxManager
    {
        public Appearance ButtonAreaAppearance { get; } = new Appearance();

        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            return MessageBox.Show(info.Owner, info.Text, info.Caption, info.Buttons, info.Icon, info.DefaultButton);
        }
    }
}
