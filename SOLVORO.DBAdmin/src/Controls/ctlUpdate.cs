using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// Update view: unzips the xmldata archive, lists the update steps and runs them one after the
    /// other (each a DataImporterTask on its own thread), showing each step's progress and error.
    /// The steps are the structure steps (backup, schema scripts, stored procedures, online updates)
    /// and the catalogue steps of the definition file xmldata\Update.xml (a DataSet with the tables
    /// "Schritt" and "Aufgabe", the tasks joined to their step by the column Schritt).
    /// </summary>
    public class ctlUpdate : UserControl
    {
        public const string DefinitionFileName = "Update.xml";

        public event FinishedEventHandler ImportFinished;
        public event FinishedEventHandler InitFinished;

        private string _nurEinKatalog;
        private string _alternativeZIP;
        private string _addKVRegions;
        private bool _isPNPEdition;
        private bool _structureUpdateOnly;
        private bool _doBackup = true;
        private string _fixedDate = "";
        private volatile bool _unzipFinished;
        private bool _running;

        private readonly UltraDataSource _steps = new UltraDataSource();
        private readonly UltraDataBand _taskBand;
        private readonly ListView lvSteps = new ListView();
        private readonly ProgressBar pbTotal = new ProgressBar();
        private readonly Label lblStatus = new Label();
        private readonly Button btnStart = new Button();
        private readonly BackgroundWorker _worker = new BackgroundWorker();

        public bool HasError { get; private set; }

        /// <summary>True once the xmldata archive is unpacked (or needed no unpacking).</summary>
        public bool UnzipFinished { get { return _unzipFinished; } }

        public bool ShowStartButton
        {
            get { return btnStart.Visible; }
            set { btnStart.Visible = value; }
        }

        public ctlUpdate() : this("", "", null)
        {
        }

        public ctlUpdate(string nurEinKatalog, string AlternativeZIP, string AddKVRegions)
        {
            _nurEinKatalog = nurEinKatalog ?? "";
            _alternativeZIP = AlternativeZIP ?? "";
            _addKVRegions = AddKVRegions;

            foreach (string column in new[] { "Schritt", "Beschreibung", "Edition", "Error" })
                _steps.Band.Columns.Add(column, typeof(string));
            _taskBand = _steps.Band.ChildBands.Add("Aufgabe");
            foreach (string column in new[] { "Type", "Datei", "Tabelle", "Query", "DelQuery", "PostQuery" })
                _taskBand.Columns.Add(column, typeof(string));
            _taskBand.Columns.Add("Order", typeof(short));

            lvSteps.View = View.Details;
            lvSteps.FullRowSelect = true;
            lvSteps.Dock = DockStyle.Fill;
            lvSteps.Columns.Add("Schritt", 220);
            lvSteps.Columns.Add("Fortschritt", 90);
            lvSteps.Columns.Add("Fehler", 400);
            pbTotal.Dock = DockStyle.Bottom;
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 20;
            btnStart.Text = "Aktualisierung starten";
            btnStart.Dock = DockStyle.Bottom;
            btnStart.Click += (s, e) => StartUpdate();
            Controls.Add(lvSteps);
            Controls.Add(lblStatus);
            Controls.Add(pbTotal);
            Controls.Add(btnStart);

            _worker.WorkerReportsProgress = true;
            _worker.DoWork += Worker_DoWork;
            _worker.ProgressChanged += Worker_ProgressChanged;
            _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        /// <summary>
        /// Main window: unpacks the xmldata archive unless that was done before, then lists the
        /// steps of the full update.
        /// </summary>
        public void Init(bool alreadyUnzipped)
        {
            Unzip(alreadyUnzipped);
            LoadSteps();
            InitFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Update dialog: takes the command-line options; with unzipOnlyIfEmpty the archive is
        /// unpacked only when the xmldata folder holds no files.
        /// </summary>
        public void Init(string nurEinKatalog, bool isPNPEdition, bool structureUpdateOnly, bool unzipOnlyIfEmpty, string AlternativeZIP, string AddKVRegions)
        {
            _nurEinKatalog = nurEinKatalog ?? "";
            _isPNPEdition = isPNPEdition;
            _structureUpdateOnly = structureUpdateOnly;
            _alternativeZIP = AlternativeZIP ?? "";
            if (!string.IsNullOrEmpty(AddKVRegions)) _addKVRegions = AddKVRegions;

            DirectoryInfo dir = PathUtil.GetDefinitionFileDir();
            bool hasFiles = dir.Exists && dir.GetFiles().Length > 0;
            Unzip(structureUpdateOnly || (unzipOnlyIfEmpty && hasFiles));
            LoadSteps();
            InitFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Structure updates from the main window: nothing is unpacked.</summary>
        public void Init2()
        {
            _unzipFinished = true;
        }

        public void SetBackup(bool doBackup)
        {
            _doBackup = doBackup;
            if (!_running) LoadSteps();
        }

        /// <summary>
        /// Starts the update at once: noBackup leaves out the backup step, structureUpdateOnly the
        /// catalogue steps; a fixed date (tt.mm.jjjj) makes the scripts' getdate() return that day.
        /// </summary>
        public void AutoStart(bool noBackup, bool isPNPEdition, bool structureUpdateOnly, string fixedDate)
        {
            _doBackup = !noBackup;
            _isPNPEdition = isPNPEdition;
            _structureUpdateOnly = structureUpdateOnly;
            _fixedDate = fixedDate ?? "";
            LoadSteps();
            StartUpdate();
        }

        private void Unzip(bool skip)
        {
            _unzipFinished = false;
            if (!skip)
            {
                lblStatus.Text = "Entpacke Aktualisierungsdaten ...";
                Application.DoEvents();
                if (!new ZipTools().UnZipXmlData(_alternativeZIP))
                    LoggingTool.LogError("Die Aktualisierungsdaten " + PathUtil.GetXmlDataZipFileLocation(_alternativeZIP) + " konnten nicht entpackt werden.");
            }
            _unzipFinished = true;
            lblStatus.Text = "";
        }

        /// <summary>Builds the step list for the current options.</summary>
        internal void LoadSteps()
        {
            _steps.Rows.Clear();
            if (_doBackup)
                AddStep("Sicherung", "Datensicherung", new object[] { TaskType.Sicherung, "", "", "backup database [Evlerio] to disk = N'{0}' with init", "", "", (short)1 });

            AddStep("Struktur", "Datenbankstruktur",
                new object[] { TaskType.SchemaInitialization, "Schema.sql", "", "", "", "", (short)1 },
                new object[] { TaskType.ProcedureUpdates, "Procedures.sql", "", "", "", "", (short)2 },
                new object[] { TaskType.DeleteOldSU, "", "", "", "", "", (short)3 },
                new object[] { TaskType.GetSU, "", "", "", "", "", (short)4 });

            if (!_structureUpdateOnly)
                LoadCatalogueSteps();

            lvSteps.Items.Clear();
            foreach (UltraDataRow row in _steps.Rows)
                lvSteps.Items.Add(new ListViewItem(new[] { (string)row["Beschreibung"], "", "" }));
        }

        private void LoadCatalogueSteps()
        {
            string definition = Path.Combine(PathUtil.GetDefinitionFileDir().FullName, DefinitionFileName);
            if (!File.Exists(definition))
                return;
            var set = new DataSet();
            set.ReadXml(definition);
            DataTable steps = set.Tables["Schritt"];
            DataTable tasks = set.Tables["Aufgabe"];
            if (steps == null || tasks == null)
                return;
            foreach (DataRow step in steps.Rows)
            {
                string name = step["Schritt"].ToString();
                string edition = steps.Columns.Contains("Edition") ? step["Edition"].ToString() : "";
                // A step for the PNP edition runs only there; a single catalogue (-katalog) runs alone.
                if (edition == "PNP" && !_isPNPEdition)
                    continue;
                if (_nurEinKatalog.Length > 0 && !string.Equals(name, _nurEinKatalog, StringComparison.OrdinalIgnoreCase))
                    continue;
                var stepTasks = new List<object[]>();
                foreach (DataRow task in tasks.Select("Schritt = '" + name.Replace("'", "''") + "'"))
                {
                    stepTasks.Add(new object[] { Enum.Parse(typeof(TaskType), task["Type"].ToString()), Text(task, "Datei"), Text(task, "Tabelle"),
                        Text(task, "Query"), Text(task, "DelQuery"), Text(task, "PostQuery"), Convert.ToInt16(task["Order"]) });
                }
                if (stepTasks.Count > 0)
                    AddStep(name, steps.Columns.Contains("Beschreibung") ? step["Beschreibung"].ToString() : name, stepTasks.ToArray());
            }
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : "";
        }

        private void AddStep(string name, string description, params object[][] tasks)
        {
            UltraDataRow step = _steps.Rows.Add(new object[] { name, description, "", "" });
            foreach (object[] task in tasks)
            {
                UltraDataRow taskRow = step.GetChildRows(_taskBand).Add();
                taskRow["Type"] = task[0].ToString();
                taskRow["Datei"] = task[1];
                taskRow["Tabelle"] = task[2];
                taskRow["Query"] = task[3];
                taskRow["DelQuery"] = task[4];
                taskRow["PostQuery"] = task[5];
                taskRow["Order"] = task[6];
            }
        }

        private void StartUpdate()
        {
            if (_running || _worker.IsBusy)
                return;
            _running = true;
            HasError = false;
            btnStart.Enabled = false;
            pbTotal.Maximum = Math.Max(1, _steps.Rows.Count * 100);
            lblStatus.Text = "Aktualisierung läuft ...";
            LoggingTool.LogProcess("Start Aktualisierung");
            _worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // KV regions are entered first, so the catalogue steps see them.
            if (!string.IsNullOrEmpty(_addKVRegions))
                KVRegionTool.InsertKVRegionsIfNotAlreadyInDB(_addKVRegions);

            foreach (UltraDataRow step in _steps.Rows)
            {
                var task = new DataImporterTask(step, _worker);
                task.SetFixedDate = _fixedDate;
                Thread thread = task.Start();
                thread.Join();
                if (task.hasError)
                    HasError = true;
                task.Dispose();
            }
        }

        /// <summary>Progress value = step index * 100000 + task index * 1000 + percent of the task.</summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int stepIndex = e.ProgressPercentage / 100000;
            int taskIndex = (e.ProgressPercentage % 100000) / 1000;
            int percent = e.ProgressPercentage % 1000;
            if (stepIndex >= _steps.Rows.Count)
                return;
            UltraDataRow step = _steps.Rows[stepIndex];
            int taskCount = Math.Max(1, step.GetChildRows(_taskBand).Count);
            int stepPercent = Math.Min(100, (taskIndex * 100 + percent) / taskCount);
            ListViewItem item = lvSteps.Items[stepIndex];
            item.SubItems[1].Text = stepPercent + " %";
            item.SubItems[2].Text = step["Error"] as string ?? "";
            pbTotal.Value = Math.Min(pbTotal.Maximum, stepIndex * 100 + stepPercent);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _running = false;
            btnStart.Enabled = true;
            if (e.Error != null)
            {
                HasError = true;
                LoggingTool.LogError("Aktualisierung abgebrochen: " + e.Error.Message);
            }
            for (int i = 0; i < _steps.Rows.Count; i++)
                lvSteps.Items[i].SubItems[2].Text = _steps.Rows[i]["Error"] as string ?? "";
            lblStatus.Text = HasError ? "Aktualisierung mit Fehlern beendet (siehe DBAdmin_error.log)." : "Aktualisierung erfolgreich beendet.";
            LoggingTool.LogProcess("Ende Aktualisierung");
            ImportFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
