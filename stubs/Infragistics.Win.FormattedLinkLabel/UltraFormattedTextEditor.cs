// Stand-in for the Infragistics.Win.FormattedLinkLabel assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TreatValueAs { Auto, Text, FormattedText, Rtf }

    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef) { LinkRef = linkRef; }
        public string LinkRef { get; private set; }
        public bool OpenLink { get; set; }
        public bool AddToVisitedLinks { get; set; }
    }
    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    /// <summary>
    /// An editor of formatted text on a RichTextBox. Formatted values (the markup with &lt;br/&gt;,
    /// &lt;b&gt; ... tags) are shown as their plain text, one line a break.
    /// </summary>
    public class UltraFormattedTextEditor : UltraControlBase
    {
        private readonly RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None, DetectUrls = true };
        private object value;

        public UltraFormattedTextEditor()
        {
            Controls.Add(box);
            box.TextChanged += (s, e) => OnTextChanged(e);
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.LinkClicked += (s, e) => LinkClicked?.Invoke(this, new LinkClickedEventArgs(e.LinkText));
        }

        public TreatValueAs TreatValueAs { get; set; }
        /// <summary>When the scroll bars show.</summary>
        public Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle
        {
            get { return box.ScrollBars == RichTextBoxScrollBars.None ? Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never : Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Automatic; }
            set { box.ScrollBars = value == Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never ? RichTextBoxScrollBars.None : RichTextBoxScrollBars.Both; }
        }
        public bool ReadOnly { get { return box.ReadOnly; } set { box.ReadOnly = value; } }
        public bool WrapText { get { return box.WordWrap; } set { box.WordWrap = value; } }
        public event LinkClickedEventHandler LinkClicked;

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                string text = Convert.ToString(value);
                box.Text = TreatValueAs == TreatValueAs.Text ? text : PlainText(text);
            }
        }

        public override string Text { get { return box.Text; } set { Value = value; } }

        /// <summary>The text of formatted markup: breaks and paragraphs become new lines, tags go.</summary>
        internal static string PlainText(string markup)
        {
            if (string.IsNullOrEmpty(markup) || markup.IndexOf('<') < 0) return markup ?? string.Empty;
            string text = Regex.Replace(markup, @"<br\s*/?>|</p>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return System.Net.WebUtility.HtmlDecode(text);
        }
    }
}
