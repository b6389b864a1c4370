using System;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.CmdLTran.Message;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    /// <summary>
    /// Einstellungen der Kommandozeile: GDT-Eingabedatei, GDT-Ausgabedatei und das zu startende
    /// Programm. Die Aktion wird nicht angezeigt und beim Speichern unverändert zurückgegeben.
    /// </summary>
    public partial class CmdLineParameterView : UserControl, ICmdLineParameterView
    {
        private const string _GdtFilter = "GDT-Dateien (*.gdt)|*.gdt|Alle Dateien (*.*)|*.*";
        private const string _ProgramFilter = "Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*";

        private string _Action = string.Empty;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CmdLineParameterView()
        {
            InitializeComponent();
        }

        #region ICmdLineParameterView Member
        public string InputPath
        {
            get { return _tbInputPath.Text; }
            set { _tbInputPath.Text = value; }
        }

        public string OutputPath
        {
            get { return _tbOutputPath.Text; }
            set { _tbOutputPath.Text = value; }
        }

        public string Start
        {
            get { return _tbStart.Text; }
            set { _tbStart.Text = value; }
        }

        /// <summary>
        /// Zeigt die Dateiauswahl an und gibt die gewählte Datei zurück, bei Abbruch null.
        /// </summary>
        public string AskForCmdLineParameterPath(string initialDirectory, string title, string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = initialDirectory;
                dialog.Title = title;
                dialog.Filter = filter;
                // The output file is written by the other program and need not exist yet.
                dialog.CheckFileExists = false;
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public void LoadCmdLineParameter(CmdLineParameter parameter)
        {
            _Action = parameter.Action;
            InputPath = parameter.InputFile;
            OutputPath = parameter.OutputFile;
            Start = parameter.Start;
        }

        public CmdLineParameter SaveCmdLineParameter()
        {
            return new CmdLineParameter(InputPath, OutputPath, Start, _Action ?? string.Empty);
        }
        #endregion

        private void _btInputPath_Click(object sender, EventArgs e)
        {
            InputPath = AskForPath(InputPath, "GDT-Eingabedatei wählen", _GdtFilter);
        }

        private void _btOutputPath_Click(object sender, EventArgs e)
        {
            OutputPath = AskForPath(OutputPath, "GDT-Ausgabedatei wählen", _GdtFilter);
        }

        private void _btStart_Click(object sender, EventArgs e)
        {
            Start = AskForPath(Start, "Zu startendes Programm wählen", _ProgramFilter);
        }

        /// <summary>
        /// Startet die Auswahl im Ordner des bisherigen Werts; bei Abbruch bleibt er stehen.
        /// </summary>
        private string AskForPath(string current, string title, string filter)
        {
            string directory = null;
            try
            {
                directory = Path.GetDirectoryName(current);
            }
            catch (ArgumentException)
            {
            }
            string result = AskForCmdLineParameterPath(Directory.Exists(directory) ? directory : string.Empty, title, filter);
            return string.IsNullOrEmpty(result) ? current : result;
        }
    }
}
