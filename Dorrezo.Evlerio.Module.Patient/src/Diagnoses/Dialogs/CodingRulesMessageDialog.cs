using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    /// <summary>
    /// Shows the coding rule messages of a check (with its context) and asks the question: Yes goes
    /// on, No stops. Without a question the dialog only informs and closes with Yes.
    /// </summary>
    public class CodingRulesMessageDialog : Form
    {
        public CodingRulesMessageDialog(List<ErrorMessage> messages, string context, string question)
        {
            Text = "Kodierregeln";
            ClientSize = new Size(600, 380);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            TextBox text = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
            };
            text.SetBounds(12, 12, 576, 300);
            IEnumerable<string> lines = (messages ?? new List<ErrorMessage>()).Select(m => "- " + m.Message);
            text.Text = (string.IsNullOrEmpty(context) ? string.Empty : context + Environment.NewLine + Environment.NewLine)
                + string.Join(Environment.NewLine, lines)
                + (string.IsNullOrEmpty(question) ? string.Empty : Environment.NewLine + Environment.NewLine + question);

            Button yes = new Button { Text = string.IsNullOrEmpty(question) ? "OK" : "Ja", DialogResult = DialogResult.Yes, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            yes.SetBounds(406, 342, 88, 26);
            Controls.Add(text);
            Controls.Add(yes);
            AcceptButton = yes;
            if (!string.IsNullOrEmpty(question))
            {
                Button no = new Button { Text = "Nein", DialogResult = DialogResult.No, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
                no.SetBounds(500, 342, 88, 26);
                Controls.Add(no);
                CancelButton = no;
            }
        }
    }
}
