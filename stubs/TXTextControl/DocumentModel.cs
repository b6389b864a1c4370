// Stand-in for TXTextControl: the document model the text editor views of 100 use: character
// formatting and paragraph alignment of the selection, the text's characters and lines, page
// size and margins, page-number fields in headers and footers, images, and the formatting
// dialogs. Character and paragraph formats go to the RichTextBox beneath; page layout is kept
// with the sections (the box shows no pages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum HorizontalAlignment { Left, Center, Right, Justify }
    public enum FontUnderlineStyle { None, Single, Dash }
    public enum HeaderFooterActivationStyle { ActivateDblClick, ActivateClick, Activate }
    [Flags]
    public enum HeaderFooterFrameStyle { None = 0, Default = 4096 }
    public enum NumberFormat { ArabicNumbers, CapitalLetters, Letters, CapitalRomanNumbers, RomanNumbers }
    public enum ImageInsertionMode { AsCharacter, DisplaceText, ImageDataEmbedded }

    /// <summary>A page size (the unit is the caller's; the editor gives millimetres).</summary>
    public class PageSize
    {
        public PageSize(double width, double height) { Width = width; Height = height; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }

    /// <summary>The paragraph format of the selection: its alignment (justified shows left-aligned).</summary>
    public class ParagraphFormat
    {
        private readonly RichTextBox _Box;
        internal ParagraphFormat(RichTextBox box) { _Box = box; }
        public HorizontalAlignment Alignment
        {
            get
            {
                switch (_Box.SelectionAlignment)
                {
                    case System.Windows.Forms.HorizontalAlignment.Center: return HorizontalAlignment.Center;
                    case System.Windows.Forms.HorizontalAlignment.Right: return HorizontalAlignment.Right;
                    default: return HorizontalAlignment.Left;
                }
            }
            set
            {
                _Box.SelectionAlignment = value == HorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                    : value == HorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right
                    : System.Windows.Forms.HorizontalAlignment.Left;
            }
        }
    }

    public partial class Selection
    {
        private Font CurrentFont { get { return _Box.SelectionFont ?? _Box.Font; } }
        private void SetStyle(FontStyle style, bool on)
        {
            Font f = CurrentFont;
            _Box.SelectionFont = new Font(f, on ? f.Style | style : f.Style & ~style);
        }
        public bool Bold { get { return CurrentFont.Bold; } set { SetStyle(FontStyle.Bold, value); } }
        public bool Italic { get { return CurrentFont.Italic; } set { SetStyle(FontStyle.Italic, value); } }
        /// <summary>Any underline shows as a single line.</summary>
        public FontUnderlineStyle Underline
        {
            get { return CurrentFont.Underline ? FontUnderlineStyle.Dash : FontUnderlineStyle.None; }
            set { SetStyle(FontStyle.Underline, value != FontUnderlineStyle.None); }
        }
        public ParagraphFormat ParagraphFormat { get { return new ParagraphFormat(_Box); } }
        /// <summary>The language of the selected text (kept with the selection's box).</summary>
        public CultureInfo Culture
        {
            get { return _Box.Tag as CultureInfo ?? CultureInfo.CurrentCulture; }
            set { _Box.Tag = value; }
        }
        /// <summary>Puts the text in place of the selection (RTF and internal format as RTF).</summary>
        public void Load(string text, StringStreamType type)
        {
            if ((type == StringStreamType.RichTextFormat || type == StringStreamType.InternalUnicodeFormat)
                && text != null && text.StartsWith(@"{\rtf", StringComparison.Ordinal)) _Box.SelectedRtf = text;
            else _Box.SelectedText = text ?? string.Empty;
        }
        public void Load(byte[] data, BinaryStreamType type)
        {
            Load(data == null ? string.Empty : Encoding.UTF8.GetString(data), StringStreamType.RichTextFormat);
        }
        /// <summary>Saves the selection, or the whole text when nothing is selected, as RTF.</summary>
        public void Save(out byte[] data, BinaryStreamType type)
        {
            data = Encoding.UTF8.GetBytes(_Box.SelectionLength > 0 ? TextControl.ToRtf(_Box, _Box.SelectionStart, _Box.SelectionLength) : TextControl.ToRtf(_Box, 0, _Box.TextLength));
        }
    }

    public partial class SectionFormat
    {
        public bool Landscape { get; set; }
        public bool RestartPageNumbering { get; set; }
    }

    public partial class SectionCollection
    {
        public int Count { get { return _Sections.Count; } }
    }

    /// <summary>A page-number field; its text is the number in its format.</summary>
    public class PageNumberField : TextField
    {
        public PageNumberField(int startNumber, NumberFormat format)
        {
            StartNumber = startNumber;
            NumberFormat = format;
            Text = startNumber.ToString(CultureInfo.InvariantCulture);
        }
        public int StartNumber { get; set; }
        public NumberFormat NumberFormat { get; set; }
    }

    /// <summary>The page-number fields of a header or footer; each goes at its end as its text.</summary>
    public class PageNumberFieldCollection : IEnumerable
    {
        private readonly List<PageNumberField> _Fields = new List<PageNumberField>();
        private readonly HeaderFooter _Owner;
        internal PageNumberFieldCollection(HeaderFooter owner) { _Owner = owner; }
        public bool CanAdd { get { return true; } }
        public int Count { get { return _Fields.Count; } }
        public bool Add(PageNumberField field)
        {
            if (field == null) return false;
            _Fields.Add(field);
            _Owner.Text += field.Text;
            return true;
        }
        public IEnumerator GetEnumerator() { return _Fields.GetEnumerator(); }
    }

    public partial class HeaderFooter
    {
        private PageNumberFieldCollection _PageNumberFields;
        public bool ConnectedToPrevious { get; set; }
        public PageNumberFieldCollection PageNumberFields
        {
            get { return _PageNumberFields ?? (_PageNumberFields = new PageNumberFieldCollection(this)); }
        }
        /// <summary>Set while the header or footer is the part being edited.</summary>
        public bool IsActivated { get; private set; }
        public void Activate() { IsActivated = true; }
    }

    public partial class TextField
    {
        public bool Editable { get; set; } = true;
        public bool Deleteable { get; set; } = true;
    }

    /// <summary>A character of the text with its bounds (in twips, from the box's position).</summary>
    public class TextChar
    {
        internal TextChar(char c, int number, Rectangle bounds) { Char = c; Number = number; Bounds = bounds; }
        public char Char { get; private set; }
        public int Number { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    /// <summary>The characters of the text, by index from 1 as the text control counts.</summary>
    public class TextCharCollection : IEnumerable
    {
        private readonly RichTextBox _Box;
        internal TextCharCollection(RichTextBox box) { _Box = box; }
        public int Count { get { return _Box.TextLength; } }
        public TextChar this[int number]
        {
            get
            {
                int i = number - 1;
                if (i < 0 || i >= _Box.TextLength) throw new ArgumentOutOfRangeException("number");
                Point p = _Box.GetPositionFromCharIndex(i);
                int h = (_Box.SelectionFont ?? _Box.Font).Height;
                Point next = _Box.GetPositionFromCharIndex(Math.Min(i + 1, _Box.TextLength - 1));
                int w = next.Y == p.Y && next.X > p.X ? next.X - p.X : h / 2;
                return new TextChar(_Box.Text[i], number, new Rectangle(p.X * 15, p.Y * 15, w * 15, h * 15));
            }
        }
        public TextCharEnumerator GetEnumerator() { return new TextCharEnumerator(this); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public class TextCharEnumerator : IEnumerator
        {
            private readonly TextCharCollection _Chars;
            private int _Number;
            internal TextCharEnumerator(TextCharCollection chars) { _Chars = chars; }
            public TextChar Current { get { return _Chars[_Number]; } }
            object IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { return ++_Number <= _Chars.Count; }
            public void Reset() { _Number = 0; }
        }
    }

    /// <summary>A line of the text as the box wraps it: number from 1, first character from 1.</summary>
    public class Line
    {
        internal Line(int number, int start, string text) { Number = number; Start = start; Text = text; }
        public int Number { get; private set; }
        public int Start { get; private set; }
        public int Length { get { return Text.Length; } }
        public string Text { get; private set; }
    }

    public class LineCollection
    {
        private readonly RichTextBox _Box;
        internal LineCollection(RichTextBox box) { _Box = box; }
        public int Count { get { return _Box.TextLength == 0 ? 1 : _Box.GetLineFromCharIndex(_Box.TextLength) + 1; } }
        /// <summary>The line by its number, from 1; its text ends with "\n" where a paragraph ends.</summary>
        public Line this[int number]
        {
            get
            {
                if (number < 1 || number > Count) throw new ArgumentOutOfRangeException("number");
                int start = _Box.GetFirstCharIndexFromLine(number - 1);
                int end = number < Count ? _Box.GetFirstCharIndexFromLine(number) : _Box.TextLength;
                if (start < 0) start = _Box.TextLength;
                return new Line(number, start + 1, _Box.Text.Substring(start, Math.Max(0, end - start)));
            }
        }
        /// <summary>The line holding the text position (from 0).</summary>
        public Line GetItem(int textPosition)
        {
            return this[_Box.GetLineFromCharIndex(Math.Max(0, Math.Min(textPosition, _Box.TextLength))) + 1];
        }
    }

    /// <summary>An image: its file or data.</summary>
    public class Image
    {
        public Image() { }
        public Image(System.Drawing.Image image) { NativeImage = image; }
        public string FileName { get; set; }
        public System.Drawing.Image NativeImage { get; set; }
    }

    /// <summary>The images of the text; an image added is pasted at the caret.</summary>
    public class ImageCollection : IEnumerable
    {
        private readonly TextControl _Control;
        private readonly List<Image> _Images = new List<Image>();
        internal ImageCollection(TextControl control) { _Control = control; }
        public int Count { get { return _Images.Count; } }
        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, ImageInsertionMode mode)
        {
            System.Drawing.Image native = image?.NativeImage;
            if (native == null && image != null && File.Exists(image.FileName)) native = System.Drawing.Image.FromFile(image.FileName);
            if (native == null) return false;
            if (textPosition >= 0) _Control.Select(Math.Min(textPosition, _Control.TextLength), 0);
            IDataObject kept = Clipboard.GetDataObject();
            Clipboard.SetImage(native);
            _Control.Paste();
            if (kept != null) Clipboard.SetDataObject(kept);
            image.NativeImage = native;
            _Images.Add(image);
            return true;
        }
        public IEnumerator GetEnumerator() { return _Images.GetEnumerator(); }
    }

    public class TextFieldCollection : IEnumerable
    {
        private readonly List<TextField> _Fields = new List<TextField>();
        public int Count { get { return _Fields.Count; } }
        public bool Add(TextField field) { if (field == null) return false; _Fields.Add(field); return true; }
        public void Remove(TextField field) { _Fields.Remove(field); }
        public IEnumerator GetEnumerator() { return _Fields.GetEnumerator(); }
    }

    public partial class InputPosition
    {
        /// <summary>Page (always 1 here), line from 1 and column from 0 of the caret.</summary>
        public int Page { get; internal set; } = 1;
        public int Line { get; internal set; } = 1;
        public int Column { get; internal set; }
    }

    public partial class TextControl
    {
        private PageMargins _PageMargins = new PageMargins();
        private PageSize _PageSize = new PageSize(210, 297);
        private TextFieldCollection _TextFields;
        private ImageCollection _Images;

        /// <summary>Raised when the text changes.</summary>
        public event EventHandler Changed;
        /// <summary>Raised when a document was loaded.</summary>
        public event EventHandler DocumentLoaded;
        /// <summary>Raised when a text field is clicked (the field whose text holds the caret).</summary>
        public event TextFieldEventHandler TextFieldClicked;

        public TextCharCollection TextChars { get { return new TextCharCollection(this); } }
        public LineCollection Lines { get { return new LineCollection(this); } }
        public TextFieldCollection TextFields { get { return _TextFields ?? (_TextFields = new TextFieldCollection()); } }
        public ImageCollection Images { get { return _Images ?? (_Images = new ImageCollection(this)); } }
        public bool CanCopy { get { return SelectionLength > 0; } }
        public HeaderFooterActivationStyle HeaderFooterActivationStyle { get; set; }
        public HeaderFooterFrameStyle HeaderFooterFrameStyle { get; set; }
        /// <summary>The headers and footers of the first section.</summary>
        public HeaderFooterCollection HeadersAndFooters { get { return Sections.GetItem().HeadersAndFooters; } }
        /// <summary>The margins of all sections.</summary>
        public PageMargins PageMargins
        {
            get { return _PageMargins; }
            set { _PageMargins = value ?? new PageMargins(); foreach (Section s in Sections) s.Format.PageMargins = _PageMargins; }
        }
        /// <summary>The page size of all sections.</summary>
        public PageSize PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value ?? new PageSize(210, 297); foreach (Section s in Sections) s.Format.PageSize = _PageSize; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Changed?.Invoke(this, e);
        }

        /// <summary>Raises DocumentLoaded after Load.</summary>
        internal void OnDocumentLoaded() { DocumentLoaded?.Invoke(this, EventArgs.Empty); }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (TextFieldClicked == null || _TextFields == null) return;
            int index = GetCharIndexFromPosition(e.Location);
            foreach (TextField field in _TextFields)
            {
                if (string.IsNullOrEmpty(field.Text)) continue;
                int at = Text.IndexOf(field.Text, StringComparison.Ordinal);
                if (at >= 0 && index >= at && index < at + field.Text.Length)
                {
                    TextFieldClicked(this, new TextFieldEventArgs(field));
                    return;
                }
            }
        }

        /// <summary>The font dialog for the selection.</summary>
        public DialogResult FontDialog()
        {
            using (FontDialog dialog = new FontDialog { Font = SelectionFont ?? Font, ShowColor = true, Color = SelectionColor })
            {
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK) { SelectionFont = dialog.Font; SelectionColor = dialog.Color; }
                return result;
            }
        }

        /// <summary>The paragraph dialog: the selection's alignment.</summary>
        public DialogResult ParagraphFormatDialog()
        {
            string[] names = { "Links", "Zentriert", "Rechts" };
            int current = (int)Selection.ParagraphFormat.Alignment;
            int chosen = ChooseDialog("Absatz", names, Math.Min(current, 2));
            if (chosen < 0) return DialogResult.Cancel;
            Selection.ParagraphFormat.Alignment = (HorizontalAlignment)chosen;
            return DialogResult.OK;
        }

        /// <summary>The tab dialog: the selection's tab stops, every given number of pixels.</summary>
        public DialogResult TabDialog()
        {
            int chosen = ChooseDialog("Tabulatoren", new[] { "25", "50", "75", "100" }, 1);
            if (chosen < 0) return DialogResult.Cancel;
            int step = (chosen + 1) * 25;
            int[] tabs = new int[10];
            for (int i = 0; i < tabs.Length; i++) tabs[i] = step * (i + 1);
            SelectionTabs = tabs;
            return DialogResult.OK;
        }

        /// <summary>The section dialog: page setup (margins, orientation) of the first section.</summary>
        public DialogResult SectionFormatDialog(int startTab)
        {
            SectionFormat format = Sections.GetItem().Format;
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.PageSettings = new System.Drawing.Printing.PageSettings
                {
                    Landscape = format.Landscape,
                    Margins = new System.Drawing.Printing.Margins((int)(format.PageMargins.Left / 14.4), (int)(format.PageMargins.Right / 14.4),
                                                                  (int)(format.PageMargins.Top / 14.4), (int)(format.PageMargins.Bottom / 14.4))
                };
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    System.Drawing.Printing.Margins m = dialog.PageSettings.Margins;
                    format.Landscape = dialog.PageSettings.Landscape;
                    format.PageMargins = new PageMargins(m.Left * 14.4, m.Top * 14.4, m.Right * 14.4, m.Bottom * 14.4);
                }
                return result;
            }
        }

        /// <summary>Checks the text against the spell checker's dictionaries and selects the first unknown word.</summary>
        public void SpellCheckDialog()
        {
            if (SpellChecker == null) return;
            SpellChecker.SpellCheckDialog.Show(this);
        }

        /// <summary>Shows the text as the print preview (the RichTextBox has no pages: its text).</summary>
        public void PrintPreview(string title)
        {
            using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument { DocumentName = title })
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document, Text = title })
            {
                document.DefaultPageSettings.Landscape = Sections.GetItem().Format.Landscape;
                document.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawString(Text, Font, Brushes.Black, e.MarginBounds);
                };
                dialog.ShowDialog(this);
            }
        }

        private int ChooseDialog(string title, string[] choices, int selected)
        {
            using (Form form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, Width = 240, Height = 130, MinimizeBox = false, MaximizeBox = false })
            {
                ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 10, Width = 200 };
                box.Items.AddRange(choices);
                box.SelectedIndex = Math.Max(0, Math.Min(selected, choices.Length - 1));
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 55, Top = 45 };
                Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 135, Top = 45 };
                form.Controls.AddRange(new Control[] { box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(this) == DialogResult.OK ? box.SelectedIndex : -1;
            }
        }
    }
}
