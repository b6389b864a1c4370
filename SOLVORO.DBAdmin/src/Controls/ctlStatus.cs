using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// Status view ("Katalog-Status"): the Evlerio service, the database size, the last backup and
    /// update messages, the EBM catalogue per KV region with its validity, and the process log.
    /// </summary>
    public class ctlStatus : UserControl
    {
        private readonly TextBox tbStatus = new TextBox();
        private readonly Button btnRefresh = new Button();

        public ctlStatus()
        {
            tbStatus.Multiline = true;
            tbStatus.ReadOnly = true;
            tbStatus.ScrollBars = ScrollBars.Both;
            tbStatus.Dock = DockStyle.Fill;
            tbStatus.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f);
            btnRefresh.Text = "Aktualisieren";
            btnRefresh.Dock = DockStyle.Top;
            btnRefresh.Click += (s, e) => RefreshStatus();
            Controls.Add(tbStatus);
            Controls.Add(btnRefresh);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshStatus();
        }

        public void RefreshStatus()
        {
            tbStatus.Text = BuildStatusText().Replace("\n", Environment.NewLine);
        }

        internal static string BuildStatusText()
        {
            var sb = new StringBuilder();
            sb.Append("Evlerio-Dienst: ").Append(new EvlerioServiceTools().GetEvlerioServiceStatus()).Append('\n');
            sb.Append("Datenbankgröße: ").Append((DBManagementTools.GetDatabaseSize() / (1024 * 1024)).ToString("0")).Append(" MB\n");
            sb.Append("Letzte Sicherung: ").Append(DBManagementTools.GetSysProperty("/System/Messages/", "DBBackup")).Append('\n');
            sb.Append("Letzte Aktualisierung: ").Append(DBManagementTools.GetSysProperty("/System/Messages/", "Update")).Append('\n');
            sb.Append('\n').Append("EBM-Katalog je KV-Bezirk (gültig bis):\n");
            try
            {
                using (SqlConnection connection = new DBUtils().GetConnection())
                using (var command = new SqlCommand("SELECT GeltungsbereichCode, MAX(GueltigkeitszeitraumEnde) FROM C_EBM_STAMMDATEI GROUP BY GeltungsbereichCode ORDER BY GeltungsbereichCode", connection))
                {
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            sb.Append("  ").Append(reader.GetValue(0)).Append(": ").Append(reader.IsDBNull(1) ? "" : ((DateTime)reader.GetValue(1)).ToShortDateString()).Append('\n');
                    }
                }
            }
            catch (Exception ex)
            {
                sb.Append("  Verbindung zur Datenbank kann nicht hergestellt werden: ").Append(ex.Message).Append('\n');
            }
            sb.Append('\n').Append("Protokoll:\n").Append(LoggingTool.GetProcessLog());
            return sb.ToString();
        }
    }
}
