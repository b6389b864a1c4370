using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    /// <summary>
    /// Asks for the diagnosis group (DG) and the remedies (Heilmittel, one a line) of a long-term
    /// remedy prescription; LannetorBVBLHMPrescription takes both after OK.
    /// </summary>
    public class LannetorAddDGAndHM : DialogBase
    {
        private readonly TextBox _TbDG = new TextBox();
        private readonly TextBox _TbRemedies = new TextBox();

        public LannetorAddDGAndHM()
        {
            Text = "Diagnosegruppe und Heilmittel";
            Label lblDG = new Label { Text = "Diagnosegruppe", Dock = DockStyle.Top, Height = 18 };
            _TbDG.Dock = DockStyle.Top;
            Label lblRemedies = new Label { Text = "Heilmittel (eines je Zeile)", Dock = DockStyle.Top, Height = 18 };
            _TbRemedies.Multiline = true;
            _TbRemedies.AcceptsReturn = true;
            _TbRemedies.ScrollBars = ScrollBars.Vertical;
            _TbRemedies.Dock = DockStyle.Fill;
            ContentPanel.Controls.Add(_TbRemedies);
            ContentPanel.Controls.Add(lblRemedies);
            ContentPanel.Controls.Add(_TbDG);
            ContentPanel.Controls.Add(lblDG);
            OkBtn.Text = "OK";
            CancelBtn.Text = "Abbrechen";
            ClientSize = new System.Drawing.Size(360, 260);
        }

        /// <summary>The diagnosis group entered.</summary>
        public string DG
        {
            get { return _TbDG.Text.Trim(); }
        }

        /// <summary>The remedies entered, one a line, empty lines left out.</summary>
        public List<string> Remedies
        {
            get
            {
                List<string> remedies = new List<string>();
                foreach (string line in _TbRemedies.Lines)
                {
                    if (!string.IsNullOrWhiteSpace(line))
                        remedies.Add(line.Trim());
                }
                return remedies;
            }
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // A diagnosis group is needed; the dialog stays open without one.
            if (DG.Length == 0)
            {
                MessageBox.Show(this, "Bitte geben Sie eine Diagnosegruppe ein.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }
    }
}
