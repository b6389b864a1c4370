using System.Windows.Forms;
using TXTextControl;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs
{
    /// <summary>
    /// Edits a document text (a dunning text part ...) in the module's text editor, with its text
    /// blocks. OK keeps the EditedText.
    /// </summary>
    public class TextEditorDialog : Form
    {
        private readonly TextControl _TextControl;
        private readonly TextEditor _TextEditor;

        public TextEditorDialog(string text)
        {
            Text = "Text bearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(640, 420);
            _TextControl = new TextControl { Dock = DockStyle.Fill };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Width = 75, Top = 8, Left = 474, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Width = 75, Top = 8, Left = 555, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(_TextControl);
            Controls.Add(buttons);
            CancelButton = cancel;
            _TextEditor = new TextEditor(_TextControl, null, null, text ?? string.Empty, true);
        }

        /// <summary>The text as edited.</summary>
        public string EditedText
        {
            get { return _TextControl.Text; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _TextEditor.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Edits a letter's header and footer (stored in the text editor's internal format). OK keeps
    /// the EditedHeaderFooter.
    /// </summary>
    public class HeaderFooterDialog : Form
    {
        private readonly TextControl _TextControl;

        public HeaderFooterDialog(byte[] headerFooter)
        {
            Text = "Kopf- und Fußzeile bearbeiten";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(640, 420);
            _TextControl = new TextControl { Dock = DockStyle.Fill };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Width = 75, Top = 8, Left = 474, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Width = 75, Top = 8, Left = 555, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(_TextControl);
            Controls.Add(buttons);
            CancelButton = cancel;
            if (headerFooter != null && headerFooter.Length > 0) _TextControl.Load(headerFooter, BinaryStreamType.InternalUnicodeFormat);
        }

        /// <summary>The header and footer as edited.</summary>
        public byte[] EditedHeaderFooter
        {
            get
            {
                byte[] data;
                _TextControl.Save(out data, BinaryStreamType.InternalUnicodeFormat);
                return data;
            }
        }
    }
}
