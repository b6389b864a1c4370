using System;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;
using SOLVORO.DBAdmin.Tools;

namespace Dorrezo.Evlerio.OnlineUpdate
{
    /// <summary>
    /// Installs the online updates: the SQL scripts in xmldata\Online (*.sql, in name order) that
    /// are not yet recorded in VersionOfDatabase for the current product version. Each script runs
    /// batch by batch (split on GO lines) and is recorded once it ran through.
    /// COMM_DeleteVersionOfDatabase forgets the records, so "Online Updates wiederholen" installs
    /// them all again.
    /// </summary>
    public class UpdateProcess
    {
        private static readonly Regex BatchSplitter = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        public static DirectoryInfo GetOnlineUpdateDir()
        {
            return new DirectoryInfo(Path.Combine(PathUtil.GetDefinitionFileDir().FullName, "Online"));
        }

        /// <summary>True when every pending update was installed (or none was pending).</summary>
        public bool Execute()
        {
            DirectoryInfo dir = GetOnlineUpdateDir();
            if (!dir.Exists)
            {
                LoggingTool.LogProcess("Keine Online-Updates vorhanden (" + dir.FullName + ").");
                return true;
            }
            FileInfo[] scripts = dir.GetFiles("*.sql");
            Array.Sort(scripts, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            string version = DBManagementTools.GetProduktVersion();
            bool ok = true;
            try
            {
                using (SqlConnection connection = new DBUtils().GetConnection())
                {
                    connection.Open();
                    foreach (FileInfo script in scripts)
                    {
                        if (IsInstalled(connection, version, script.Name))
                            continue;
                        if (Install(connection, version, script))
                            LoggingTool.LogProcess("Online-Update " + script.Name + " installiert.");
                        else
                            ok = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Online-Updates: " + ex.Message);
                return false;
            }
            return ok;
        }

        private static bool IsInstalled(SqlConnection connection, string version, string updateName)
        {
            using (var command = new SqlCommand("SELECT COUNT(*) FROM VersionOfDatabase WHERE Version = @version AND UpdateName = @name", connection))
            {
                command.Parameters.AddWithValue("@version", version);
                command.Parameters.AddWithValue("@name", updateName);
                return (int)command.ExecuteScalar() > 0;
            }
        }

        private static bool Install(SqlConnection connection, string version, FileInfo script)
        {
            try
            {
                foreach (string batch in BatchSplitter.Split(File.ReadAllText(script.FullName)))
                {
                    if (batch.Trim().Length == 0)
                        continue;
                    using (var command = new SqlCommand(batch, connection))
                    {
                        command.CommandTimeout = 0;
                        command.ExecuteNonQuery();
                    }
                }
                using (var command = new SqlCommand("use evlerio; INSERT INTO VersionOfDatabase (Version, UpdateName) VALUES (@version, @name)", connection))
                {
                    command.Parameters.AddWithValue("@version", version);
                    command.Parameters.AddWithValue("@name", script.Name);
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggingTool.LogError("Online-Update " + script.Name + " fehlgeschlagen: " + ex.Message);
                return false;
            }
        }
    }
}
