using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;

    /// <summary>
    /// Splits a day's services into two visits: the time of day (Um-Uhrzeit, FK 5006, hhmm) is
    /// entered for the first service of the visit (first row) and for the service that starts the
    /// new visit (second row), and written to both. The day's earlier splits are listed below with
    /// their times; the new visit must begin after the first service and after each of them.
    /// </summary>
    public class TagtrennungDialog : DialogBase
    {
        private readonly DataGridView _Grid = new DataGridView();
        private readonly ListBox _Earlier = new ListBox();
        private readonly DateTimeVerifier _TimeFormat = new DateTimeVerifier(DateTimeVerifier.CheckKind.time);
        private List<Leistung> _Leistungen;
        private List<Leistung> _TagtrennLeistungen;

        public TagtrennungDialog()
        {
            _Grid.Location = new Point(10, 10);
            _Grid.Size = new Size(460, 80);
            _Grid.AllowUserToAddRows = false;
            _Grid.AllowUserToDeleteRows = false;
            _Grid.RowHeadersVisible = false;
            _Grid.Columns.Add("ColCode", "Ziffer");
            _Grid.Columns.Add("ColText", "Leistung");
            _Grid.Columns.Add("ColTime", "Uhrzeit (hhmm)");
            _Grid.Columns[0].ReadOnly = _Grid.Columns[1].ReadOnly = true;
            _Grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _Earlier.Location = new Point(10, 100);
            _Earlier.Size = new Size(460, 60);
            ContentPanel.Controls.Add(_Grid);
            ContentPanel.Controls.Add(_Earlier);
            ClientSize = new Size(480, 220);
            Name = "TagtrennungDialog";
            Text = "Tagtrennung";
        }

        /// <summary>
        /// Shows the pair to split (the visit's first service, then the selected one) with the
        /// day's existing splits; on OK both services carry the entered times.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, List<Leistung> leistungen, List<Leistung> tagtrennLeistungen)
        {
            _Leistungen = leistungen;
            _TagtrennLeistungen = tagtrennLeistungen ?? new List<Leistung>();
            _Grid.Rows.Clear();
            foreach (Leistung leistung in leistungen)
            {
                _Grid.Rows.Add(leistung.FK5001, leistung.Leistungstext, GetUhrzeit(leistung));
            }
            _Earlier.Items.Clear();
            foreach (Leistung leistung in _TagtrennLeistungen)
            {
                _Earlier.Items.Add(GetUhrzeit(leistung) + "  " + leistung.FK5001 + "  " + leistung.Leistungstext);
            }
            return ShowDialog(owner);
        }

        private static string GetUhrzeit(Leistung leistung)
        {
            LeistungsZusatz zusatz = leistung.Zusatzangaben == null ? null : leistung.Zusatzangaben.Find(z => z.Zusatzangabe == GnrZusatzangabe.Uhrzeit);
            return zusatz == null ? string.Empty : zusatz.Zusatztext;
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            _Grid.EndEdit();
            List<string> times = new List<string>();
            foreach (DataGridViewRow row in _Grid.Rows)
            {
                times.Add(Convert.ToString(row.Cells[2].Value).Trim());
            }
            string error = Validate(times, _TagtrennLeistungen.ConvertAll(GetUhrzeit));
            if (error != null)
            {
                MessageDialog.ShowError(this, error);
                e.Cancel = true;
                return;
            }
            for (int i = 0; i < _Leistungen.Count; i++)
            {
                Leistung leistung = _Leistungen[i];
                if (leistung.Zusatzangaben == null)
                    leistung.Zusatzangaben = new List<LeistungsZusatz>();
                LeistungsZusatz zusatz = leistung.Zusatzangaben.Find(z => z.Zusatzangabe == GnrZusatzangabe.Uhrzeit);
                if (zusatz == null)
                    leistung.Zusatzangaben.Add(new LeistungsZusatz(leistung.LeistungId, GnrZusatzangabe.Uhrzeit, times[i]));
                else
                    zusatz.Zusatztext = times[i];
            }
        }

        /// <summary>
        /// The message for the first wrong time, or null: the first row's time and the new visit's
        /// time are required in hhmm, and the new visit begins after the first service and after
        /// the day's earlier splits.
        /// </summary>
        private string Validate(List<string> times, List<string> earlier)
        {
            if (times.Count == 0 || !_TimeFormat.VerifyTextFormat(times[0]))
                return SR.TagtrennungsUmUMissingInFirstRow;
            string last = times[times.Count - 1];
            if (!_TimeFormat.VerifyTextFormat(last))
                return SR.TagtrennungsUmUMissing;
            if (times.Count > 1 && string.CompareOrdinal(last, times[0]) <= 0)
                return SR.TagtrennungsTimeError;
            foreach (string time in earlier)
            {
                if (string.CompareOrdinal(last, time) <= 0)
                    return SR.TagtrennungsTimeError;
            }
            return null;
        }
    }
}
