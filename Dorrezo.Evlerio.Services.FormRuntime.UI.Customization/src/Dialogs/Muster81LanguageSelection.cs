using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    /// <summary>
    /// Picks the language of Muster 81; Language is its two-letter code (DE, EN, ...), the ending
    /// of the form's unique name.
    /// </summary>
    public class Muster81LanguageSelection : Form
    {
        private static readonly string[][] _Languages =
        {
            new[] { "DE", "Deutsch" }, new[] { "EN", "Englisch" }, new[] { "FR", "Französisch" },
            new[] { "IT", "Italienisch" }, new[] { "ES", "Spanisch" }, new[] { "TR", "Türkisch" },
        };

        private readonly ComboBox _Selection;

        public Muster81LanguageSelection()
        {
            Text = "Sprache des Formulars";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 80);

            _Selection = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 276 };
            foreach (string[] language in _Languages)
            {
                _Selection.Items.Add(language[1]);
            }
            _Selection.SelectedIndex = 0;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 45) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(213, 45) };
            Controls.AddRange(new Control[] { _Selection, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Two-letter code of the chosen language.
        /// </summary>
        public string Language
        {
            get { return _Languages[_Selection.SelectedIndex][0]; }
        }
    }
}
