using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Asks, when no patient matches the insurance data of an admission, whether a new patient is
    /// created (the default) or an existing one is searched for.
    /// </summary>
    public class FindPatientForKVKUserChoice : Form
    {
        private readonly RadioButton _RbCreateNew = new RadioButton();
        private readonly RadioButton _RbSearch = new RadioButton();

        /// <param name="cardRead">Whether the data come from a card that was read (else they were entered).</param>
        public FindPatientForKVKUserChoice(bool cardRead)
        {
            Text = "Patientenaufnahme";
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            Label message = new Label
            {
                Text = cardRead ? "Zu den Daten der eingelesenen Karte wurde kein Patient gefunden."
                                : "Zu den eingegebenen Versichertendaten wurde kein Patient gefunden.",
                AutoSize = false,
            };
            message.SetBounds(12, 12, 396, 32);
            _RbCreateNew.Text = "Neuen Patienten anlegen";
            _RbCreateNew.Checked = true;
            _RbCreateNew.SetBounds(24, 48, 360, 22);
            _RbSearch.Text = "Vorhandenen Patienten suchen";
            _RbSearch.SetBounds(24, 72, 360, 22);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(226, 112, 88, 26);
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(320, 112, 88, 26);
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.AddRange(new Control[] { message, _RbCreateNew, _RbSearch, ok, cancel });
        }

        /// <summary>A new patient is to be created.</summary>
        public bool CreateNew
        {
            get { return _RbCreateNew.Checked; }
        }

        /// <summary>An existing patient is to be searched for.</summary>
        public bool Search
        {
            get { return _RbSearch.Checked; }
        }
    }
}
