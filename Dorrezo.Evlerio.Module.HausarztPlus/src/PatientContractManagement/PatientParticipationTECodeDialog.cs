using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Shows the participation statement's TE code, which the patient's signed form must carry,
    /// and asks the user to confirm that it does (OK) before the statement counts as signed.
    /// </summary>
    public class PatientParticipationTECodeDialog : Form
    {
        public PatientParticipationTECodeDialog(string teCode)
        {
            Text = "TE-Code";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 130);
            Label label = new Label { Text = "Bitte prüfen Sie, dass die unterschriebene Teilnahmeerklärung diesen TE-Code trägt:", Left = 10, Top = 10, Width = 340, Height = 32 };
            TextBox code = new TextBox { Text = teCode ?? string.Empty, ReadOnly = true, Left = 10, Top = 48, Width = 340, Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 11f) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 194, Top = 92, Width = 75 };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 275, Top = 92, Width = 75 };
            Controls.AddRange(new Control[] { label, code, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
