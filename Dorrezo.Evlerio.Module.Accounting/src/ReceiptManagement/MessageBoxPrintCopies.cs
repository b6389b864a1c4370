namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Asks whether a receipt that was printed before is printed again: Yes, No, Cancel (stops the
    /// batch) and, in a batch of several receipts, Yes to all (OK).
    /// </summary>
    internal class MessageBoxPrintCopies : Form
    {
        private readonly Label _Question = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private readonly Button _YesToAll = new Button { Text = "Ja, alle", DialogResult = DialogResult.OK, AutoSize = true, Visible = false };

        public MessageBoxPrintCopies()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 130);
            Button yes = new Button { Text = "Ja", DialogResult = DialogResult.Yes, AutoSize = true };
            Button no = new Button { Text = "Nein", DialogResult = DialogResult.No, AutoSize = true };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.AddRange(new Control[] { cancel, no, _YesToAll, yes });
            Controls.Add(_Question);
            Controls.Add(buttons);
            AcceptButton = yes;
            CancelButton = cancel;
        }

        /// <summary>The question shown.</summary>
        public string Question
        {
            get { return _Question.Text; }
            set { _Question.Text = value; }
        }

        /// <summary>Whether Yes to all is offered.</summary>
        public bool ShowYesToAllButton
        {
            get { return _YesToAll.Visible; }
            set { _YesToAll.Visible = value; }
        }
    }
}
