using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    /// <summary>
    /// Asks for the details of a referral (Muster 6) that the request of a ZALVINIA placement
    /// code carries: specialties, their directions, groups and extra qualifications (one a line),
    /// and whether the test system is used.
    /// </summary>
    public class ZALVINIAAngabenMuster6Dialog : Form
    {
        private readonly TextBox _FachGebiete;
        private readonly TextBox _FachRichtungen;
        private readonly TextBox _FachGruppen;
        private readonly TextBox _ZusatzQualifikationen;
        private readonly CheckBox _TestSystem;

        public ZALVINIAAngabenMuster6Dialog()
        {
            Text = "Angaben zur Überweisung (Vermittlungscode)";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(440, 330);

            _FachGebiete = AddList("Fachgebiete:", 10);
            _FachRichtungen = AddList("Fachrichtungen:", 80);
            _FachGruppen = AddList("Fachgruppen:", 150);
            _ZusatzQualifikationen = AddList("Zusatzqualifikationen:", 220);
            _TestSystem = new CheckBox { Text = "Testsystem verwenden", Location = new Point(12, 295), AutoSize = true };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(272, 292) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(353, 292) };
            Controls.AddRange(new Control[] { _TestSystem, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The details entered; urgency stays routine (the form's check box sets it).
        /// </summary>
        public Muster6AdditionalProperties Muster6Properties
        {
            get
            {
                return new Muster6AdditionalProperties
                {
                    Dringlichkeit = Muster6Dringlichkeit.routine,
                    FachGebiete = Lines(_FachGebiete),
                    FachRichtungen = Lines(_FachRichtungen),
                    FachGruppen = Lines(_FachGruppen),
                    ZusatzQualifikationen = Lines(_ZusatzQualifikationen),
                };
            }
        }

        public bool UseTestSystem
        {
            get { return _TestSystem.Checked; }
        }

        private TextBox AddList(string caption, int top)
        {
            Label label = new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true };
            TextBox box = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(160, top), Size = new Size(268, 60) };
            Controls.Add(label);
            Controls.Add(box);
            return box;
        }

        private static List<string> Lines(TextBox box)
        {
            return box.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
        }
    }
}
