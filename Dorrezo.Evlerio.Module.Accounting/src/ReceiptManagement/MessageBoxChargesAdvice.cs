namespace Dorrezo.Evlerio.Module.Accounting.ReceiptManagement
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The advice on patient receipts that a cost center's receipt options switch on; the user can
    /// suspend it for later (<see cref="SuspendThisMessageNextTime"/>).
    /// </summary>
    internal class MessageBoxChargesAdvice : Form
    {
        private readonly CheckBox _Suspend = new CheckBox { Text = "Diesen Hinweis nicht mehr anzeigen", Dock = DockStyle.Bottom, AutoSize = true };

        public MessageBoxChargesAdvice()
        {
            Text = SR.Hint;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 150);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Text = SR.PR_Receipt, Dock = DockStyle.Fill, Padding = new Padding(8) });
            Controls.Add(_Suspend);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        /// <summary>Whether the user asked not to see the advice again.</summary>
        public bool SuspendThisMessageNextTime
        {
            get { return _Suspend.Checked; }
        }
    }
}
