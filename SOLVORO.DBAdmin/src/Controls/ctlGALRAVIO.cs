using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// GALRAVIO view: updates the GALRAVIO drug database by running the database check tool
    /// MMIv7DbCheck.exe (program folder) with -force, so the database shipped in the setup folder
    /// is installed and the GALRAVIO service restarted. The setup and install folders are system
    /// settings (/System/Settings/GALRAVIO/: SetupFilesPath, InstallPath). The status reported at
    /// the end is the tool's exit code (0 = ok; 1 = settings missing, as the tool's own code for
    /// missing arguments; -1 = the tool could not be started).
    /// </summary>
    public class ctlGALRAVIO : UserControl
    {
        public delegate void GALRAVIOUpdateCompletedEventHandler(object sender, GALRAVIOUpdateCompletedEventArgs e);

        public event GALRAVIOUpdateCompletedEventHandler galravioUpdateCompleted;

        internal const string SettingsPath = "/System/Settings/GALRAVIO/";
        internal const string CheckToolName = "MMIv7DbCheck.exe";

        private readonly Button btnStart = new Button();
        private readonly TextBox tbLog = new TextBox();

        public ctlGALRAVIO(bool autostart)
        {
            btnStart.Text = "GALRAVIO Datenbank aktualisieren";
            btnStart.Dock = DockStyle.Top;
            // Unattended (-updatemmi) the main window starts the update itself.
            btnStart.Visible = !autostart;
            btnStart.Click += (s, e) => StartGALRAVIOUpdate();
            tbLog.Multiline = true;
            tbLog.ReadOnly = true;
            tbLog.ScrollBars = ScrollBars.Vertical;
            tbLog.Dock = DockStyle.Fill;
            Controls.Add(tbLog);
            Controls.Add(btnStart);
        }

        public void StartGALRAVIOUpdate()
        {
            btnStart.Enabled = false;
            int status = RunUpdate(AppendLog);
            btnStart.Enabled = true;
            galravioUpdateCompleted?.Invoke(this, new GALRAVIOUpdateCompletedEventArgs(status));
        }

        private void AppendLog(string line)
        {
            tbLog.AppendText(line + Environment.NewLine);
            Application.DoEvents();
        }

        /// <summary>Runs the check tool and returns its exit code.</summary>
        internal static int RunUpdate(Action<string> log)
        {
            string setupPath = DBManagementTools.GetSysProperty(SettingsPath, "SetupFilesPath");
            string installPath = DBManagementTools.GetSysProperty(SettingsPath, "InstallPath");
            if (setupPath.Length == 0 || installPath.Length == 0)
            {
                log("Die GALRAVIO-Einstellungen (SetupFilesPath, InstallPath) fehlen.");
                LoggingTool.LogError("GALRAVIO-Update: Einstellungen fehlen.");
                return 1;
            }
            string tool = Path.Combine(PathUtil.GetProgramDir().FullName, CheckToolName);
            var start = new ProcessStartInfo(tool, "\"-setupfilespath:" + setupPath + "\" \"-installpath:" + installPath + "\" -force")
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            log("Start " + tool + " " + start.Arguments);
            LoggingTool.LogProcess("GALRAVIO-Update: " + tool + " " + start.Arguments);
            try
            {
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                    log("Ende, Status " + process.ExitCode);
                    LoggingTool.LogProcess("GALRAVIO-Update beendet mit Status " + process.ExitCode);
                    return process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                log("Das GALRAVIO-Update konnte nicht gestartet werden: " + ex.Message);
                LoggingTool.LogError("GALRAVIO-Update: " + ex.Message);
                return -1;
            }
        }
    }
}
