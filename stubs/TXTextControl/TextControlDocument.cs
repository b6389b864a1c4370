// Stand-in for TXTextControl: the ruler bars, the load/save formats and settings, sections and
// the font adaption of the text control. The RichTextBox beneath loads and saves plain text and
// RTF (the internal format is RTF here, written by ToRtf); other formats are read as plain text. The PDF formats are
// written as the text's lines through iTextSharp.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum RulerBarAlignment { Top, Left }

    /// <summary>The ruler shown above (or beside) the text.</summary>
    public class RulerBar : Control
    {
        public RulerBar() { Height = 25; Dock = DockStyle.Top; }
        private RulerBarAlignment _Alignment;
        public RulerBarAlignment Alignment
        {
            get { return _Alignment; }
            set { _Alignment = value; Dock = value == RulerBarAlignment.Left ? DockStyle.Left : DockStyle.Top; if (value == RulerBarAlignment.Left) Width = 25; }
        }
    }

    public enum ViewMode { Normal = 0, PageView = 2, SimpleControl = 512, DraftOriginal = 1, WebBrowserLikeView = 4 }
    public enum EditMode { Edit, ReadAndSelect, ReadOnly, ReadOnlyMouseSelectionAllowed, UsePassword }
    public enum MeasuringUnit { Twips, Inch, Millimeter, Point }
    public enum StringStreamType { PlainText = 1, RichTextFormat = 5, HTMLFormat = 4, InternalUnicodeFormat = 16 }
    public enum BinaryStreamType { InternalUnicodeFormat = 10, MSWord = 9, WordprocessingML = 13, AdobePDF = 12, AdobePDFA = 14 }
    public enum StreamType { PlainText = 1, HTMLFormat = 4, RichTextFormat = 5, MSWord = 9, AdobePDF = 12, WordprocessingML = 13 }
    public enum ImageSaveMode { SaveAsData, ModifiedJpegImages, JpegCompression }
    [Flags]
    public enum DocumentAccessPermissions { None = 0, AllowAll = 255, All = AllowAll }

    /// <summary>Document properties written with a saved document.</summary>
    public class SaveSettings
    {
        public string Author { get; set; }
        public DateTime CreationDate { get; set; }
        public DocumentAccessPermissions DocumentAccessPermissions { get; set; }
        public string DocumentSubject { get; set; }
        public string DocumentTitle { get; set; }
        public ImageSaveMode ImageSaveMode { get; set; }
    }

    public class FontSettings
    {
        public bool EmbeddableFontsOnly { get; set; }
        /// <summary>When set, the control asks through AdaptFont for each font it writes.</summary>
        public bool AdaptFontEvent { get; set; }
    }

    public class AdaptFontEventArgs : EventArgs
    {
        public AdaptFontEventArgs(string fontName) { FontName = fontName; AdaptedFontName = fontName; }
        public string FontName { get; private set; }
        public string AdaptedFontName { get; set; }
    }
    public delegate void AdaptFontEventHandler(object sender, AdaptFontEventArgs e);

    /// <summary>The selected text of a text control (the caret position when nothing is selected).</summary>
    public partial class Selection
    {
        private readonly RichTextBox _Box;
        internal Selection(RichTextBox box) { _Box = box; }
        public string Text { get { return _Box.SelectedText; } set { _Box.SelectedText = value ?? string.Empty; } }
        /// <summary>The font of the selection, by name and size in twentieths of a point.</summary>
        public string FontName { get { return (_Box.SelectionFont ?? _Box.Font).Name; } set { _Box.SelectionFont = new System.Drawing.Font(value, (_Box.SelectionFont ?? _Box.Font).Size); } }
        public int FontSize { get { return (int)((_Box.SelectionFont ?? _Box.Font).SizeInPoints * 20); } set { _Box.SelectionFont = new System.Drawing.Font((_Box.SelectionFont ?? _Box.Font).FontFamily, value / 20f); } }
        public int Length { get { return _Box.SelectionLength; } set { _Box.SelectionLength = value; } }
    }

    public partial class SectionFormat
    {
        public SectionFormat(PageSize pageSize) { PageSize = pageSize; }
        /// <summary>Page size (A4 in millimetres unless set).</summary>
        public PageSize PageSize { get; set; }
    }

    public partial class Section
    {
        internal Section(SectionFormat format) { Format = format; }
        public SectionFormat Format { get; private set; }
    }

    public partial class SectionCollection : IEnumerable
    {
        private readonly List<Section> _Sections = new List<Section> { new Section(new SectionFormat(new PageSize(210, 297))) };
        public Section GetItem() { return _Sections[0]; }
        public IEnumerator GetEnumerator() { return _Sections.GetEnumerator(); }
    }

    public partial class TextControl
    {
        private readonly SectionCollection _Sections = new SectionCollection();
        private readonly FontSettings _FontSettings = new FontSettings();
        private EditMode _EditMode;

        public event AdaptFontEventHandler AdaptFont;

        public bool IsSpellCheckingEnabled { get; set; }
        public bool IsLanguageDetectionEnabled { get; set; }
        public Proofing.TXSpellChecker SpellChecker { get; set; }
        public RulerBar RulerBar { get; set; }
        public RulerBar VerticalRulerBar { get; set; }
        public ViewMode ViewMode { get; set; }
        public MeasuringUnit PageUnit { get; set; }
        public bool DrawingMarkerLines { get; set; }
        public bool TextFrameMarkerLines { get; set; }
        public Color TextBackColor { get { return BackColor; } set { BackColor = value; } }
        public FontSettings FontSettings { get { return _FontSettings; } }
        public SectionCollection Sections { get { return _Sections; } }
        public Selection Selection { get { return new Selection(this); } }

        public EditMode EditMode
        {
            get { return _EditMode; }
            set { _EditMode = value; ReadOnly = value != EditMode.Edit; }
        }

        /// <summary>Zoom in percent.</summary>
        public int ZoomFactor
        {
            get { return (int)Math.Round(base.ZoomFactor * 100); }
            set { if (value > 0) base.ZoomFactor = value / 100f; }
        }

        public void ResetAutoControlSize() { }
        public void ResetPageSize() { }
        public void ResetPageMargins() { }
        public void ResetContents() { Clear(); }
        public void ResetDisplayColors() { ResetBackColor(); ResetForeColor(); }
        public void ResetFontSettings() { _FontSettings.EmbeddableFontsOnly = false; _FontSettings.AdaptFontEvent = false; }
        public void ResetTextBackColor() { ResetBackColor(); }

        public void Load(string text, StringStreamType type)
        {
            if (type == StringStreamType.RichTextFormat || type == StringStreamType.InternalUnicodeFormat) LoadRtfOrText(text);
            else base.Text = text ?? string.Empty;
            OnDocumentLoaded();
        }

        public void Load(byte[] data, BinaryStreamType type)
        {
            LoadRtfOrText(data == null ? string.Empty : Encoding.UTF8.GetString(data));
            OnDocumentLoaded();
        }

        /// <summary>Loads a file: RTF and internal files as RTF, any other as text.</summary>
        public void Load(string path, StreamType type)
        {
            string content = File.ReadAllText(path);
            if (type == StreamType.RichTextFormat) LoadRtfOrText(content);
            else base.Text = content;
            OnDocumentLoaded();
        }

        public void Save(out string text, StringStreamType type)
        {
            text = type == StringStreamType.RichTextFormat || type == StringStreamType.InternalUnicodeFormat ? ToRtf(this, 0, TextLength) : base.Text;
        }

        public void Save(out byte[] data, BinaryStreamType type)
        {
            Save(out data, type, null);
        }

        /// <summary>Saves the document (RTF here); fonts go through AdaptFont when asked for.</summary>
        public void Save(out byte[] data, BinaryStreamType type, SaveSettings settings)
        {
            if (_FontSettings.AdaptFontEvent && AdaptFont != null)
            {
                AdaptFontEventArgs args = new AdaptFontEventArgs(Font.Name);
                AdaptFont(this, args);
                if (!string.IsNullOrEmpty(args.AdaptedFontName) && args.AdaptedFontName != Font.Name)
                {
                    SelectAll();
                    SelectionFont = new Font(args.AdaptedFontName, Font.Size);
                    DeselectAll();
                }
            }
            data = type == BinaryStreamType.AdobePDF || type == BinaryStreamType.AdobePDFA ? TextToPdf(base.Text) : Encoding.UTF8.GetBytes(ToRtf(this, 0, TextLength));
        }

        /// <summary>The PDF formats: the document's text, one paragraph a line, on A4 (iTextSharp).</summary>
        private static byte[] TextToPdf(string text)
        {
            using (var ms = new MemoryStream())
            {
                var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4);
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, ms);
                doc.Open();
                foreach (string line in (text ?? string.Empty).Replace("\r", string.Empty).Split('\n'))
                    doc.Add(new iTextSharp.text.Paragraph(line.Length == 0 ? " " : line));
                doc.Close();
                return ms.ToArray();
            }
        }

        /// <summary>Set while ToRtf walks the text: its selections raise no events.</summary>
        private bool _Writing;

        /// <summary>
        /// A part of a box's text as RTF, in runs of one font and colour: \, { and } escaped, other
        /// than ASCII as \uN?, lines as \par. Mono's own Rtf escapes these in a window of the text's
        /// length taken before its escapes lengthen it, so a text lost its last brace ("{Feld}" came
        /// back as "{Feld") and its umlauts (\'FC doubled to \\'FC); its closing \par added a line
        /// at each load.
        /// </summary>
        internal static string ToRtf(RichTextBox box, int start, int length)
        {
            TextControl control = box as TextControl;
            int selectionStart = box.SelectionStart, selectionLength = box.SelectionLength;
            string text = box.Text;
            List<string> fonts = new List<string> { box.Font.Name };
            List<Color> colors = new List<Color> { box.ForeColor };
            StringBuilder body = new StringBuilder();
            Font font = null;
            Color color = Color.Empty;
            if (control != null) control._Writing = true;
            try
            {
                for (int i = start; i < start + length && i < text.Length; i++)
                {
                    box.Select(i, 1);
                    Font f = box.SelectionFont ?? box.Font;
                    Color c = box.SelectionColor;
                    if (font == null || !f.Equals(font) || c != color)
                    {
                        if (!fonts.Contains(f.Name)) fonts.Add(f.Name);
                        if (!colors.Contains(c)) colors.Add(c);
                        body.AppendFormat(@"\f{0}\fs{1}\cf{2}\b{3}\i{4}\ul{5}\strike{6} ", fonts.IndexOf(f.Name), (int)(f.SizeInPoints * 2), colors.IndexOf(c) + 1,
                            f.Bold ? "" : "0", f.Italic ? "" : "0", f.Underline ? "" : "0", f.Strikeout ? "" : "0");
                        font = f;
                        color = c;
                    }
                    char ch = text[i];
                    if (ch == '\\' || ch == '{' || ch == '}') body.Append('\\').Append(ch);
                    else if (ch == '\n') body.Append("\\par ");
                    else if (ch > 127) body.Append("\\u").Append((short)ch).Append('?');
                    else if (ch != '\r') body.Append(ch);
                }
            }
            finally
            {
                box.Select(selectionStart, selectionLength);
                if (control != null) control._Writing = false;
            }
            StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl");
            for (int i = 0; i < fonts.Count; i++) rtf.Append(@"{\f").Append(i).Append(@"\fnil\fcharset0 ").Append(fonts[i]).Append(";}");
            rtf.Append(@"}{\colortbl;");
            foreach (Color c in colors) rtf.AppendFormat(@"\red{0}\green{1}\blue{2};", c.R, c.G, c.B);
            return rtf.Append(@"}\pard ").Append(body).Append('}').ToString();
        }

        private void LoadRtfOrText(string content)
        {
            if (content != null && content.StartsWith(@"{\rtf", StringComparison.Ordinal)) Rtf = content;
            else base.Text = content ?? string.Empty;
        }
    }
}
