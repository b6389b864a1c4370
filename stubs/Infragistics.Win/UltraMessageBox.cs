// Stand-in for Infragistics.Win.UltraMessageBox (Infragistics.Win assembly): written from this
// project's callers, shows the message with the Windows Forms message box.
using System.Windows.Forms;

namespace Infragistics.Win.UltraMessageBox
{
    public enum MessageBoxStyle { Default, Standard, Vista }

    /// <summary>The message, caption, buttons and icon of one message box.</summary>
    public class UltraMessageBoxInfo
    {
        public UltraMessageBoxInfo(MessageBoxStyle style, IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultableBoolean showHelpButton)
        {
            Style = style;
            Owner = owner;
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Icon = icon;
            DefaultButton = defaultButton;
            ShowHelpButton = showHelpButton;
        }

        public MessageBoxStyle Style { get; set; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public MessageBoxButtons Buttons { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxDefaultButton DefaultButton { get; set; }
        public DefaultableBoolean ShowHelpButton { get; set; }
    }

    /// <summary>Shows message boxes; its appearances style them.</summary>
    public class UltraMessageBoxManager
    {
        public Appearance ButtonAreaAppearance { get; } = new Appearance();

        public DialogResult ShowMessageBox(UltraMessageBoxInfo info)
        {
            return MessageBox.Show(info.Owner, info.Text, info.Caption, info.Buttons, info.Icon, info.DefaultButton);
        }
    }
}
