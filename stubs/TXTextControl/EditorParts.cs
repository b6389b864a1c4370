// Stand-in for TXTextControl: the caret position, headers and footers, text field and context
// menu event arguments, and the button and status bars docked beside a text control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>A caret position by character index; location and caret size in twips.</summary>
    public partial class InputPosition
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
    public partial class HeaderFooter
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

        /// <summary>Selects the next occurrence from the start index; its index, or -1.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            return TextControl.FindIn(_Box, text, start, options);
        }
    }

    /// <summary>A field of the text: its name and text.</summary>
    public partial class TextField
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

namespace TXTextControl
{
    public enum SectionBreakKind { BeginAtNewLine, BeginAtNewPage }

    /// <summary>How a text is searched (the same numbers as the box's own find options).</summary>
    [Flags]
    public enum FindOptions { None = 0, WholeWord = 2, MatchCase = 4, NoMessageBox = 8, Reverse = 16 }

    /// <summary>Page margins in twips.</summary>
    public class PageMargins
    {
        public PageMargins() { }
        public PageMargins(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    /// <summary>The border lines drawn around a section's pages (widths and distances in twips).</summary>
    public class PageBorder
    {
        public int LeftLineWidth { get; set; }
        public int TopLineWidth { get; set; }
        public int RightLineWidth { get; set; }
        public int BottomLineWidth { get; set; }
        public Color LeftLineColor { get; set; }
        public Color TopLineColor { get; set; }
        public Color RightLineColor { get; set; }
        public Color BottomLineColor { get; set; }
        public int LeftDistance { get; set; }
        public int TopDistance { get; set; }
        public int RightDistance { get; set; }
        public int BottomDistance { get; set; }
        public bool FirstPageOnly { get; set; }
        public bool OmitFirstPage { get; set; }
        public bool MeasureFromText { get; set; }
        public bool SurroundHeader { get; set; }
        public bool SurroundFooter { get; set; }
    }

    public partial class SectionFormat
    {
        private PageBorder _PageBorder = new PageBorder();
        private PageMargins _PageMargins = new PageMargins();
        public PageBorder PageBorder { get { return _PageBorder; } set { _PageBorder = value ?? new PageBorder(); } }
        public PageMargins PageMargins { get { return _PageMargins; } set { _PageMargins = value ?? new PageMargins(); } }
        public SectionBreakKind BreakKind { get; set; }
    }

    /// <summary>The headers and footers a section holds, one of each kind at most.</summary>
    public class HeaderFooterCollection : System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<HeaderFooter> _Items = new System.Collections.Generic.List<HeaderFooter>();

        /// <summary>The header or footer of that kind, or null when the section has none.</summary>
        public HeaderFooter GetItem(HeaderFooterType type)
        {
            return _Items.Find(h => h.Type == type);
        }

        public bool Add(HeaderFooterType type)
        {
            if (GetItem(type) != null) return false;
            _Items.Add(new HeaderFooter(type));
            return true;
        }

        public void Remove(HeaderFooterType type)
        {
            _Items.RemoveAll(h => h.Type == type);
        }

        public System.Collections.IEnumerator GetEnumerator() { return _Items.GetEnumerator(); }
    }

    public partial class Section
    {
        private readonly HeaderFooterCollection _HeadersAndFooters = new HeaderFooterCollection();
        public HeaderFooterCollection HeadersAndFooters { get { return _HeadersAndFooters; } }
        /// <summary>The section's number in its text, from 1.</summary>
        public int Number { get; internal set; } = 1;
    }

    public partial class SectionCollection
    {
        /// <summary>Appends a section (A4, as the first) that begins as the break kind says.</summary>
        public bool Add(SectionBreakKind breakKind)
        {
            Section section = new Section(new SectionFormat(new PageSize(210, 297)) { BreakKind = breakKind });
            _Sections.Add(section);
            section.Number = _Sections.Count;
            return true;
        }
    }

    public partial class Selection
    {
        public int Start { get { return _Box.SelectionStart; } set { _Box.SelectionStart = value; } }
    }

    public partial class TextControl
    {
        /// <summary>Selects the next occurrence from the start index; its index, or -1.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            return FindIn(this, text, start, options);
        }

        internal static int FindIn(RichTextBox box, string text, int start, FindOptions options)
        {
            if (string.IsNullOrEmpty(text) || start < 0 || start >= box.TextLength) return -1;
            // Whole words are checked here: Mono's RichTextBox misses one that begins or ends with a
            // sign, such as a field's "{PatientenVorname}". The hit is selected, as the text control's
            // Find does (Mono's does not select it).
            RichTextBoxFinds finds = (RichTextBoxFinds)(int)(options & ~(FindOptions.NoMessageBox | FindOptions.WholeWord));
            for (int pos = box.Find(text, start, finds); pos != -1; pos = pos + 1 < box.TextLength ? box.Find(text, pos + 1, finds) : -1)
                if ((options & FindOptions.WholeWord) == 0 || (!IsWordAt(box.Text, pos - 1) && !IsWordAt(box.Text, pos + text.Length)))
                {
                    box.Select(pos, text.Length);
                    return pos;
                }
            return -1;
        }

        private static bool IsWordAt(string text, int index)
        {
            return index >= 0 && index < text.Length && char.IsLetterOrDigit(text[index]);
        }

        /// <summary>Raised when the caret moves.</summary>
        public event EventHandler InputPositionChanged;

        /// <summary>The caret position; setting it moves the caret there and clears the selection.</summary>
        public InputPosition InputPosition
        {
            get
            {
                Point p = GetPositionFromCharIndex(SelectionStart);
                int line = GetLineFromCharIndex(SelectionStart);
                return new InputPosition(SelectionStart, new Point(p.X * 15, p.Y * 15), new Size(15, Font.Height * 15))
                {
                    Line = line + 1,
                    Column = SelectionStart - Math.Max(0, GetFirstCharIndexFromLine(line))
                };
            }
            set
            {
                if (value == null) return;
                Select(Math.Max(0, Math.Min(value.TextPosition, TextLength)), 0);
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            if (_Writing) return;
            base.OnSelectionChanged(e);
            InputPositionChanged?.Invoke(this, e);
        }
    }
}
