using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// Backup view: backs up the Evlerio database into the backup folder (COMM_Property
    /// /System/Settings/BackupPath, else Database\backup) as DB_yyyyMMdd_HHmmss.bak, zipped, and
    /// shows the server's progress messages.
    /// </summary>
    public class ctlBackup : UserControl
    {
        private readonly Label lblPath = new Label();
        private readonly Label lblStatus = new Label();
        private readonly ProgressBar pbBackup = new ProgressBar();
        private readonly Button btnStart = new Button();

        public ctlBackup()
        {
            lblPath.Dock = DockStyle.Top;
            lblPath.Height = 24;
            pbBackup.Dock = DockStyle.Top;
            lblStatus.Dock = DockStyle.Top;
            lblStatus.Height = 40;
            btnStart.Text = "Sicherung starten";
            btnStart.Dock = DockStyle.Top;
            btnStart.Click += (s, e) => Startbackup();
            Controls.Add(lblStatus);
            Controls.Add(pbBackup);
            Controls.Add(btnStart);
            Controls.Add(lblPath);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblPath.Text = "Sicherungsverzeichnis: " + DBManagementTools.GetBackupPath(false);
        }

        /// <summary>Runs the backup now; returns when it has finished.</summary>
        public bool Startbackup()
        {
            btnStart.Enabled = false;
            pbBackup.Value = 0;
            string folder = DBManagementTools.GetBackupPath(false);
            try
            {
                Directory.CreateDirectory(folder);
            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Sicherungsverzeichnis " + folder + " kann nicht angelegt werden: " + ex.Message);
            }
            string file = Path.Combine(folder, PathUtil.GetBackupFilenameOnly());
            lblStatus.Text = "Sicherung nach " + file + " läuft ...";
            Application.DoEvents();

            bool ok = DBManagementTools.BackupDatabase("Evlerio", "Evlerio_DB_Backup", "Evlerio DB Backup" + DateTime.Now.ToString(), file,
                new SqlInfoMessageEventHandler(Connection_InfoMessage), lblStatus, true);
            if (ok)
            {
                pbBackup.Value = 100;
                lblStatus.Text = "Sicherung erfolgreich: " + Path.ChangeExtension(file, ".zip");
            }
            DBManagementTools.SetBackupMessage(ok, ok ? "" : lblStatus.Text, Path.ChangeExtension(file, ".zip"));
            btnStart.Enabled = true;
            return ok;
        }

        /// <summary>"stats = 1" reports "NN percent processed." as info messages.</summary>
        private void Connection_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            string[] words = e.Message.Split(' ');
            int percent;
            if (words.Length > 0 && int.TryParse(words[0], out percent) && percent >= 0 && percent <= 100)
                pbBackup.Value = percent;
            Application.DoEvents();
        }
    }
}
