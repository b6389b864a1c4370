using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    /// <summary>
    /// Asked when a printed (read-only) prescription is printed again: Yes makes a repeat
    /// prescription and prints it, Retry prints this form again, Cancel prints nothing.
    /// </summary>
    public class RepeatOrCopyFormDialog : Form
    {
        public RepeatOrCopyFormDialog()
        {
            Text = "Rezept drucken";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 95);

            Label question = new Label { Text = "Das Rezept wurde bereits gedruckt. Soll ein Wiederholungsrezept erstellt oder das Rezept erneut gedruckt werden?", Location = new Point(12, 10), Size = new Size(396, 40) };
            Button repeat = new Button { Text = "Wiederholungsrezept", DialogResult = DialogResult.Yes, Location = new Point(12, 60), Width = 140 };
            Button copy = new Button { Text = "Erneut drucken", DialogResult = DialogResult.Retry, Location = new Point(162, 60), Width = 120 };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(292, 60), Width = 116 };
            Controls.AddRange(new Control[] { question, repeat, copy, cancel });
            AcceptButton = repeat;
            CancelButton = cancel;
        }
    }
}
