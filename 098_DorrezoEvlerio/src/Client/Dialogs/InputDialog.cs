using System;
using System.Globalization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Dialogs
{
    /// <summary>
    /// Asks for one value under a caption and a label. A password is typed hidden; the number
    /// types (numeric, percentage, multipercentage) close with OK only on a number, a percentage
    /// only on one from 0 to 100.
    /// </summary>
    public class InputDialog : Form
    {
        private readonly DialogInputType _InputType;
        private readonly TextBox _TextBox;

        public InputDialog(DialogInputType inputType, string caption, string label)
            : this(inputType, caption, label, string.Empty)
        {
        }

        public InputDialog(DialogInputType inputType, string caption, string label, string defaultValue)
        {
            _InputType = inputType;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 96);

            Label prompt = new Label { Text = label, Left = 12, Top = 14, Width = 110 };
            _TextBox = new TextBox { Left = 124, Top = 11, Width = 184, Text = defaultValue ?? string.Empty };
            _TextBox.UseSystemPasswordChar = inputType == DialogInputType.password;
            Button ok = new Button { Text = "OK", Left = 152, Top = 58, Width = 75, DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", Left = 233, Top = 58, Width = 75, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => { if (!IsValid(_TextBox.Text)) DialogResult = DialogResult.None; };
            Controls.AddRange(new Control[] { prompt, _TextBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The text entered.</summary>
        public string Value
        {
            get { return _TextBox.Text; }
        }

        private bool IsValid(string text)
        {
            decimal number;
            switch (_InputType)
            {
                case DialogInputType.numeric:
                case DialogInputType.multipercentage:
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
                case DialogInputType.percentage:
                    return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) && number >= 0 && number <= 100;
                default:
                    return true;
            }
        }
    }
}
