using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;

    /// <summary>
    /// Entry of one implant register report of a service: its report id (FK 5050), hash string
    /// (FK 5051) and hash value (FK 5052). All three are required.
    /// </summary>
    public class ImplantateregisterDialog : DialogBase
    {
        private readonly TextBox _TextMeldeID = new TextBox();
        private readonly TextBox _TextHashString = new TextBox();
        private readonly TextBox _TextHashValue = new TextBox();

        public ImplantateregisterDialog()
        {
            AddRow(0, "Melde-ID (5050)", _TextMeldeID);
            AddRow(1, "Hash-String (5051)", _TextHashString);
            AddRow(2, "Hash-Wert (5052)", _TextHashValue);
            ClientSize = new Size(430, 150);
            Name = "ImplantateregisterDialog";
            Text = "Implantateregister";
        }

        private void AddRow(int index, string label, TextBox box)
        {
            int y = 10 + index * 26;
            ContentPanel.Controls.Add(new Label { Location = new Point(10, y + 3), Size = new Size(130, 15), Text = label });
            box.Location = new Point(145, y);
            box.Size = new Size(270, 20);
            box.TabIndex = index;
            ContentPanel.Controls.Add(box);
        }

        public string MeldeID { get { return _TextMeldeID.Text.Trim(); } }

        public string HashString { get { return _TextHashString.Text.Trim(); } }

        public string HashValue { get { return _TextHashValue.Text.Trim(); } }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            string error = string.IsNullOrEmpty(MeldeID) ? SR.IRDialogWrongMeldeID
                : string.IsNullOrEmpty(HashString) ? SR.IRDialogWrongHashString
                : string.IsNullOrEmpty(HashValue) ? SR.IRDialogWrongHashValue
                : null;
            if (error != null)
            {
                MessageDialog.ShowError(this, error);
                e.Cancel = true;
            }
        }
    }
}
