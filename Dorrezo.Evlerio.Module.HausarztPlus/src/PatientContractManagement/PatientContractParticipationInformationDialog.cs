using System.Text;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Tells the user which contracts the patient could take part in (the given lines) and asks
    /// whether this hint is to be shown again (ShowInformationDialog).
    /// </summary>
    public class PatientContractParticipationInformationDialog : Form
    {
        private readonly CheckBox _cbShowAgain;

        public PatientContractParticipationInformationDialog(StringBuilder information)
        {
            Text = "Hinweis auf Teilnahmeverträge";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 260);
            Label header = new Label { Text = "Der Patient kann an folgenden Verträgen teilnehmen:", Left = 10, Top = 10, Width = 400, Height = 20 };
            TextBox text = new TextBox { Text = information == null ? string.Empty : information.ToString(), Left = 10, Top = 32, Width = 400, Height = 150, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            _cbShowAgain = new CheckBox { Text = "Diesen Hinweis wieder anzeigen", Checked = true, Left = 10, Top = 192, Width = 300 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 335, Top = 225, Width = 75 };
            Controls.AddRange(new Control[] { header, text, _cbShowAgain, ok });
            AcceptButton = ok;
            CancelButton = ok;
        }

        /// <summary>Whether the hint is to be shown again.</summary>
        public bool ShowInformationDialog
        {
            get { return _cbShowAgain.Checked; }
        }
    }
}
