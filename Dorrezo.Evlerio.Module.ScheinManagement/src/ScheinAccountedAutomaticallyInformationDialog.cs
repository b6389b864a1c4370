using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Tells the user which selective contracts closed their Scheine automatically; the check box
    /// decides whether the notice shows again (written from ScheinManagementService, its caller).
    /// </summary>
    public class ScheinAccountedAutomaticallyInformationDialog : DialogBase
    {
        private readonly CheckBox _ShowAgain = new CheckBox { Text = "Diesen Hinweis wieder anzeigen", Checked = true, Dock = DockStyle.Bottom, AutoSize = true };

        public ScheinAccountedAutomaticallyInformationDialog(StringBuilder contractNames)
        {
            Text = "Scheine automatisch abgeschlossen";
            CancelButtonVisible = false;
            ContentPanel.Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Die Scheine folgender Verträge wurden automatisch abgeschlossen:\r\n" + contractNames });
            ContentPanel.Controls.Add(_ShowAgain);
        }

        /// <summary>Whether the notice is to show again next time.</summary>
        public bool ShowInformationDialog
        {
            get { return _ShowAgain.Checked; }
        }
    }
}
