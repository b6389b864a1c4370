// Stand-in for TXTextControl: TextControl, the text editor control, here the Windows Forms
// RichTextBox with its editing, selection and RTF loading.
using System.Windows.Forms;

namespace TXTextControl
{
    public partial class TextControl : RichTextBox
    {
    }
}
