using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// Restore view: restores the Evlerio database from a chosen backup (.bak, or a .zip holding
    /// one), with the Evlerio service stopped for the time of the restore.
    /// </summary>
    public class ctlRestore : UserControl
    {
        private readonly TextBox tbFile = new TextBox();
        private readonly Button btnBrowse = new Button();
        private readonly Button btnRestore = new Button();
        private readonly Label lblStatus = new Label();

        public ctlRestore()
        {
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            tbFile.Width = 420;
            btnBrowse.Text = "...";
            btnBrowse.Width = 30;
            btnBrowse.Click += (s, e) => Browse();
            btnRestore.Text = "Wiederherstellen";
            btnRestore.AutoSize = true;
            btnRestore.Click += (s, e) => Restore();
            top.Controls.AddRange(new Control[] { new Label { Text = "Sicherung:", AutoSize = true }, tbFile, btnBrowse, btnRestore });
            lblStatus.Dock = DockStyle.Fill;
            Controls.Add(lblStatus);
            Controls.Add(top);
        }

        private void Browse()
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Datensicherung (*.bak;*.zip)|*.bak;*.zip";
                dialog.InitialDirectory = DBManagementTools.GetBackupPath(false);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    tbFile.Text = dialog.FileName;
            }
        }

        private void Restore()
        {
            if (!File.Exists(tbFile.Text))
            {
                lblStatus.Text = "Die Sicherungsdatei wurde nicht gefunden.";
                return;
            }
            if (MessageBox.Show("Die Datenbank wird mit der Sicherung überschrieben. Fortfahren?", "Wiederherstellen", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            string error;
            lblStatus.Text = "Wiederherstellung läuft ...";
            Application.DoEvents();
            lblStatus.Text = RestoreDatabase(tbFile.Text, out error) ? "Die Datenbank wurde wiederhergestellt." : error;
        }

        /// <summary>
        /// Restores the Evlerio database from a .bak file, or from the .bak inside a .zip (unpacked
        /// into a temporary folder first). A running Evlerio service is stopped and started again.
        /// </summary>
        internal static bool RestoreDatabase(string backupFile, out string error)
        {
            error = "";
            string bakFile = backupFile;
            string tempDir = null;
            if (string.Equals(Path.GetExtension(backupFile), ".zip", StringComparison.OrdinalIgnoreCase))
            {
                tempDir = Path.Combine(Path.GetTempPath(), "DBAdminRestore");
                if (Directory.Exists(tempDir)) Directory.Delete(tempDir, true);
                Directory.CreateDirectory(tempDir);
                string[] baks = new ZipTools().UnzipFile(backupFile, tempDir) ? Directory.GetFiles(tempDir, "*.bak") : new string[0];
                if (baks.Length == 0)
                {
                    error = "Die Zip-Datei enthält keine Datensicherung (.bak).";
                    return false;
                }
                bakFile = baks[0];
            }

            var service = new EvlerioServiceTools();
            bool wasStarted = service.GetEvlerioServiceStatus() == EvlerioStatus.EvlerioIsStarted;
            if (wasStarted) service.StopEvlerioService();
            try
            {
                using (SqlConnection connection = new DBUtils().GetConnection(true))
                {
                    connection.Open();
                    using (var command = new SqlCommand(
                        "ALTER DATABASE [Evlerio] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; " +
                        "RESTORE DATABASE [Evlerio] FROM DISK = @file WITH REPLACE; " +
                        "ALTER DATABASE [Evlerio] SET MULTI_USER;", connection))
                    {
                        command.Parameters.AddWithValue("@file", bakFile);
                        command.CommandTimeout = 0;
                        command.ExecuteNonQuery();
                    }
                }
                LoggingTool.LogProcess("Datenbank wiederhergestellt aus " + backupFile);
                return true;
            }
            catch (Exception ex)
            {
                error = "Fehler beim Wiederherstellen der Datenbank: " + ex.Message;
                LoggingTool.LogError(error);
                return false;
            }
            finally
            {
                if (wasStarted) service.StartEvlerioService();
                if (tempDir != null)
                {
                    try { Directory.Delete(tempDir, true); } catch (Exception) { }
                }
            }
        }
    }
}
