using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    /// <summary>
    /// Shows the hint on an acute event of a remedy prescription and asks for the event's date;
    /// UrgentEvent holds the date once the dialog closes with OK.
    /// </summary>
    public class RemedyHintUrgentEvent : Form
    {
        private readonly DateTimePicker _Date;

        public RemedyHintUrgentEvent(string hint, DateTime urgentEvent)
        {
            Text = "Akutereignis";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 150);

            Label hintLabel = new Label { Text = hint, Location = new Point(12, 10), Size = new Size(396, 60) };
            Label dateLabel = new Label { Text = "Datum des Akutereignisses:", Location = new Point(12, 80), AutoSize = true };
            _Date = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(200, 76), Width = 120 };
            if (urgentEvent > _Date.MinDate && urgentEvent < _Date.MaxDate)
            {
                _Date.Value = urgentEvent;
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 115) };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(333, 115) };
            Controls.AddRange(new Control[] { hintLabel, dateLabel, _Date, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Date of the acute event.
        /// </summary>
        public DateTime UrgentEvent
        {
            get { return _Date.Value.Date; }
        }
    }
}
