using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    /// <summary>
    /// The geriatric basic assessment (GBA) form: date, living situation, care level, legal
    /// guardian, severe disability, medication plan, the Barthel index (ten activities, each
    /// option named by its points, e.g. rbEssen10) with its sum, and the time needed. The easy
    /// forms controller saves and loads the controls by name and the GBA print reads them so.
    /// </summary>
    internal class GeriBasisAssess : UserControl
    {
        // The Barthel activities: radio name stem, heading, and per option the points, the
        // description label's name and its text.
        private static readonly object[][] _Barthel =
        {
            new object[] { "Essen", SR.GBA_Print_Essen, new object[] { 10, "label8", "komplett selbständig", 5, "label9", "Hilfe bei mundgerechter Vorbereitung", 0, "label10", "kein selbständiges Essen" } },
            new object[] { "Bett", SR.GBA_Print_BT, new object[] { 15, "label17", "komplett selbständig", 10, "label16", "Aufsicht oder geringe Hilfe", 5, "label15", "erhebliche Hilfe", 0, "label18", "nicht möglich" } },
            new object[] { "Waschen", SR.GBA_Print_Waschen, new object[] { 5, "label23", "selbständig", 0, "label22", "nicht selbständig" } },
            new object[] { "WC", SR.GBA_Print_WC, new object[] { 10, "label20", "selbständig", 5, "label13", "Hilfe oder Aufsicht", 0, "label12", "nicht möglich" } },
            new object[] { "Baden", SR.GBA_Print_Baden, new object[] { 5, "label25", "selbständig", 0, "label24", "nicht selbständig" } },
            new object[] { "Gehen", SR.GBA_Print_Gehen, new object[] { 15, "label30", "ohne Hilfe mindestens 50 m", 10, "label29", "mit Hilfe oder Gehhilfe mindestens 50 m", 5, "label28", "mit Rollstuhl selbständig", 0, "label27", "nicht möglich" } },
            new object[] { "Treppe", SR.GBA_Print_TS, new object[] { 10, "label34", "selbständig", 5, "label33", "mit Hilfe oder Aufsicht", 0, "label32", "nicht möglich" } },
            new object[] { "AnAus", SR.GBA_Print_AnAus, new object[] { 10, "label38", "selbständig", 5, "label37", "mit Hilfe", 0, "label36", "nicht möglich" } },
            new object[] { "Urin", SR.GBA_Print_Urin, new object[] { 10, "label42", "kontinent", 5, "label41", "gelegentlich inkontinent", 0, "label40", "inkontinent" } },
            new object[] { "Stuhl", SR.GBA_Print_Stuhl, new object[] { 10, "label46", "kontinent", 5, "label45", "gelegentlich inkontinent", 0, "label44", "inkontinent" } },
        };

        private static readonly Regex _Points = new Regex(@"^rb(Essen|Bett|Waschen|WC|Baden|Gehen|Treppe|AnAus|Urin|Stuhl)(\d+)$");
        private readonly List<RadioButton> _BarthelOptions = new List<RadioButton>();
        private readonly Label _LblSum = new Label { AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private int _Top = 8;

        /// <summary>Raised when any entry of the form changes.</summary>
        public event EventHandler<EventArgs> Changed;

        public GeriBasisAssess()
        {
            AutoScroll = true;

            Label lblDate = new Label { Text = SR.GBA_Print_Erhebungsdatum, AutoSize = true, Location = new Point(8, _Top + 4) };
            DateTimePicker dtpDate = new DateTimePicker { Name = "dtpDate", Format = DateTimePickerFormat.Short, Location = new Point(200, _Top), Width = 120 };
            dtpDate.ValueChanged += OnChanged;
            Controls.Add(lblDate);
            Controls.Add(dtpDate);
            _Top += 32;

            AddOptionGroup(SR.GBA_Print_WohnForm, new[] { "rbPflegeHeim", "Pflegeheim", "rbBetreutesWohnen", "Betreutes Wohnen", "rbPflegeDienst", "Pflegedienst", "rbSelbstVersorger", "Selbstversorger" }, null);
            AddOptionGroup(SR.GBA_Print_PS, new[] { "rbPSNein", "Nein", "rbPS0", "0", "rbPS1", "1", "rbPS2", "2", "rbPS3", "3" }, null);
            AddOptionGroup(SR.GBA_Print_GB, new[] { "rbGBNein", "Nein", "rbGBJa", "Ja" }, new[] { "tbGBName", "Name" });
            AddOptionGroup(SR.GBA_Print_SB, new[] { "rbSBNein", "Nein", "rbSBJa", "Ja" }, new[] { "tbSBGdB", "GdB", "tbSBMerkzeichen", "Merkzeichen" });

            CheckBox cbMP = new CheckBox { Name = "cbMPVorhanden", Text = SR.GBA_Print_MP, AutoSize = true, Location = new Point(8, _Top) };
            cbMP.CheckedChanged += OnChanged;
            Controls.Add(cbMP);
            _Top += 32;

            Controls.Add(new Label { Text = SR.GBA_Print_BI, AutoSize = true, Location = new Point(8, _Top), Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) });
            _Top += 24;
            foreach (object[] activity in _Barthel)
                AddBarthelGroup((string)activity[0], (string)activity[1], (object[])activity[2]);

            _LblSum.Location = new Point(8, _Top);
            Controls.Add(_LblSum);
            _Top += 28;
            AddOptionGroup(SR.GBA_Print_Zeitbedarf, new[] { "rbZeit15", "15 Minuten", "rbZeit10", "10 Minuten", "rbZeit5", "5 Minuten", "rbZeit0", "0 Minuten" }, null);
            ShowSum();
        }

        /// <summary>The Barthel index: the points of the checked options.</summary>
        public int Sum
        {
            get
            {
                int sum = 0;
                foreach (RadioButton option in _BarthelOptions)
                {
                    if (option.Checked)
                        sum += int.Parse(_Points.Match(option.Name).Groups[2].Value);
                }
                return sum;
            }
        }

        /// <summary>A group of options (name, caption pairs), with text fields (name, caption pairs) beside them.</summary>
        private void AddOptionGroup(string caption, string[] options, string[] textFields)
        {
            GroupBox group = new GroupBox { Text = caption, Location = new Point(8, _Top), Width = 720, Height = 48 };
            int left = 8;
            for (int i = 0; i < options.Length; i += 2)
            {
                RadioButton option = new RadioButton { Name = options[i], Text = options[i + 1], AutoSize = true, Location = new Point(left, 20) };
                option.CheckedChanged += OnChanged;
                group.Controls.Add(option);
                left += Math.Max(60, TextRenderer.MeasureText(option.Text, option.Font).Width + 30);
            }
            for (int i = 0; textFields != null && i < textFields.Length; i += 2)
            {
                group.Controls.Add(new Label { Text = textFields[i + 1], AutoSize = true, Location = new Point(left, 22) });
                left += TextRenderer.MeasureText(textFields[i + 1], Font).Width + 8;
                TextBox text = new TextBox { Name = textFields[i], Location = new Point(left, 18), Width = 140 };
                text.TextChanged += OnChanged;
                group.Controls.Add(text);
                left += 150;
            }
            Controls.Add(group);
            _Top += 56;
        }

        /// <summary>A Barthel activity: one row an option, its points and its description.</summary>
        private void AddBarthelGroup(string stem, string caption, object[] options)
        {
            int rows = options.Length / 3;
            GroupBox group = new GroupBox { Text = caption, Location = new Point(8, _Top), Width = 720, Height = 24 + rows * 22 };
            for (int i = 0; i < options.Length; i += 3)
            {
                int y = 18 + i / 3 * 22;
                RadioButton option = new RadioButton { Name = "rb" + stem + options[i], Text = options[i].ToString(), AutoSize = true, Location = new Point(8, y) };
                option.CheckedChanged += OnChanged;
                option.CheckedChanged += (s, e) => ShowSum();
                _BarthelOptions.Add(option);
                group.Controls.Add(option);
                group.Controls.Add(new Label { Name = (string)options[i + 1], Text = (string)options[i + 2], AutoSize = true, Location = new Point(70, y + 2) });
            }
            Controls.Add(group);
            _Top += group.Height + 6;
        }

        private void ShowSum()
        {
            _LblSum.Text = string.Format("{0}: {1}", SR.GBA_Print_Summe, Sum);
        }

        private void OnChanged(object sender, EventArgs e)
        {
            EventHandler<EventArgs> changed = Changed;
            if (changed != null)
                changed(this, EventArgs.Empty);
        }
    }
}
