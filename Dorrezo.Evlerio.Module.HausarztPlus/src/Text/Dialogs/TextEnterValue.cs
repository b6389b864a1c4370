using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Dialogs
{
    /// <summary>
    /// Asks for one text (a text category's name, a text chain entry's description): the caption,
    /// a description above the box, and the value to start from. OK keeps the entered Value.
    /// </summary>
    public class TextEnterValue : Form
    {
        private readonly TextBox _TextBox;

        public TextEnterValue(string caption, string description, string value)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 110);

            Label label = new Label { Text = description, Left = 10, Top = 10, Width = 340, Height = 20 };
            _TextBox = new TextBox { Text = value ?? string.Empty, Left = 10, Top = 35, Width = 340 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 194, Top = 72, Width = 75 };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 275, Top = 72, Width = 75 };
            Controls.AddRange(new Control[] { label, _TextBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The entered text.</summary>
        public string Value
        {
            get { return _TextBox.Text; }
        }
    }
}
