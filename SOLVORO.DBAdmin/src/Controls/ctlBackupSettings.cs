using System;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// Backup settings view: the backup folders and the automatic backup (-silentbackup) settings
    /// kept in COMM_Property (/System/Settings/ and /System/Settings/Autobackup/).
    /// </summary>
    public class ctlBackupSettings : UserControl
    {
        internal const string AutobackupPath = "/System/Settings/Autobackup/";

        private readonly TextBox tbBackupPath = new TextBox();
        private readonly TextBox tbAutoBackupPath = new TextBox();
        private readonly CheckBox cbActive = new CheckBox();
        private readonly TextBox tbStart = new TextBox();
        private readonly NumericUpDown nudMaxBackups = new NumericUpDown();
        private readonly NumericUpDown nudMinFreeMB = new NumericUpDown();
        private readonly Button btnSave = new Button();
        private readonly Label lblStatus = new Label();

        public ctlBackupSettings()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            nudMaxBackups.Minimum = 1;
            nudMaxBackups.Maximum = 10;
            nudMinFreeMB.Maximum = 10000000;
            tbBackupPath.Width = tbAutoBackupPath.Width = 400;
            cbActive.Text = "Automatische Sicherung aktiv";
            cbActive.AutoSize = true;
            btnSave.Text = "Speichern";
            btnSave.Click += (s, e) => Save();
            AddRow(table, "Sicherungsverzeichnis:", tbBackupPath);
            AddRow(table, "Verzeichnis autom. Sicherung:", tbAutoBackupPath);
            AddRow(table, "", cbActive);
            AddRow(table, "Startzeit (hh:mm:ss):", tbStart);
            AddRow(table, "Anzahl Generationen:", nudMaxBackups);
            AddRow(table, "Mindestens frei (MB):", nudMinFreeMB);
            AddRow(table, "", btnSave);
            lblStatus.Dock = DockStyle.Fill;
            Controls.Add(lblStatus);
            Controls.Add(table);
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control control)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Writes the defaults once if no automatic backup was set up yet.
            DBManagementTools.SaveDefaultDBBackupTask();
            tbBackupPath.Text = DBManagementTools.GetBackupPath(false);
            tbAutoBackupPath.Text = DBManagementTools.GetBackupPath(true);
            cbActive.Checked = DBManagementTools.GetSysProperty(AutobackupPath, "BackupActive") == "true";
            tbStart.Text = DBManagementTools.GetSysProperty(AutobackupPath, "Start");
            decimal value;
            if (decimal.TryParse(DBManagementTools.GetSysProperty(AutobackupPath, "MaxBackups"), out value))
                nudMaxBackups.Value = Math.Max(nudMaxBackups.Minimum, Math.Min(nudMaxBackups.Maximum, value));
            if (decimal.TryParse(DBManagementTools.GetSysProperty(AutobackupPath, "MinFreeMB"), out value))
                nudMinFreeMB.Value = Math.Min(nudMinFreeMB.Maximum, value);
        }

        private void Save()
        {
            TimeSpan start;
            if (!TimeSpan.TryParse(tbStart.Text, out start))
            {
                lblStatus.Text = "Die Startzeit ist ungültig.";
                return;
            }
            bool ok = DBManagementTools.SetBackupPath(tbBackupPath.Text, false)
                & DBManagementTools.SetBackupPath(tbAutoBackupPath.Text, true)
                & DBManagementTools.SetSysProperty(AutobackupPath, "BackupActive", cbActive.Checked ? "true" : "false")
                & DBManagementTools.SetSysProperty(AutobackupPath, "Start", start.ToString(@"hh\:mm\:ss"))
                & DBManagementTools.SetSysProperty(AutobackupPath, "MaxBackups", nudMaxBackups.Value.ToString("0"))
                & DBManagementTools.SetSysProperty(AutobackupPath, "MinFreeMB", nudMinFreeMB.Value.ToString("0"));
            lblStatus.Text = ok ? "Die Einstellungen wurden gespeichert." : "Die Einstellungen konnten nicht gespeichert werden.";
        }
    }
}
