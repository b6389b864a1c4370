// Stand-in for TXTextControl: the caret position, headers and footers, text field and context
// menu event arguments, and the button and status bars docked beside a text control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>A caret position by character index; location and caret size in twips.</summary>
    public class InputPosition
    {
        public InputPosition(int textPosition) { TextPosition = textPosition; }
        public InputPosition(int textPosition, Point location, Size caretSize) : this(textPosition)
        {
            Location = location;
            CaretSize = caretSize;
        }
        public int TextPosition { get; private set; }
        public Point Location { get; private set; }
        public Size CaretSize { get; private set; }
    }

    public enum HeaderFooterType { Header = 1, Footer = 2, FirstHeader = 4, FirstFooter = 8, All = Header | Footer | FirstHeader | FirstFooter }

    /// <summary>A header or footer of a section: a text of its own with a selection.</summary>
    public class HeaderFooter
    {
        private readonly RichTextBox _Box = new RichTextBox();
        public HeaderFooter(HeaderFooterType type)
        {
            Type = type;
            Selection = new Selection(_Box);
        }
        public HeaderFooterType Type { get; private set; }
        public Selection Selection { get; private set; }
        public string Text { get { return _Box.Text; } set { _Box.Text = value ?? string.Empty; } }
    }

    /// <summary>A field of the text: its name and text.</summary>
    public class TextField
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public int ID { get; set; }
    }

    public class TextFieldEventArgs : EventArgs
    {
        public TextFieldEventArgs(TextField textField) { TextField = textField; }
        public TextField TextField { get; private set; }
    }
    public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);

    /// <summary>Raised before the text's context menu opens; Cancel keeps it closed.</summary>
    public class TextContextMenuEventArgs : CancelEventArgs
    {
        public TextContextMenuEventArgs(ContextMenuStrip menu) { TextContextMenu = menu; }
        public ContextMenuStrip TextContextMenu { get; private set; }
    }
    public delegate void TextContextMenuEventHandler(object sender, TextContextMenuEventArgs e);

    /// <summary>The formatting button bar docked above a text control.</summary>
    public class ButtonBar : ToolStrip
    {
    }

    /// <summary>The status bar docked below a text control.</summary>
    public class StatusBar : StatusStrip
    {
    }
}

namespace TXTextControl.Proofing.TXSpell
{
    /// <summary>Raised when the user adds a word to a user dictionary.</summary>
    public class UserDictionaryWordAddedEventArgs : EventArgs
    {
        public UserDictionaryWordAddedEventArgs(TXTextControl.Proofing.UserDictionary userDictionary, string word)
        {
            UserDictionary = userDictionary;
            Word = word;
        }
        public TXTextControl.Proofing.UserDictionary UserDictionary { get; private set; }
        public string Word { get; private set; }
    }
    public delegate void UserDictionaryWordAddedHandler(object sender, UserDictionaryWordAddedEventArgs e);
}
