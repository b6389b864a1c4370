// Stand-in for TXTextControl: TextControl, the text editor control, here the Windows Forms
// RichTextBox with its editing, selection and RTF loading.
using System.Windows.Forms;

namespace TXTextControl
{
    public partial class TextControl : RichTextBox
    {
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
