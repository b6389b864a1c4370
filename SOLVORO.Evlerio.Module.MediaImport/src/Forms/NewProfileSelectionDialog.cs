using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MediaImport;
using Dorrezo.Evlerio.Client.Dialogs;

namespace SOLVORO.Evlerio.Module.MediaImport
{
    /// <summary>
    /// Asks which kind of import device a new profile is for (ImportService.NewDeviceProfile):
    /// a ScanSnap folder import or a video capture.
    /// </summary>
    public class NewProfileSelectionDialog : DialogBase
    {
        private readonly RadioButton rbSnapScan;
        private readonly RadioButton rbVideoCapture;

        public NewProfileSelectionDialog()
        {
            Text = "Neues Profil";
            rbSnapScan = new RadioButton { Text = "ScanSnap (Ordner-Import)", Checked = true, AutoSize = true, Left = 12, Top = 12 };
            rbVideoCapture = new RadioButton { Text = "Videoaufnahme", AutoSize = true, Left = 12, Top = 40 };
            ContentPanel.Controls.Add(rbSnapScan);
            ContentPanel.Controls.Add(rbVideoCapture);
            // Room for the two choices above the button row (the base dialog's 480x330 left it empty).
            ClientSize = new System.Drawing.Size(300, 120);
        }

        /// <summary>The kind of device chosen.</summary>
        public ImportDeviceType SelectedProfile
        {
            get { return rbVideoCapture.Checked ? ImportDeviceType.VideoCapture : ImportDeviceType.SnapScan; }
        }
    }
}
